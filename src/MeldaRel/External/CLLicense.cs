/*
 * Tracks and checks per-product license state. Two static dictionaries, seeded with false for
 * every eProduct value, hold the pro and trial flags that all instances share. Each instance
 * subscribes to LicenseAction's events when it is built, so any announcement updates those shared
 * flags. A pro flag for Registry or FormDev also requires Pro's flag, and JukeboxAddOn requires
 * Jukebox's. Instance methods choose a per-product Encryption for license keys and a shared one
 * for the MAC address, match decrypted keys against the stored user name, match the stored machine
 * ID against this PC, save key details and open the go-pro dialog.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using Alphaleonis.Win32.Filesystem;
using FenriVo.Security;
using FenriVo.CommonClasses;
using FenriVo.Messaging;
using MeldaRel.Unsafe;

namespace MeldaRel.External
{
    public sealed class CLLicense
    {
        /// <summary>
        /// Static, so one flag per product is shared by all instances; GonePro and GoneTrial read
        /// these without needing an instance.
        /// </summary>
        private static Dictionary<eProduct, bool> LicenseStatusDictionary = new Dictionary<eProduct, bool>();
        private static Dictionary<eProduct, bool> TrialStatusDictionary = new Dictionary<eProduct, bool>();
        private Encryption keySecure;
        private Encryption macSecure;
        private eProduct _MyProduct;

        static CLLicense()
        {
            // Runs once before the type is first used, so every product starts neither pro nor
            // trial until an announcement arrives.
            if (LicenseStatusDictionary.Count == 0)
            {
                foreach (eProduct X in Enum.GetValues(typeof(eProduct)))
                {
                    LicenseStatusDictionary.Add(X, false);
                    TrialStatusDictionary.Add(X, false);
                }
            }
        }

        public CLLicense(eProduct Product)
        {
            this._MyProduct = Product;

            // The handlers write static dictionaries, so one live instance keeps the flags for all
            // products current; each new instance adds its own handler to the static events.
            LicenseAction.GoProChanged += GoProChanged;
            LicenseAction.TrialChanged += GoTrialChanged;
            this.macSecure = new Encryption("YOUR-MAC-ENCRYPTIONS-KEY");

            // Trial and full variants of a product share one key encryption, so the same stored
            // key decrypts under either.
            switch (Product)
            {
                case eProduct.Small:
                case eProduct.SmallTrial:

                    keySecure = new Encryption("YOUR-SMALL-KEY-ENCRYPTION-KEY");

                    break;


                case eProduct.Jukebox:
                case eProduct.JukeboxTrial:

                    keySecure = new Encryption("YOUR-JUKEBOX-KEY-ENCRYPTION-KEY");
                    break;

                case eProduct.Pro:
                case eProduct.ProTrial:

                    keySecure = new Encryption("YOUR-PRO-KEY-ENCRYPTION-KEY");
                    break;

                case eProduct.Registry:
                case eProduct.RegistryTrial:

                    keySecure = new Encryption("YOUR-REGISTRY-KEY-ENCRYPTION-KEY");
                    break;

                case eProduct.FormDev:
                case eProduct.FormDevTrial:

                    keySecure = new Encryption("YOUR-FORMDEV-KEY-ENCRYPTION-KEY");
                    break;

                case eProduct.JukeboxAddOn:
                case eProduct.JukeboxAddOnTrial:

                    keySecure = new Encryption("YOUR-JUKEBOX-ADDON-KEY-ENCRYPTION-KEY");
                    break;
            }
        }

        public static string GoneProWelcomeText(eProduct Product)
        {
            return ("Welcome to " + Extensions.ExtensionMethods.FriendlyDesc(Product));
        }

        public string MacAddressEncrypted()
        {
            Hardware H = new Hardware();
            // The MAC is read again on each call; the result is sent as the machine identifier in
            // activation and is compared with the stored MachineID.
            return macSecure.Encrypt(H.MacAddress());

        }

        // This checks whether going pro is allowed for the Product passed in
        // e.g. Registry and FormDev also need Pro to have gone pro

        public static bool GoneProAllowed(bool status, eProduct Product)
        {
            switch (Product)
            {
                case eProduct.Small:
                case eProduct.SmallTrial:

                case eProduct.Jukebox:
                case eProduct.JukeboxTrial:

                case eProduct.Pro:
                case eProduct.ProTrial:

                    //will still return false if status is false, independent of LicenseStatusDictionary value
                    return (status);

                case eProduct.Registry:
                case eProduct.RegistryTrial:

                case eProduct.FormDev:
                case eProduct.FormDevTrial:

                    // Example: GoneProAllowed(true, Registry) returns false while Pro's flag is
                    // false, so Pro must be announced before Registry; a later change to Pro does
                    // not recompute Registry's stored flag.
                    return (status && LicenseStatusDictionary[eProduct.Pro]);

                case eProduct.JukeboxAddOn:
                case eProduct.JukeboxAddOnTrial:

                    return (status && LicenseStatusDictionary[eProduct.Jukebox]);

                default:
                    StaticMessages.ShortMessages.Error("This should never happen");
                    return false;
            }
        }


        public void GoProChanged(bool status, eProduct Product)
        {
            // Stores the gated value, not the raw status: status true for FormDev while Pro is
            // false stores false.
            LicenseStatusDictionary[Product] = GoneProAllowed(status, Product);
        }

        public void GoTrialChanged(bool status, eProduct Product, bool TriggeredFromLicScreen)
        {
            // Stored as given with no dependency on other products; TriggeredFromLicScreen is not
            // used here.
            TrialStatusDictionary[Product] = status;
        }

        public static bool GonePro(eProduct Product)
        {
            // The dictionary is seeded from Enum.GetValues, so a lookup throws only for a value
            // outside the enum.
            return LicenseStatusDictionary[Product];
        }

        public static bool GoneTrial(eProduct Product)
        {
            return TrialStatusDictionary[Product];
        }

        public bool KeyMatchesForTrial(string Key, string Username)
        {
            try
            {
                // A trial key decrypts to the user name followed by "#PCTRIAL"; a key that fails
                // to decrypt shows an error box and counts as no match.
                return keySecure.Decrypt(Key) == Username + "#PCTRIAL";
            }
            catch
            {
                StaticMessages.ShortMessages.Error("Your license key is not valid for this product - please check with support");
                return false;
            }


        }


        public LicenseResult CheckEmailAndKeyMatch()
        {
            KeyDetail MyKeyDetail = new KeyDetail(this._MyProduct);
            MyKeyDetail.Load();

            LicenseResult L = new LicenseResult();

            try
            {
                // Passes for a full key, whose decryption equals the user name, or for a trial
                // key; the trial check may show its own error box when decryption fails.
                if (keySecure.Decrypt(MyKeyDetail.KeySent()) == MyKeyDetail.LicUserName() || KeyMatchesForTrial(MyKeyDetail.KeySent(), MyKeyDetail.LicUserName()))
                {
                    // A record where both key and user name are empty is refused even if it
                    // matched above; one non-empty value is enough to pass.
                    if (MyKeyDetail.KeySent() != string.Empty || MyKeyDetail.LicUserName() != string.Empty)
                    {
                        L.IsLicOK = true;
                        // Decrypts again to tell the kinds apart: IsLicTrial is true only for the
                        // trial form of the key.
                        L.IsLicTrial = KeyMatchesForTrial(MyKeyDetail.KeySent(), MyKeyDetail.LicUserName());
                    }
                    else
                    {
                        L.IsLicOK = false;
                        L.Msg = "You do not appear to have a valid license.  Please go to http://www.licensing.example to obtain a valid license key.";

                    }
                }
                else
                {
                    L.IsLicOK = false;
                    L.Msg = "You do not appear to have a valid license.  Please go to http://www.licensing.example to obtain a valid license key.";
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from loading the file, becomes a failed result
                // carrying the exception text.
                L.IsLicOK = false;
                L.Msg = ex.Message;
            }

            return (L);
        }

        public LicenseResult CheckLicFileBelongsToThisPC()
        {

            KeyDetail MyKeyDetail = new KeyDetail(this._MyProduct);
            MyKeyDetail.Load();

            LicenseResult L = new LicenseResult();
            try
            {
                // With no record, MachineID returns an empty string and is compared as it stands.
                if (MyKeyDetail.MachineID() == MacAddressEncrypted())
                {
                    L.IsLicOK = true;
                }
                else
                {
                    L.IsLicOK = false;
                    L.Msg = "You do not appear to have a valid license file for this PC.  Please go to http://www.licensing.example to obtain a valid license key.";
                }
            }
            catch (Exception ex)
            {
                L.IsLicOK = false;
                L.Msg = ex.Message;
            }
            return (L);


        }

        public bool SaveDetailsToFile(string LicUserName, string KeySent, bool SaveAsVerifiedData)
        {
            try
            {
                // Left null unless the save is verified, so an unverified record's MachineID will
                // not match in CheckLicFileBelongsToThisPC.
                string X = null;

                if (SaveAsVerifiedData)
                {
                    X = this.MacAddressEncrypted();
                }

                KeyDetail MyKeyDetail = new KeyDetail(this._MyProduct);
                // Loading first means Edit's delete acts on the rows already on disk.
                MyKeyDetail.Load();


                KeyDetailRow MyKeyDetailRow = new KeyDetailRow();
                MyKeyDetailRow.LicUserName = LicUserName;
                MyKeyDetailRow.KeySent = KeySent;
                MyKeyDetailRow.MachineID = X;
                MyKeyDetail.Edit(MyKeyDetailRow);

                return (true);
            }
            catch (Exception ex)
            {
                // Reports the name, key and error text through EmailLicenseErrorToSupport, then
                // tells the caller the save failed.
                FenriVo.Messaging.StaticMessages.Messages.EmailLicenseErrorToSupport(LicUserName, KeySent, ex.Message);
                return (false);
            }
        }

        public void ShowFriendlyGoPro(string Message)
        {
            // Only an empty string falls back to the default friendly text; null is passed through
            // to the dialog.
            if (Message == string.Empty)
            {
                ShowGoPro(false, FenriVo.Messaging.StaticMessages.GoProFriendlyMsg);
            }
            else
            {
                ShowGoPro(false, Message);
            }
        }

        public void ShowGoProNoGo(string FunctionTried)
        {
            ShowGoPro(true, FunctionTried);
        }

        private void ShowGoPro(bool ShowGoProNoGo, string DefaultTextToShow)
        {
            // ShowDialog is modal, and the using block disposes the form once the dialog closes.
            using (FormGoPro MyGoProForm = new FormGoPro(ShowGoProNoGo, DefaultTextToShow, this._MyProduct))
            {
                MyGoProForm.ShowDialog();
            }

        }

    }
}
