using System;
using System.IO;
using System.Windows.Forms;

namespace FenriVo.Toolbox
{
    public static class Bug
    {
        /// <summary>
        /// How the data layer asks the user; the start sets it to a DialogHost of the main window.
        /// </summary>
        public static object Dialogs;

        public static class Logger
        {
            private static readonly string LogFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FenriVo", "Bug.log");

            /// <summary>
            /// Records a fault for support, one line each, in Bug.log beside the program's data.
            /// </summary>
            public static void Report(string Title, string Detail)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                File.AppendAllText(LogFile, DateTime.Now.ToString("s") + " " + Title + " " + Detail + Environment.NewLine);
            }

            /// <summary>
            /// Tells the user of a problem that they may be able to correct.
            /// </summary>
            public static void Problem(string Text)
            {
                MessageBox.Show(Text, "Problem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
