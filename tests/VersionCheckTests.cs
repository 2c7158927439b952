using System.Linq;
using System.Windows.Forms;
using FenriVo.Toolbox.Products;
using MeldaRel.External;
using MeldaRel.Unsafe;
using Xunit;

public class VersionCheckTests
{
    [Fact]
    public void ActivationForAVersionIsSentAndRefused()
    {
        Ui.Run(() =>
        {
            Licensing.PointAt(Licensing.Address);
            // The saved email and key reappear in the refusal as Email=jack and LicenseKey=KEY-7.
            new CLLicense(eProduct.Pro).SaveDetailsToFile("jack", "KEY-7", false);
            ProductActivator activator = new ProductActivator(eProduct.Pro);

            ActivateResponse_V3 forVersion = activator.ActivateForVersion(7, "7.1.0.0");
            Assert.Equal(ResponseType.Refused, forVersion.ReponseType);
            // MachineID differs from one machine to the next, so only the start and the end of the
            // message are compared.
            Assert.StartsWith("Refused by the licence server stand-in: /api/Services/ActivateV3 Email=jack, LicenseKey=KEY-7, MachineID=", forVersion.Message);
            Assert.EndsWith("Major=7, ProductDescr=Pro, VersionDetail=7.1.0.0", forVersion.Message);
            // A refusal naming no code pairs gives an empty list.
            Assert.Empty(new ActivateResponse_V3_Helper(forVersion).ReponseList());

            Assert.EndsWith("Major=1, ProductDescr=Pro, VersionDetail=1.0.0.0", activator.ActivateNow().Message);
        });
    }

    [Fact]
    public void RefusedActivationInTheBackgroundRevertsProductToFree()
    {
        Ui.Run(() =>
        {
            Licensing.PointAt(Licensing.Address);
            int answers = Licensing.Server.Answers.Count;
            new ProductActivator(eProduct.Jukebox).ActivateInBackground();
            Ui.WaitFor(() => Licensing.Server.Answers.Count > answers);
            Assert.DoesNotContain("Email=", Licensing.LastAnswer());

            // Setting Full first means the wait below ends only after the refused trial activation
            // turns the product back to Free.
            LicenseManager.RaiseLicenseChanged(eLicenseType.Full, ePrimaryProduct.SharefilesOnline, false);
            new ProductActivator(eProduct.JukeboxTrial).ActivateAsync();
            // WaitFor pumps messages every 20 ms for up to 15 seconds, so the asynchronous
            // completion can run on this UI thread.
            Ui.WaitFor(() => LicenseManager.GetLicenseType(ePrimaryProduct.SharefilesOnline) == eLicenseType.Free);
        });
    }

    [Fact]
    public void TrialRequestIsSentAndRefused()
    {
        Ui.Run(() =>
        {
            Licensing.PointAt(Licensing.Address);
            TrialResponse_V3 response = new TrialService(eProduct.Jukebox).RequestTrial("kim");
            Assert.False(response.Succeeded);
            Assert.Equal("Refused by the licence server stand-in: /api/Services/RequestTrialV3 Email=kim, ProductDescr=Jukebox", response.Message);
        });
    }

    [Fact]
    public void ResponseListHasTheCodePairsOfTheMessage()
    {
        // The response has only its message set, so the list comes from the text alone.
        System.Func<string, ActivationIssue[]> issues = message =>
            new ActivateResponse_V3_Helper(new ActivateResponse_V3 { Message = message }).ReponseList().ToArray();

        // The text names 40 before 20, yet the pairs come back as 80-20 and then 80-40.
        Assert.Equal(new[] { ActivationIssue.Respond_80_20, ActivationIssue.Respond_80_40 }, issues("Code 80: Code 40 and Code 20"));
        Assert.Equal(new[] { ActivationIssue.Respond_N80_N20, ActivationIssue.Respond_N80_N65 }, issues("Code -80, Code -20, Code -65"));
        // This message names 80 and -20 but yields no issue, so the numbers present do not by
        // themselves decide the result.
        Assert.Empty(issues("Code 80 alone, Code -20 alone"));
    }
}
