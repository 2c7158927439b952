/*
 * Shows a license "go pro" nag in a WinForms host and keeps a label and picture boxes in step with
 * it. Initialize stores the host, visuals and product, creates two timers, and subscribes to
 * LicenseManager's static nag event; Dispose undoes that subscription and stops the timers.
 * CheckLicense asks LicenseManager to validate the license and machine id, then either shows a nag
 * or raises a license-changed notice. Label and image updates marshal themselves onto the UI
 * thread.
 */
using FenriVo.Toolbox.Products;
using System;
using System.Windows.Forms;

public partial class LicenseNagController : IDisposable
{
    public delegate void AppTitleHandler(string AppTitleText);


    public enum LicenseCheckOrigin
    {
        Startup,
        Manual
    }

    public enum LicenseCheckReason
    {
        Unspecified,
        NotLicensed,
        Evaluation,
        TrialLimit,
        Prompt
    }

    private Label goProLabel;

    private PictureBox[] goProImages;

    private ePrimaryProduct primaryProduct;

    private ToolTip toolTip;

    private Control hostControl;

    private bool usingClassForVisualsOnly;

    private bool hideOnUnlock;

    /// <summary>
    /// Fires every 24 hours (1000 × 60 × 60 × 24 = 86,400,000 ms, which fits in an int).
    /// </summary>
    private Timer dailyCheckTimer;

    /// <summary>
    /// A one-shot one-second timer: CheckLicense enables it, and its own tick turns it off again.
    /// </summary>
    private Timer nagResetTimer;

    public event AppTitleHandler AppTitleChanged;

    private void NagResetTimer_Tick(object sender, EventArgs e)
    {
        nagResetTimer.Enabled = false;
    }

    private void DailyCheckTimer_Tick(object sender, EventArgs e)
    {
        // Stopped before the check runs so the check cannot overlap with another tick; it restarts
        // only when CheckLicenseForHost returns true.
        dailyCheckTimer.Enabled = false;
        if (CheckLicenseForHost(hostControl))
        {
            dailyCheckTimer.Enabled = true;
        }
    }

    public LicenseNagController(bool UsingClassForVisualsOnly, ePrimaryProduct PrimaryProduct, Label labelGoPro, PictureBox[] ImageGoPro, Control HostControl)
    {
        // The short form passes HideOnUnlock as false, so unlocked images stay visible.
        Initialize(UsingClassForVisualsOnly, PrimaryProduct, labelGoPro, ImageGoPro, HostControl, false);
    }

    public LicenseNagController(bool UsingClassForVisualsOnly, ePrimaryProduct PrimaryProduct, Label labelGoPro, PictureBox[] ImageGoPro, Control HostControl, bool HideOnUnlock)
    {
        Initialize(UsingClassForVisualsOnly, PrimaryProduct, labelGoPro, ImageGoPro, HostControl, HideOnUnlock);
    }

    public void Initialize(bool UsingClassForVisualsOnly, ePrimaryProduct PrimaryProduct, Label labelGoPro, PictureBox[] ImageGoPro, Control HostControl, bool HideOnUnlock)
    {
        SetLabel(labelGoPro);
        SetImages(ImageGoPro);
        primaryProduct = PrimaryProduct;
        hostControl = HostControl;
        usingClassForVisualsOnly = UsingClassForVisualsOnly;
        hideOnUnlock = HideOnUnlock;
        toolTip = new ToolTip();
        dailyCheckTimer = new Timer();
        dailyCheckTimer.Interval = 1000 * 60 * 60 * 24;
        nagResetTimer = new Timer();
        nagResetTimer.Interval = 1000;
        // In visuals-only mode the timers are created but their Tick handlers are never attached,
        // so enabling them does nothing.
        if (!UsingClassForVisualsOnly)
        {
            dailyCheckTimer.Tick += new EventHandler(DailyCheckTimer_Tick);
            nagResetTimer.Tick += new EventHandler(NagResetTimer_Tick);
        }

        // The static event keeps this instance reachable until Dispose removes the handler.
        LicenseManager.LicenseNagRequested += OnLicenseNagRequested;
    }

    public void Dispose()
    {
        LicenseManager.LicenseNagRequested -= OnLicenseNagRequested;
        dailyCheckTimer.Enabled = false;
        dailyCheckTimer.Dispose();
        nagResetTimer.Enabled = false;
        nagResetTimer.Dispose();
        if (!usingClassForVisualsOnly)
        {
            dailyCheckTimer.Tick -= new EventHandler(DailyCheckTimer_Tick);
            nagResetTimer.Tick -= new EventHandler(NagResetTimer_Tick);
        }
    }

    private eLicenseType CurrentLicenseType
    {
        get
        {
            return LicenseManager.GetLicenseType(primaryProduct);
        }
    }

