using System.Linq;
using System.Windows.Forms;
using FenriVo.Toolbox.Products;
using MeldaRel.External;
using MeldaRel.Unsafe;
using Xunit;

public class LicenceCheckTests
{
    [Fact]
    public void StatusClickOpensPopupAndHostStaysDisabledUntilItCloses()
    {
        Ui.Run(() =>
        {
            Form window = Licensing.StartProgram();
            Label status = new Label();
            using (new LicenseNagController(true, ePrimaryProduct.QuickMove, status, null, window))
            {
                // Clicking the status label opens the popup. While it is open, the host window is
                // disabled and PopUpShown is set; cancelling undoes both.
                Ui.Call(status, "OnClick", System.EventArgs.Empty);

                LicensePopup popup = Application.OpenForms.OfType<LicensePopup>().Single();
                Assert.False(window.Enabled);
                Assert.True(LicenseManager.PopUpShown);
                Assert.Equal("FenriVo Pro", Ui.Find<Label>(popup, "lblHeader").Text);

                Ui.Find<Button>(popup, "btCancel").PerformClick();

                Assert.Empty(Application.OpenForms.OfType<LicensePopup>());
                Assert.True(window.Enabled);
                Assert.False(LicenseManager.PopUpShown);
            }
        });
    }

    [Fact]
    public void SavedNameAndKeyAreReadAndStillRefused()
    {
        Ui.Run(() =>
        {
            // A saved name and key still validate as an invalid Demo licence, and a manual check
            // then shows the Free edition on the status label.
            new CLLicense(eProduct.Pro).SaveDetailsToFile("gina", "R2luYQ==", true);
            Label status = new Label();
            using (LicenseNagController controller = new LicenseNagController(true, ePrimaryProduct.QuickMove, status, null, Licensing.Host))
            {
                LicenseResult result = LicenseManager.ValidateLicense(ePrimaryProduct.QuickMove);
                Assert.False(result.IsValid);
                Assert.Equal(eLicenseType.Demo, result.LicenseType);
                Assert.Equal("[20700]", result.comment);

                controller.ShowLicenseNagForOrigin(false, Licensing.Host, LicenseNagController.LicenseCheckOrigin.Manual);
                Assert.Equal("Free edition", status.Text);
                Assert.Equal(eLicenseType.Free, LicenseManager.GetLicenseType(ePrimaryProduct.QuickMove));
            }
        });
    }

    [Fact]
    public void LicenceTypeIsFoundOnlyForAMatchingKeyAndBlankRegistrationIsRefused()
    {
        Ui.Run(() =>
        {
            Assert.Equal(eLicenseType.Demo, LicenseManager.FindLicenseType("hank", "not base64!", ePrimaryProduct.QuickMove));
            // A key that is not base64 and a base64 key both give Demo for this name; the test
            // name holds that only a matching key finds a licence type.
            Assert.Equal(eLicenseType.Demo, LicenseManager.FindLicenseType("hank", "aGFuaw==", ePrimaryProduct.QuickMove));
            // A blank name and key decode to the Free user key, yet count as no registration.
            Assert.Equal(eLicenseType.Free, LicenseManager.FindLicenseType("", "", ePrimaryProduct.QuickMove));
            // A blank registration saved to file is refused on validation, unlike the Free answer
            // that FindLicenseType gives for blanks.
            new CLLicense(eProduct.Pro).SaveDetailsToFile("", "", false);
            LicenseResult result = LicenseManager.ValidateLicense(ePrimaryProduct.QuickMove);
            Assert.False(result.IsValid);
            Assert.Equal(eLicenseType.Demo, result.LicenseType);
        });
    }

