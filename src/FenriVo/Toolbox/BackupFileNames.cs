using System;
using System.Globalization;
using System.IO;

namespace FenriVo.Toolbox
{
    /// <summary>
    /// Names of the copies kept of a data file. A backup, an archive and a corrupt copy each get the
    /// time stamp appended: "C:\ManifestsPath\Invoices.ecm" becomes
    /// "C:\ManifestsPath\Invoices-20160704131300.ecm", "Invoices-Archive-20160704131300.ecm" and
    /// "Invoices-Corrupt-20160704131300.ecm". The latest backup has one fixed name,
    /// "Invoices-Latest.ecm". With InBackupFolder the stamped copy goes to a Backup folder beside
    /// the file.
    /// </summary>
    public static class BackupFileNames
    {
        private const string StampFormat = "yyyyMMddHHmmss";

        public static string BackupFileName(string FileName, bool InBackupFolder)
        {
            return StampedName(FileName, "", InBackupFolder);
        }

        public static string ArchiveFileName(string FileName, bool InBackupFolder)
        {
            return StampedName(FileName, "-Archive", InBackupFolder);
        }

        public static string InvalidCorruptArchiveFileName(string FileName, bool InBackupFolder)
        {
            return StampedName(FileName, "-Corrupt", InBackupFolder);
        }

        public static string LatestBackupFileName(string FileName)
        {
            return Path.Combine(Path.GetDirectoryName(FileName), Path.GetFileNameWithoutExtension(FileName) + "-Latest" + Path.GetExtension(FileName));
        }

        /// <summary>
        /// Deletes the stamped copies with this extension in the folder whose stamp is older than
        /// the given days. The data file and the latest backup carry no stamp and always stay.
        /// </summary>
        public static void ClearOldArchives(string Folder, int Days, string Extension)
        {
            DateTime limit = DateTime.Now.AddDays(-Days);
            foreach (string file in Directory.GetFiles(Folder))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                int dash = name.LastIndexOf('-');
                DateTime stamp;
                if (dash > 0 && string.Equals(Path.GetExtension(file), "." + Extension, StringComparison.OrdinalIgnoreCase)
                    && DateTime.TryParseExact(name.Substring(dash + 1), StampFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out stamp)
                    && stamp < limit)
                {
                    File.Delete(file);
                }
            }
        }

        private static string StampedName(string FileName, string Kind, bool InBackupFolder)
        {
            string folder = Path.GetDirectoryName(FileName);
            if (InBackupFolder)
            {
                folder = Path.Combine(folder, "Backup");
            }
            return Path.Combine(folder, Path.GetFileNameWithoutExtension(FileName) + Kind + "-" + DateTime.Now.ToString(StampFormat) + Path.GetExtension(FileName));
        }
    }
}