    private void SetLabel(Label labelGoPro)
    {
        // A missing label is replaced by a detached Label with no click handler, so later text
        // writes need no null check.
        if (labelGoPro == null)
        {
            goProLabel = new Label();
        }
        else
        {
            goProLabel = labelGoPro;
            goProLabel.Click += new EventHandler(OnGoProClick);
        }
    }

    private void SetImages(PictureBox[] ImageGoPro)
    {
        if (ImageGoPro == null)
        {
            // An empty array stands in for null so loops over the images need no null check.
            goProImages = new PictureBox[0];
            return;
        }

        goProImages = ImageGoPro;
        foreach (PictureBox pictureBox in ImageGoPro)
        {
            pictureBox.Click += new EventHandler(OnGoProClick);
        }
    }

    public void NotifyAppTitleChanged(string Text)
    {
        if (this.AppTitleChanged != null)
        {
            this.AppTitleChanged(Text);
        }
    }

    private bool ShouldNagRandomly()
    {
        // Next(7) returns 0 to 6, so this is true for one value in seven.
        return new Random().Next(7) == 2;
    }

    private void SetLabelText(string Message)
    {
        // Off the UI thread, the call re-enters itself through Invoke, and the else branch then
        // runs on the label's thread.
        if (goProLabel.InvokeRequired)
        {
            goProLabel.Invoke(new LabelTextSetter(SetLabelText), new string[] { Message });
        }
        else
        {
            goProLabel.Text = Message;
        }
    }

    private void SetImage(PictureBox pic, System.Drawing.Image Image)
    {
        if (pic.InvokeRequired)
        {
            // Re-invokes on the picture box's thread and returns, so the rest of the method only
            // runs on that thread.
            pic.Invoke(new ImageSetter(SetImage), new object[] { pic, Image });
            return;
        }

        if (hideOnUnlock)
        {
            // Images are compared by reference against the two resource bitmaps; a match hides the
            // picture box instead of showing it.
            if (Image == ResourceBitmaps.PrimaryBitmap || Image == ResourceBitmaps.TertiaryBitmap)
            {
                pic.Visible = false;
                return;
            }
        }

        pic.Visible = true;
        pic.Image = Image;
    }

    public void ShowLicenseNag(bool UsingForStartUpNag, Control HostControl, LicenseCheckOrigin LicCheckOrigin, LicenseCheckReason LicCheckReason)
    {
        CheckLicense(UsingForStartUpNag, HostControl, LicCheckOrigin, LicCheckReason);
    }

    public void ShowLicenseNagForOrigin(bool UsingForStartUpNag, Control HostControl, LicenseCheckOrigin LicCheckOrigin)
    {
        // Always passes Prompt, so a valid non-trial license still shows a nag instead of only
        // raising a change notice.
        CheckLicense(UsingForStartUpNag, HostControl, LicCheckOrigin, LicenseCheckReason.Prompt);
    }

    private void CheckLicense(bool UsingForStartUpNag, Control pHostControl, LicenseCheckOrigin LicCheckOrigin, LicenseCheckReason LicCheckReason)
    {
        LicenseResult result = LicenseManager.ValidateLicense(primaryProduct);
        if (result.IsValid)
        {
            bool isTrial = result.LicenseType == eLicenseType.Trial;
            // With a valid license and a valid machine id, the order below decides the outcome. A
            // trial checked at Startup always nags with TrialLimit, even if Prompt was asked for.
            // Otherwise Prompt nags with the real license type. Any other reason only raises the
            // change notice.
            if (LicenseManager.ValidateMachineId(primaryProduct).IsValid)
            {
                if (isTrial && LicCheckOrigin != LicenseCheckOrigin.Manual)
                {
                    DisplayLicenseNag(eLicenseType.Trial, pHostControl, UsingForStartUpNag, LicenseCheckReason.TrialLimit);
                }
                else if (LicCheckReason == LicenseCheckReason.Prompt)
                {
                    DisplayLicenseNag(result.LicenseType, pHostControl, UsingForStartUpNag, LicenseCheckReason.Prompt);
                }
                else
                {
                    LicenseManager.RaiseLicenseChanged(result.LicenseType, primaryProduct, UsingForStartUpNag);
                }
            }
            else
            {
                // A valid license on a machine whose id fails validation is reported as
                // NotLicensed.
                DisplayLicenseNag(result.LicenseType, pHostControl, UsingForStartUpNag, LicenseCheckReason.NotLicensed);
            }

            // Runs for every valid-license path, whether or not a nag was shown.
            nagResetTimer.Enabled = true;
        }
        else
        {
            // An invalid license is reported as Free rather than as a nag.
            LicenseManager.RaiseLicenseChanged(eLicenseType.Free, primaryProduct, UsingForStartUpNag);
        }
    }

    private delegate void LabelTextSetter(string Message);

    private delegate void ImageSetter(PictureBox pic, System.Drawing.Image Image);
}