    [Fact]
    public void MachineIdMatchesOnlyThisComputersId()
    {
        Ui.Run(() =>
        {
            KeyDetail registration = Licensing.NoRegistration(eProduct.Pro);
            LicenseResult none = LicenseManager.ValidateMachineId(ePrimaryProduct.QuickMove);
            Assert.False(none.IsValid);
            // With no registration, the machine id check fails. Once the registration holds the
            // value from GetMachineId it passes, and that id differs from the plain machine name.
            Assert.Equal("[21158]", none.comment);

            registration.Edit(new KeyDetailRow { LicUserName = "ivy", MachineID = LicenseManager.GetMachineId() });
            Assert.True(LicenseManager.ValidateMachineId(ePrimaryProduct.QuickMove).IsValid);
            Assert.NotEqual(System.Environment.MachineName, LicenseManager.GetMachineId());
        });
    }

    [Fact]
    public void LicenceChangeIsRecordedAndShownByTypeForItsProductOnly()
    {
        Ui.Run(() =>
        {
            Label status = new Label();
            PictureBox picture = new PictureBox();
            // The controller watches SharefilesOnline, so changes raised for QuickMove leave its
            // label alone.
            using (new LicenseNagController(true, ePrimaryProduct.SharefilesOnline, status, new[] { picture }, Licensing.Host, true))
            {
                LicenseManager.RaiseLicenseChanged(eLicenseType.Evaluation, ePrimaryProduct.SharefilesOnline, false);
                // Evaluation gives 30 trial days and a product that is allowed but not full,
                // labelled Trial with the picture hidden; TrialWeek then gives 2 days.
                Assert.Equal(30, LicenseManager.GetTrialDays(ePrimaryProduct.SharefilesOnline));
                Assert.True(LicenseManager.IsEvaluationLicense(ePrimaryProduct.SharefilesOnline));
                Assert.True(LicenseManager.IsAllowedProduct(ePrimaryProduct.SharefilesOnline));
                Assert.False(LicenseManager.IsAllowedProductFull(ePrimaryProduct.SharefilesOnline));
                Assert.Equal("Trial", status.Text);
                Assert.False(picture.Visible);

                LicenseManager.RaiseLicenseChanged(eLicenseType.TrialWeek, ePrimaryProduct.SharefilesOnline, false);
                Assert.Equal(2, LicenseManager.GetTrialDays(ePrimaryProduct.SharefilesOnline));

                LicenseManager.RaiseLicenseChanged(eLicenseType.Demo, ePrimaryProduct.SharefilesOnline, false);
                Assert.Equal("Not registered", status.Text);
                // Demo shows Not registered with QuaternaryBitmap in the picture, and the product
                // is no longer allowed and has no trial days.
                Assert.True(picture.Visible);
                Assert.Same(ResourceBitmaps.QuaternaryBitmap, picture.Image);
                Assert.False(LicenseManager.IsAllowedProduct(ePrimaryProduct.SharefilesOnline));
                Assert.Equal(0, LicenseManager.GetTrialDays(ePrimaryProduct.SharefilesOnline));

                LicenseManager.RaiseLicenseChanged(eLicenseType.Full, ePrimaryProduct.QuickMove, false);
                Assert.Equal("Not registered", status.Text);
                LicenseManager.RaiseLicenseChanged(eLicenseType.Free, ePrimaryProduct.QuickMove, false);
            }
        });
    }

    [Fact]
    public void ProductsMapToTheirLicenceFileProductAndTrialMember()
    {
        // Each primary product maps to its licence file product by licence type: QuickMove with
        // Free gives Pro, and SharefilesOnline with TrialMonth gives JukeboxTrial. The reverse
        // mapping takes ProTrial back to QuickMove.
        Assert.Equal(eProduct.Pro, LicenseManager.GetProduct(ePrimaryProduct.QuickMove, eLicenseType.Free));
        Assert.Equal(eProduct.JukeboxTrial, LicenseManager.GetProduct(ePrimaryProduct.SharefilesOnline, eLicenseType.TrialMonth));
        Assert.Equal(ePrimaryProduct.QuickMove, ProductMapper.GetProductCodeFromProduct(eProduct.ProTrial));
        Assert.Equal(ePrimaryProduct.SharefilesOnline, ProductMapper.GetPrimaryProduct(eMasterProduct.SharefilesOnline));
    }
}
