/*
 * Keeps a license type for each primary product in a static dictionary and answers licensing
 * questions from it. It also checks stored registration keys and the machine identity, and shows
 * one registration popup at a time over a host form. Initialize must run first: it stores the host
 * form that popups use, and it seeds the dictionary so lookups don't throw. Validation loads a
 * KeyDetail record for the product's free-key product. It then compares the stored key, decoded
 * through the product's key code, with keys built from the user name and each license type. Nag
 * and change notifications go out through static events that callers subscribe to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using FenriVo.Toolbox.Products;
using MeldaRel.External;
using MeldaRel.Unsafe;
using FenriVo.DataFiles;

public static partial class LicenseManager
{
    public delegate void LicenseNagHandler(eLicenseType LicenseType, ePrimaryProduct PrimaryProduct, bool UsingForStartUpNag);
    public static event LicenseNagHandler LicenseNagRequested;

    /// <summary>
    /// If no handler is subscribed, raising the event does nothing, because the null check skips
    /// the call instead of throwing NullReferenceException.
    /// </summary>
    public static void RaiseLicenseNagRequested(eLicenseType LicenseType, ePrimaryProduct PrimaryProduct, bool UsingForStartUpNag)
    {
        if (LicenseNagRequested != null)
            LicenseNagRequested(LicenseType, PrimaryProduct, UsingForStartUpNag);
    }

    public delegate void LicenseChangedHandler(eLicenseType LicenseType, ePrimaryProduct PrimaryProduct, bool UsingForStartUpNag);
    public static event LicenseChangedHandler LicenseChanged;

    public static void RaiseLicenseChanged(eLicenseType LicenseType, ePrimaryProduct PrimaryProduct, bool UsingForStartUpNag)
    {
        if (LicenseChanged != null)
            LicenseChanged(LicenseType, PrimaryProduct, UsingForStartUpNag);
    }

    /// <summary>
    /// PopUpFullRegistration sets this to true and never clears it. Until something sets it back to
    /// false, every later popup request is silently dropped.
    /// </summary>
    public static bool PopUpShown = false;

    private static Form HostForm;

    /// <summary>
    /// The dictionary is seeded only when it is empty, so a second call keeps the license types
    /// already recorded. The call also subscribes RaiseRegEmailCheck, so that method runs on every
    /// LicenseChanged raised afterwards.
    /// </summary>
    public static void Initialize(Form pHostForm)
    {
        HostForm = pHostForm;

        // Initialize the product licenses disctionary.
        if (LicenseManager.ProductLicenses.Count == 0)
        {
            // Every enum value gets an entry, so after this loop the indexer lookups in
            // GetLicenseType and the Is...License methods never throw KeyNotFoundException for a
            // defined product. Before Initialize runs, those lookups do throw.
            foreach (ePrimaryProduct z in Enum.GetValues(typeof(ePrimaryProduct)))
                LicenseManager.ProductLicenses.Add(z, eLicenseType.None);
        }

        LicenseManager.LicenseChanged += new LicenseChangedHandler(RaiseRegEmailCheck);
    }

    /// <summary>
    /// Only the enum value's name is lower-cased before Contains. The looked-up text is used as
    /// returned.
    /// </summary>
    public static bool IsNamedProduct(ePrimaryProduct Product)
    {
        return Product.ToString().ToLower().Contains(StringLookup.Get(27913));
    }

    /// <summary>
    /// Built once, when the type is initialized, from a looked-up string. GetMachineId uses it to
    /// encode the computer name.
    /// </summary>
    private static KeyCodec MachineIdCodec = new KeyCodec(StringLookup.Get(21570));

    /// <summary>
    /// ProductMapper turns the primary product and license type into a free-key number, which is
    /// then converted to eProduct. Callers in this file pass Free, so they all address the same
    /// KeyDetail record whatever the product's real license.
    /// </summary>
    internal static eProduct GetProduct(ePrimaryProduct PrimaryProduct, eLicenseType LicenseType)
    {
        return ProductMapper.IntToEnum(ProductMapper.GetFreeKeyForProduct(PrimaryProduct, LicenseType));
    }

    internal static eProduct GetProductFromKey(ePrimaryProduct PrimaryProduct, string UserName, string Key)
    {
        return ProductMapper.IntToEnum(ProductMapper.GetFreeKeyForProduct(PrimaryProduct, FindLicenseType(UserName, Key, PrimaryProduct)));
    }

    /// <summary>
    /// Tries license types in enum declaration order, and the first one whose built user key equals
    /// the decoded key wins; the key is decoded again on each pass. If nothing matches, the result
    /// is Demo. Example: user "Ann" with a key that decodes to "annfull" matches Full, because
    /// BuildUserKey("Ann", Full) gives "annfull".
    /// </summary>
    internal static eLicenseType FindLicenseType(string UserName, string Key, ePrimaryProduct PrimaryProduct)
    {
        foreach (eLicenseType k in Enum.GetValues(typeof(eLicenseType)))
        {
            if (getKeyCode(PrimaryProduct).TestKeyCode(Key) == BuildUserKey(UserName, k))
                return k;
        }

        return eLicenseType.Demo;
    }

    /// <summary>
    /// Free uses the bare user name with no suffix. Every other type appends its enum name.
    /// Lower-casing makes the case of the user name irrelevant: "Ann" and "ANN" both give "ann" for
    /// Free.
    /// </summary>
    internal static string BuildUserKey(string UserName, eLicenseType LicenseType)
    {
        string rs;

        if (LicenseType == eLicenseType.Free)
            rs = UserName;
        else
            rs = UserName + LicenseType.ToString();

        return rs.ToLower();
    }

    /// <summary>
    /// The id depends only on the computer name, encoded with MachineIdCodec. Renaming the computer
    /// therefore changes the id, and ValidateMachineId then fails.
    /// </summary>
    public static string GetMachineId()
    {
        MachineIdentifier s = new MachineIdentifier();
        return MachineIdCodec.Encode(s.MachineComputerName());
    }

    #region Start-Up Questions: Public Access 
    /// <summary>
    /// Both this method and HasExpiredLicense build a KeyDetail for the free-key product without
    /// calling Load. Each answers from that object's own check.
    /// </summary>
    public static bool HasValidLicense(ePrimaryProduct PrimaryProduct)
    {
        KeyDetail l = new KeyDetail(GetProduct(PrimaryProduct, eLicenseType.Free));
        return l.f_NagFolderCreated();
    }

    public static bool HasExpiredLicense(ePrimaryProduct PrimaryProduct)
    {
        KeyDetail l = new KeyDetail(GetProduct(PrimaryProduct, eLicenseType.Free));
        return l.RegistrationFileExists();
    }

    /// <summary>
    /// Reads the recorded type directly. This throws KeyNotFoundException if Initialize has not
    /// run.
    /// </summary>
    public static eLicenseType GetLicenseType(ePrimaryProduct PrimaryProduct)
    {
        return ProductLicenses[PrimaryProduct];
    }

    #region Free subscript by license convenience methods

    public static eLicenseType GetMasterLicenseType(eMasterProduct? MasterProduct)
    {
        return ProductLicenses[ProductMapper.GetPrimaryProduct(MasterProduct)];
    }

    public static bool IsStandardProduct(ePrimaryProduct PrimaryProduct)
    {
        switch (PrimaryProduct)
        {
            case ePrimaryProduct.CNM_8x5_Trial:
            case ePrimaryProduct.CNM_8x7_Trial:
            case ePrimaryProduct.CNM_24x7_Trial:
                return true;
            default:
                return false;
        }
    }

    public static bool IsFreeProduct(ePrimaryProduct PrimaryProduct)
    {
        return !IsPaidProduct(PrimaryProduct);
    }

    /// <summary>
    /// A product is paid if it is in the special or pro list. IsFreeProduct is the negation, so any
    /// product in neither list counts as free, including the three entries that IsStandardProduct
    /// accepts.
    /// </summary>
    public static bool IsPaidProduct(ePrimaryProduct PrimaryProduct)
    {
        return IsSpecialCategory(PrimaryProduct) || IsProCategory(PrimaryProduct);
    }

    public static bool IsSpecialCategory(ePrimaryProduct PrimaryProduct)
    {
        return PrimaryProduct == ePrimaryProduct.CNM_Enterprise_Trial;
    }

    public static bool IsProCategory(ePrimaryProduct PrimaryProduct)
    {
        switch (PrimaryProduct)
        {
            case ePrimaryProduct.CNM_Basic:
            case ePrimaryProduct.CNM_Basic_8x5_Combo:
            case ePrimaryProduct.CNM_Basic_8x7_Combo:
            case ePrimaryProduct.CNM_Basic_24x7_Combo:
            case ePrimaryProduct.CNM_WorkplaceMessaging:
                return true;
            default:
                return false;
        }
    }

    public static bool IsTopTierProduct(ePrimaryProduct PrimaryProduct)
    {
        switch (PrimaryProduct)
        {
            case ePrimaryProduct.CNM_WorkplaceMessaging:
                return true;
            default:
                return false;
        }
    }

    public static bool IsMasterProductPaid(eMasterProduct? MasterProduct)
    {
        return IsPaidProduct(ProductMapper.GetPrimaryProduct(MasterProduct));
    }

    public static bool IsAllowedProduct(ePrimaryProduct PrimaryProduct)
    {
        return CheckAllowedProduct(PrimaryProduct);
    }

    public static bool IsAllowedProductFull(ePrimaryProduct PrimaryProduct)
    {
        return CheckAllowedProductFull(PrimaryProduct);
    }

    #endregion

    /// <summary>
    /// Returns the day count from the product's recorded license type. For example, TrialWeek gives
    /// 2, Evaluation and Lifetime give 30, and any unlisted value gives 0.
    /// </summary>
    public static int GetTrialDays(ePrimaryProduct PrimaryProduct)
    {
        switch (LicenseManager.GetLicenseType(PrimaryProduct))
        {
            case eLicenseType.None:
            case eLicenseType.Demo:
            case eLicenseType.Full:
            case eLicenseType.Free:
            case eLicenseType.TrialUnlimited:
                return 0;
            case eLicenseType.Evaluation:
            case eLicenseType.Lifetime:
                return 30;
            case eLicenseType.TrialDay: return 1;
            case eLicenseType.TrialWeek: return 2;
            case eLicenseType.TrialMonth: return 5;
            case eLicenseType.TrialOneTime: return 10;
            default: return 0;
        }
    }

    public static bool IsLifetimeLicense(ePrimaryProduct PrimaryProduct)
    {
        return (ProductLicenses[PrimaryProduct] == eLicenseType.Lifetime);
    }

    public static bool IsSubscriptionLicense(ePrimaryProduct PrimaryProduct)
    {
        return (ProductLicenses[PrimaryProduct] == eLicenseType.TrialMonth);
    }

    public static bool IsTrialLicense(ePrimaryProduct PrimaryProduct)
    {
        return (ProductLicenses[PrimaryProduct] == eLicenseType.TrialUnlimited);
    }

    public static bool IsEvaluationLicense(ePrimaryProduct PrimaryProduct)
    {
        return (ProductLicenses[PrimaryProduct] == eLicenseType.Evaluation);
    }

    #endregion

    /// <summary>
    /// Load runs outside the try block, so exceptions from it reach the caller. Only failures
    /// during the type lookup become an invalid Demo result that carries the exception message. The
    /// result is returned to the caller and is not written into ProductLicenses.
    /// </summary>
    internal static LicenseResult ValidateLicense(ePrimaryProduct PrimaryProduct)
    {
        KeyDetail l = new KeyDetail(GetProduct(PrimaryProduct, eLicenseType.Free));
        l.Load();

        LicenseResult Result = new LicenseResult();
        try
        {
            eLicenseType lt = LicenseManager.FindLicenseType(l.LicUserName(), l.KeySent(), PrimaryProduct);

            // A match counts only if it is not Demo and the record has a non-empty key or user
            // name. A record with both fields empty is rejected even if decoding happened to
            // match.
            if (lt != eLicenseType.Demo && (l.KeySent() != string.Empty || l.LicUserName() != string.Empty))
            {
                Result.valid = true;
                Result.LicenseType = lt;
            }
            else
            {
                Result.valid = false;
                Result.LicenseType = eLicenseType.Demo;
                Result.comment = StringLookup.Get(20700);
            }
        }
        catch (Exception ex)
        {
            Result.valid = false;
            Result.LicenseType = eLicenseType.Demo;
            Result.comment = ex.Message;
        }

        return Result;
    }

    /// <summary>
    /// Only valid and comment are set, so LicenseType keeps its LicenseResult default. As in
    /// ValidateLicense, exceptions from Load are not caught.
    /// </summary>
    internal static LicenseResult ValidateMachineId(ePrimaryProduct PrimaryProduct)
    {
        KeyDetail l = new KeyDetail(GetProduct(PrimaryProduct, eLicenseType.Free));
        // Registration values must be loaded before MachineID is read.
        l.Load();

        LicenseResult Result = new LicenseResult();
        try
        {
            // The stored id is compared with one freshly computed from the current computer name,
            // so the encoding must be identical on both sides.
            if (l.MachineID() == GetMachineId())
            {
                Result.valid = true;
            }
            else
            {
                Result.valid = false;
                Result.comment = StringLookup.Get(21158);
            }
        }
        catch (Exception ex)
        {
            Result.valid = false;
            Result.comment = ex.Message;
        }

        return Result;
    }

    public static void ShowNagMessage(string Message, eLicenseType LicenseType, ePrimaryProduct PrimaryProduct)
    {
        PopUpFullRegistration(LicensePopUpKind.StartUpNag, Message, LicenseType, PrimaryProduct);
    }

    public static void ShowNagMessageForMaster(string Message, eLicenseType LicenseType, eMasterProduct? MasterProduct)
    {
        ShowNagMessage(Message, LicenseType, ProductMapper.GetPrimaryProduct(MasterProduct));
    }

    public static void ShowBlockedFunction(string FunctionTried, ePrimaryProduct PrimaryProduct, bool TopMost = false)
    {
        PopUpFullRegistration(LicensePopUpKind.FreeLicenseReg, FunctionTried, eLicenseType.Demo, PrimaryProduct, TopMost);
    }

    public static void ShowBlockedFunctionForMaster(string FunctionTried, eMasterProduct? MasterProduct, bool TopMost = false)
    {
        ShowBlockedFunction(FunctionTried, ProductMapper.GetPrimaryProduct(MasterProduct), TopMost);
    }

    /// <summary>
    /// Needs HostForm from Initialize. The popup is owned by the host form and shown modelessly
    /// with Show, so this method returns at once. The host stays disabled after it returns, because
    /// this method never re-enables it.
    /// </summary>
    private static void PopUpFullRegistration(LicensePopUpKind LicensePopUpType, string FunctionTried, eLicenseType LicenseType, ePrimaryProduct PrimaryProduct, bool TopMost = false)
    {
        if (!PopUpShown)
        {
            LicensePopup f = new LicensePopup(HostForm, LicensePopUpType, FunctionTried, PrimaryProduct, LicenseType);
            f.TopMost = TopMost;
            f.Owner = HostForm;

            HostForm.Enabled = false;
            f.Show();
            PopUpShown = true;
        }
    }

    /// <summary>
    /// Initialize fills this dictionary with None for every product, and the query methods read it
    /// through the indexer.
    /// </summary>
    private static Dictionary<ePrimaryProduct, eLicenseType> ProductLicenses = new Dictionary<ePrimaryProduct, eLicenseType>();

    /// <summary>
    /// Each field is resolved from StringLookup by numeric id when its nested class is initialized.
    /// The values are read once and do not follow later changes to the lookup.
    /// </summary>
    public static class AppStrings
    {
        public static class MessageStrings
        {
            internal static class ErrorStrings
            {
                internal static string ErrorTextA = StringLookup.Get(28800);
                internal static string ErrorTextB = StringLookup.Get(27461);
                internal static string ErrorTextC = StringLookup.Get(27630);
                internal static string ErrorTextD = StringLookup.Get(27579);
                internal static string ErrorTextE = StringLookup.Get(27203);
                internal static string ErrorTextF = StringLookup.Get(27374);
                internal static string ErrorTextG = StringLookup.Get(27264);
                internal static string ErrorTextH = StringLookup.Get(16683);
                internal static string ErrorTextI = StringLookup.Get(16886);
                internal static string ErrorTextJ = StringLookup.Get(27461);
                internal static string ErrorTextK = StringLookup.Get(16773);
            }

            public static class CaptionStrings
            {
                public static string CaptionTextA = StringLookup.Get(16464);
                public static string CaptionTextEl = StringLookup.Get(16612);
                public static string CaptionTextC = StringLookup.Get(16526);
                public static string CaptionTextD = StringLookup.Get(17236);
                public static string CaptionTextE = StringLookup.Get(17171);
                public static string CaptionTextF = StringLookup.Get(17340);
            }
        }

        public static class DialogStrings
        {
            internal static class DialogTextStrings
            {
                internal static string DialogTextEm = StringLookup.Get(30021);
            }

            public static class DialogLinkStrings
            {
                public static string DialogLinkA = StringLookup.Get(30124);
            }
        }

        public static class UrlStrings
        {
            internal static class UrlPathStrings
            {
                internal static string UrlPathEn = StringLookup.Get(29792);
                internal static string UrlPathB = StringLookup.Get(31793);
            }

            public static class UrlLinkStrings
            {
                public static string UrlLinkA = StringLookup.Get(29711);
                public static string UrlLinkEo = StringLookup.Get(30993);
            }
        }
    }

}

namespace MeldaRel.External
{
    /// <summary>
    /// Fields are public so the XML row interface can fill them directly. PK is the record's key.
    /// </summary>
    public sealed class KeyDetailRow : IXMLDataRow<KeyDetailRow>
    {
        public System.DateTime PK;
        public string KeySent;
        public string LicUserName;
        public string MachineID;
        public string CheckDate;

        /// <summary>
        /// PK.ToString uses the current culture's date format, so Value must be formatted the same
        /// way to match.
        /// </summary>
        public bool PKMatch(string Value)
        {
            return PK.ToString() == Value;
        }

        public void Encrypt()
        {

        }

        public void Decrypt()
        {

        }

        public bool RecordSetUsesEncryption()
        {
            return false;
        }
    }
}
