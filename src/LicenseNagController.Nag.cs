using FenriVo.Messaging;
using FenriVo.Toolbox.Products;
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class LicenseNagController
{
    private void OnLicenseNagRequested(eLicenseType LicenseType, ePrimaryProduct PrimaryProduct, bool UsingForStartUpNag)
    {
        // Every controller hears every product; each shows only its own.
        if (PrimaryProduct == primaryProduct)
        {
            DisplayLicenseNag(LicenseType, hostControl, UsingForStartUpNag, LicenseCheckReason.Unspecified);
        }
    }

    private void OnGoProClick(object sender, EventArgs e)
    {
        LicenseManager.ShowNagMessage(StaticMessages.GoProFriendlyMsg, CurrentLicenseType, primaryProduct);
    }

    /// <summary>
    /// The daily re-check: runs the check again and answers whether the licence is valid.
    /// </summary>
    private bool CheckLicenseForHost(Control HostControl)
    {
        CheckLicense(false, HostControl, LicenseCheckOrigin.Startup, LicenseCheckReason.Unspecified);
        return LicenseManager.ValidateLicense(primaryProduct).IsValid;
    }

    /// <summary>
    /// Shows the licence state on the label, its tooltip, the pictures and the title. Only a
    /// controller that is not visuals-only nags, only for a reason that CheckLicense gives, and at
    /// start-up only when ShouldNagRandomly.
    /// </summary>
    private void DisplayLicenseNag(eLicenseType LicenseType, Control HostControl, bool UsingForStartUpNag, LicenseCheckReason LicCheckReason)
    {
        string state;
        Image image;
        switch (LicenseType)
        {
            case eLicenseType.Full:
            case eLicenseType.Lifetime:
                state = "Licensed";
                image = ResourceBitmaps.PrimaryBitmap;
                break;
            case eLicenseType.Free:
                state = "Free edition";
                image = ResourceBitmaps.SecondaryBitmap;
                break;
            case eLicenseType.None:
            case eLicenseType.Demo:
                state = "Not registered";
                image = ResourceBitmaps.QuaternaryBitmap;
                break;
            default:
                state = "Trial";
                image = ResourceBitmaps.TertiaryBitmap;
                break;
        }

        SetLabelText(state);
        toolTip.SetToolTip(goProLabel, image == ResourceBitmaps.PrimaryBitmap ? "Click to see your licence key" : "Click to register a licence key");
        foreach (PictureBox pictureBox in goProImages)
        {
            SetImage(pictureBox, image);
        }
        NotifyAppTitleChanged(state);

        if (UsingForStartUpNag)
        {
            dailyCheckTimer.Enabled = true;
        }

        if (!usingClassForVisualsOnly && LicCheckReason != LicenseCheckReason.Unspecified && (!UsingForStartUpNag || ShouldNagRandomly()))
        {
            LicenseManager.ShowNagMessage(primaryProduct + ": " + state, LicenseType, primaryProduct);
        }
    }
}
