using FenriVo.Toolbox;
using FenriVo.Toolbox.Products;
using System.Windows.Forms;

namespace QuickMove.Common
{
    /// <summary>
    /// Puts a panel into the main window, which shows one panel at a time.
    /// </summary>
    internal static class AppAction
    {
        internal static ApplicationWindow MainWindow;

        internal static void LoadUC(UserControl Panel)
        {
            MainWindow.ShowPanel(Panel);
        }

        /// <summary>
        /// Shows the version and upgrade check screen for QuickMove; with CheckNow it checks at once.
        /// </summary>
        internal static void LoadUC_CheckVersion(bool CheckNow)
        {
            LoadUC(new ActivationControl(new UpdateManager(), ePrimaryProduct.QuickMove, CheckNow ? OpenMode.b : OpenMode.a));
        }
    }

    /// <summary>
    /// The base of the panels that the main window shows.
    /// </summary>
    internal class UCBase : UserControl
    {
    }
}
