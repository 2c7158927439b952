/*
 * Creates the main window first, because both the dialog host set on Bug.Dialogs and
 * LicenseManager.Initialize take it, then runs the Windows Forms message loop on that window.
 */
using FenriVo.Toolbox;
using System;
using System.Windows.Forms;

namespace QuickMoveManager
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            ApplicationWindow window = new ApplicationWindow();
            Bug.Dialogs = new DialogHost<ApplicationWindow>(window);
            LicenseManager.Initialize(window);
            Application.Run(window);
        }
    }
}
