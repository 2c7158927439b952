using System.Windows.Forms;

internal partial class AboutPanel
{
    internal AboutPanel()
    {
        InitializeComponent();
        InitializeProducts();
    }

    private void lnkRunAuto_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        _qtJobAnalyzer.ShowLicenseNagForOrigin(false, this, LicenseNagController.LicenseCheckOrigin.Manual);
    }

    private void lnkSetup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        _qtAppSetup.ShowLicenseNagForOrigin(false, this, LicenseNagController.LicenseCheckOrigin.Manual);
    }
}
