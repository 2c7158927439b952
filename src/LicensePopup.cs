using System.Windows.Forms;
using FenriVo.Toolbox.Products;

internal enum LicensePopUpKind
{
    StartUpNag,
    FreeLicenseReg
}

/// <summary>
/// The registration popup: the licence dialog for the product ProductMapper gives, with the text
/// as its message. LicenseManager shows it without blocking and disables the host form, so
/// closing it enables the host form again and lets the next popup appear. Shown without
/// blocking, a dialog does not close when a button sets its DialogResult, so the popup closes
/// itself then.
/// </summary>
internal class LicensePopup : MeldaRel.External.FormGoPro
{
    private readonly Form hostForm;

    internal LicensePopup(Form HostForm, LicensePopUpKind Kind, string Message, ePrimaryProduct PrimaryProduct, eLicenseType LicenseType)
        : base(false, Message, LicenseManager.GetProduct(PrimaryProduct, LicenseType))
    {
        hostForm = HostForm;
        FormClosed += new FormClosedEventHandler(LicensePopup_FormClosed);
        CloseWhenAnswered(this);
    }

    private void CloseWhenAnswered(Control Parent)
    {
        foreach (Control control in Parent.Controls)
        {
            if (control is Button)
            {
                control.Click += delegate { if (DialogResult != DialogResult.None) Close(); };
            }
            CloseWhenAnswered(control);
        }
    }

    private void LicensePopup_FormClosed(object sender, FormClosedEventArgs e)
    {
        hostForm.Enabled = true;
        LicenseManager.PopUpShown = false;
    }
}
