using System.Windows.Forms;

internal partial class AboutPanel
{
    internal AboutPanel()
    {
        InitializeComponent();
        // Runs after InitializeComponent because the licence nag controllers are built on labels
        // and picture boxes it creates.
        InitializeProducts();
    }

    private void lnkRunAuto_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        _quickMoveLicenseNag.ShowLicenseNagForOrigin(false, this, LicenseNagController.LicenseCheckOrigin.Manual);
    }

    private void lnkSetup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        _sharefilesOnlineLicenseNag.ShowLicenseNagForOrigin(false, this, LicenseNagController.LicenseCheckOrigin.Manual);
    }
}
