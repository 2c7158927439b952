/*
 * Each test runs on the shared UI thread through Ui.Run and starts the main window with
 * Licensing.StartProgram, which deletes the Pro licence file and waits for the free-edition title.
 * Tests then switch panels by clicking top menu items and inspect the one control the panel holds.
 * Private fields, handlers and nested controls are reached by reflection through Ui.Get, Ui.Call
 * and Ui.Find.
 */
using System.Linq;
using System.Windows.Forms;
using FenriVo.Toolbox;
using MeldaRel.Unsafe;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Single throws if the private panel holds no control or more than one, so each panel switch
    /// must replace the control shown before it.
    /// </summary>
    private static Control Showing(ApplicationWindow window)
    {
        return Ui.Get<Panel>(window, "pnlPanel").Controls.Cast<Control>().Single();
    }

    private static void ShowPanel(ApplicationWindow window, string item)
    {
        // The top-level item is matched by its exact text, and Single throws when no item or two
        // items carry it.
        Ui.Get<MenuStrip>(window, "menuStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
    }

    [Fact]
    public void StartOpensOptionsAndTheCheckShowsFreeStateOnAbout()
    {
        Ui.Run(() =>
        {
            ApplicationWindow window = Licensing.StartProgram();
            ShowPanel(window, "Options");
            Assert.IsType<OptionsPanel>(Showing(window));
            // StartProgram already waited for this title, so here it shows that opening Options
            // left the title unchanged.
            Assert.Equal("QuickMove Manager - Free edition", window.Text);

            ShowPanel(window, "About");
            AboutPanel about = Assert.IsType<AboutPanel>(Showing(window));
            // Find searches nested controls too, and throws unless exactly one control has the
            // name.
            Assert.Equal("Free edition", Ui.Find<Label>(about, "[40942]").Text);
            Assert.Equal("[1823]", Ui.Find<Label>(about, "[39413]").Text);
        });
    }

    [Fact]
    public void AboutMenuUserOpensTheLicenceDialog()
    {
        Ui.Run(() =>
        {
            ApplicationWindow window = Licensing.StartProgram();
            ShowPanel(window, "About");
            MenuStrip menu = Ui.Find<MenuStrip>(Showing(window), "[39316]");
            // Only Available items count, and they are sorted by text, so the order in the menu
            // does not matter.
            Assert.Equal(new[] { "[32903]", "[33192]", "[33223]", "[34363]" }, menu.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).OrderBy(t => t));

            ToolStripItem user = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "[33192]");
            // Every modal window is answered with Cancel as it appears, and the list must hold
            // just this one type name, so a second dialog or none fails.
            Assert.Equal(new[] { "FormGoPro" }, Ui.Dialogs(() => user.PerformClick(), DialogResult.Cancel));
        });
    }

    [Fact]
    public void StatusLinkChecksThatProductOnly()
    {
        Ui.Run(() =>
        {
            ApplicationWindow window = Licensing.StartProgram();
            ShowPanel(window, "About");
            Control about = Showing(window);
            Label setupStatus = Ui.Find<Label>(about, "[40917]");
            // Setting Full first turns the label to Licensed, so the later free text proves that
            // the link click ran a new check.
            LicenseManager.RaiseLicenseChanged(FenriVo.Toolbox.Products.eLicenseType.Full, FenriVo.Toolbox.Products.ePrimaryProduct.SharefilesOnline, false);
            Assert.Equal("Licensed", setupStatus.Text);

            // With the Jukebox licence file deleted, the check that the click starts finds no
            // registration for that product.
            Licensing.NoRegistration(eProduct.Jukebox);
            // The handler is invoked with a null sender and null event arguments.
            Ui.Call(about, "lnkSetup_LinkClicked", null, null);
            Assert.Equal("Free edition", setupStatus.Text);
            Assert.Equal("QuickMove Manager - Free edition", window.Text);
        });
    }

    [Fact]
    public void VersionLinkOpensTheScreenWhichStopsAtTheHardwareKey()
    {
        Ui.Run(() =>
        {
            ApplicationWindow window = Licensing.StartProgram();
            ShowPanel(window, "About");
            Ui.Call(Showing(window), "lblWeblinkVersion_LinkClicked", null, null);

            // The link replaces the about panel's control with the activation screen inside the
            // same panel.
            ActivationControl screen = Assert.IsType<ActivationControl>(Showing(window));
            Label status = Ui.Find<Label>(screen, "LabelStatus");
            Assert.Equal("Prüfe Hardwareschlüssel...", status.Text);
            Assert.True(Ui.Find<Button>(screen, "ButtonStartCheck").Enabled);
        });
    }
}
