using System;
using System.Drawing;
using System.Windows.Forms;
using FenriVo.Toolbox.Products;
using QuickMove.Common;

namespace FenriVo.Toolbox
{
    /// <summary>
    /// The main window: a menu that reaches the Options and About panels and, below it, one panel
    /// at a time, put there by AppAction. Both panels are made with the window, so the About
    /// panel's product status hears the start-up licence check that runs once the window is shown.
    /// </summary>
    public class ApplicationWindow : Form
    {
        private readonly MenuStrip menuStrip = new MenuStrip();
        private readonly Panel pnlPanel = new Panel();
        private readonly OptionsPanel optionsPanel = new OptionsPanel();
        private readonly AboutPanel aboutPanel = new AboutPanel();
        private LicenseNagController licenseNag;

        public ApplicationWindow()
        {
            Text = "QuickMove Manager";
            ClientSize = new Size(1024, 700);
            pnlPanel.Dock = DockStyle.Fill;
            menuStrip.Items.Add("Options", null, delegate { AppAction.LoadUC(optionsPanel); });
            menuStrip.Items.Add("About", null, delegate { AppAction.LoadUC(aboutPanel); });
            Controls.Add(pnlPanel);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            Shown += new EventHandler(ApplicationWindow_Shown);
            AppAction.MainWindow = this;
            AppAction.LoadUC(optionsPanel);
        }

        internal void ShowPanel(Control Panel)
        {
            pnlPanel.Controls.Clear();
            Panel.Dock = DockStyle.Fill;
            pnlPanel.Controls.Add(Panel);
        }

        private void ApplicationWindow_Shown(object sender, EventArgs e)
        {
            licenseNag = new LicenseNagController(false, ePrimaryProduct.QuickMove, null, null, this);
            licenseNag.AppTitleChanged += delegate (string AppTitleText) { Text = "QuickMove Manager - " + AppTitleText; };
            licenseNag.ShowLicenseNag(true, this, LicenseNagController.LicenseCheckOrigin.Startup, LicenseNagController.LicenseCheckReason.Unspecified);
        }
    }
}
