using System;
using System.IO;
using System.Windows.Forms;
using MeldaRel.External;
using MeldaRel.Unsafe;
using Xunit;

public class LicenceDialogTests
{
    private static FormGoPro OpenDialog(string name, string key)
    {
        Licensing.NoRegistration(eProduct.Pro);
        FormGoPro dialog = new FormGoPro(false, "", eProduct.Pro);
        dialog.Show();
        Ui.Find<TextBox>(dialog, "txtLicName").Text = name;
        Ui.Find<TextBox>(dialog, "txtKeySent").Text = key;
        return dialog;
    }

    private static string[] Click(FormGoPro dialog, string button)
    {
        return Ui.Dialogs(() => Ui.Find<Button>(dialog, button).PerformClick()).ToArray();
    }

    [Fact]
    public void ActivateWithBlankFieldsAsksForDetails()
    {
        Ui.Run(() =>
        {
            // A key of one space counts as blank, so the dialog asks for details and stays open
            // with no result.
            using (FormGoPro dialog = OpenDialog("", " "))
            {
                Assert.Equal(new[] { "Please fill in your details to activate" }, Click(dialog, "btOK"));
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
        });
    }

    [Fact]
    public void ActivateSavesDetailsAndTellsUserOfTheServiceRefusal()
    {
        Ui.Run(() =>
        {
            Licensing.PointAt(Licensing.Address);
            using (FormGoPro dialog = OpenDialog("carol", "NOT-A-KEY"))
            {
                string[] told = Click(dialog, "btOK");

                Assert.Equal("Your license key is not valid for this product - please check with support", told[0]);
                Assert.Contains("Your licence key could not be activated.", told[1]);
                Assert.Contains("Refused by the licence server stand-in: /api/Services/Activate Email=carol, LicenseKey=NOT-A-KEY", told[1]);
                Assert.Contains("ProductDescr=Pro,", Licensing.LastAnswer());
                KeyDetail saved = new KeyDetail(eProduct.Pro);
                saved.Load();
                Assert.Equal("carol", saved.LicUserName());
                // The details are saved even though the service refused them, and the dialog stays
                // open.
                Assert.Equal("NOT-A-KEY", saved.KeySent());
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
        });
    }

    [Fact]
    public void ActivateWithServiceUnreachableWritesNothing()
    {
        Ui.Run(() =>
        {
            using (FormGoPro dialog = OpenDialog("dave", "KEY"))
            {
                Licensing.PointAt(Licensing.Stopped());
                try
                {
                    Assert.Equal(new[] { "Please Check Your Internet Connection" }, Click(dialog, "btOK"));
                }
                finally
                {
                    Licensing.PointAt(Licensing.Address);
                }
                // An unreachable service leaves no registration file.
                Assert.False(new KeyDetail(eProduct.Pro).RegistrationFileExists());
            }
        });
    }

    [Fact]
    public void TrialNeedsANameAndThenReachesTheService()
    {
        Ui.Run(() =>
        {
            Licensing.PointAt(Licensing.Address);
            using (FormGoPro dialog = OpenDialog("", ""))
            {
                Assert.Equal(new[] { "To be able to get a Trial key you must enter a Client Or Company Name" }, Click(dialog, "btTryForFree"));

                Ui.Find<TextBox>(dialog, "txtLicName").Text = "erin";
                Assert.Equal(new[] { "You will receive your Unique Pro License Key shortly" }, Click(dialog, "btTryForFree"));
                Assert.Equal("Refused by the licence server stand-in: /api/Services/RequestTrial Email=erin, ProductDescr=Pro Trial", Licensing.LastAnswer());
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        });
    }

    [Fact]
    public void CancelWithBlankFieldsDeletesTheLicenceFile()
    {
        Ui.Run(() =>
        {
            new CLLicense(eProduct.Pro).SaveDetailsToFile("frank", "KEY", false);
            FormGoPro dialog = new FormGoPro(false, "", eProduct.Pro);
            dialog.Show();
            // The saved name is loaded into the dialog when it opens.
            Assert.Equal("frank", Ui.Find<TextBox>(dialog, "txtLicName").Text);
            Ui.Find<TextBox>(dialog, "txtLicName").Text = "";
            Ui.Find<TextBox>(dialog, "txtKeySent").Text = "";

            // Cancel with both boxes blank shows nothing, closes with Cancel and deletes the saved
            // licence file.
            Assert.Empty(Click(dialog, "btCancel"));

            Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
            Assert.False(new KeyDetail(eProduct.Pro).RegistrationFileExists());
            dialog.Dispose();
        });
    }
}
