/*
 * Keeps a list of rows of one type in memory and persists it as an XML-serialized file, with
 * retrying loads and saves, backups and size-based archiving. XMLDataTable owns the in-memory
 * Rows, and Init must run first to set the file path; Load, Save, AddRow, Delete and Find hand all
 * disk work to an internal DataFile. Rows are encrypted in place just before writing and decrypted
 * straight after, so callers see plaintext. A save writes a .tmp file and then swaps it in. A load
 * retries until a list comes back and, when asked, replaces unparseable XML with the 'Latest'
 * backup.
 */
using Alphaleonis.Win32.Filesystem;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using FenriVo.Toolbox;
using File = Alphaleonis.Win32.Filesystem.File;
using Directory = Alphaleonis.Win32.Filesystem.Directory;
using Path = Alphaleonis.Win32.Filesystem.Path;

namespace FenriVo.DataFiles
{
    public class XMLDataTable<T> where T : IXMLDataRow<T>
    {
        /// <summary>
        /// Load replaces this list with a new object, so any reference to the old list kept
        /// elsewhere stops tracking the table.
        /// </summary>
        public List<T> Rows = new List<T>(); //! This list array holds the current rows and must be top level public

        private readonly DataFile<T> dataFile = new DataFile<T>();
        /// <summary>
        /// Zero, as set by the one-argument Init, turns archiving off; any positive value is the
        /// saved size in bytes that triggers an archive.
        /// </summary>
        private int ArchiveOnSizeBytes;
        /// <summary>
        /// Passed to ClearOldArchives after an archive, and only read when archiving is on.
        /// </summary>
        private int ArchiveAgeLimitDays;

        public event MethodInvoker FileArchived;

        public void Init(string OutputPathAndFilename)
        {
            Init(OutputPathAndFilename, 0, 0);
        }

        public void Init(string OutputPathAndFilename, int ArchiveOnSizeBytes, int ArchiveAgeLimitDays)
        {
            // The folder is kept separately because loads and saves create it when it is missing.
            dataFile.OutputPath = Path.GetDirectoryName(OutputPathAndFilename);
            dataFile.OutputPathAndFilename = OutputPathAndFilename;
            this.ArchiveOnSizeBytes = ArchiveOnSizeBytes;
            this.ArchiveAgeLimitDays = ArchiveAgeLimitDays;
        }

        public bool DeleteFile()
        {
            return dataFile.DeleteFile();
        }

        public void Load(bool AutoMakeBackupIfCorrupted = true)
        {
            // With AutoMakeBackupIfCorrupted true, unparseable XML is copied aside and replaced
            // from the Latest backup before the load is retried; with false it yields an empty
            // list.
            Rows = dataFile.Load(AutoMakeBackupIfCorrupted);

            if (Rows == null)
            {
                Rows = new List<T>();
            }
            else
            {
                foreach (T record in Rows)
                {
                    // The loop stops at the first row whose RecordSetUsesEncryption is false, and
                    // rows after it are left as they are.
                    if (!record.RecordSetUsesEncryption()) break;
                    record.Decrypt();
                }
            }
        }

        public void Save()
        {
            // Rows are encrypted in place only for the write and decrypted again afterwards, so
            // Rows stay plaintext between calls.
            foreach (T record in Rows)
            {
                if (!record.RecordSetUsesEncryption()) break;
                record.Encrypt();
            }
            SavedFileInfo savedFileInfo = dataFile.Save(Rows);
            foreach (T record in Rows)
            {
                if (!record.RecordSetUsesEncryption()) break;
                record.Decrypt();
            }

            if (ArchiveOnSizeBytes > 0)
            {
                ArchiveFile(savedFileInfo);
            }
        }

        private void ArchiveFile(SavedFileInfo savedFileInfo)
        {
            // Example: with ArchiveOnSizeBytes 500000 and a save of 500120 bytes, the file is
            // moved to its archive name and Rows reload as empty because the file is gone. Old
            // archives are then cleared and FileArchived fires.
            if (savedFileInfo.SizeBytes >= ArchiveOnSizeBytes)
            {
                string SaveToName = BackupFileNames.ArchiveFileName(dataFile.OutputPathAndFilename, false);
                File.Move(dataFile.OutputPathAndFilename, SaveToName);
                Load(false);
                ClearOldArchives();
                FileArchived?.Invoke();
            };
        }

        private void ClearOldArchives()
        {
            BackupFileNames.ClearOldArchives(dataFile.OutputPath, ArchiveAgeLimitDays, "XML");
        }

        /// <summary>
        /// Makes a backup copy of this file. It automatically titled it appending the dattime stamp after the original. Example:  "C:\ManifestsPath\Invoices.ecm" becomes "C:\ManifestsPath\Invoices-20160704131300.ecm"
        /// </summary>
        /// <remarks>As of V4, this also combines a 'Latest' version, a copy as of the moment of backup</remarks>
        public bool BackupFile()
        {
            try
            {
                if (File.Exists(dataFile.OutputPathAndFilename))
                {
                    string SaveToName = BackupFileNames.BackupFileName(dataFile.OutputPathAndFilename, false);

                    // As of V4: Copy the valid current file to the 'Latest' backup file.
                    string SaveLatestToName = BackupFileNames.LatestBackupFileName(dataFile.OutputPathAndFilename);

                    string OutputPath = Path.GetDirectoryName(SaveToName);
                    if (!Directory.Exists(OutputPath))
                    {
                        Directory.CreateDirectory(OutputPath);
                    }
                    // The Latest copy overwrites its predecessor but the stamped copy does not, so
                    // an existing file of that name makes Copy throw and the method return false.
                    File.Copy(dataFile.OutputPathAndFilename, SaveLatestToName, true);
                    File.Copy(dataFile.OutputPathAndFilename, SaveToName);

                    // Uses a fixed 366 where ClearOldArchives above passes ArchiveAgeLimitDays,
                    // and runs on the folder of the stamped backup.
                    BackupFileNames.ClearOldArchives(OutputPath, 366, "XML");
                }
                // Also true when there is no data file to back up.
                return true;
            }
            catch(Exception ee)
            {
                Bug.Logger.Report("Unable to make backup file.", ee.Message);
                return false;
            }
        }

        public void AddRow(T Row, bool ImmediateSave, bool LoadFirst)
        {
            if (LoadFirst) Load();
            Rows.Add(Row);
            if (ImmediateSave) Save();
        }

        /// <summary>
        /// Match reads the key from this field for each row visited by RemoveAll, Find and
        /// FindIndex, so Delete, Find and FindIndex each set it before searching.
        /// </summary>
        private string PKFieldValue;
        public void Delete(string PKFieldValue, bool ImmediateSave, bool LoadFirst)
        {
            this.PKFieldValue = PKFieldValue;
            if (LoadFirst) Load();
            Rows.RemoveAll(Match);
            if (ImmediateSave) Save();

        }

        private bool Match(T Row)
        {
            return Row.PKMatch(PKFieldValue);
        }

        public T Find(string PKFieldValue, bool LoadFirst)
        {
            this.PKFieldValue = PKFieldValue;
            if (LoadFirst) Load();
            // Gives default(T) when no row matches, just as FindIndex gives -1.
            return Rows.Find(Match);
        }

        public int FindIndex(string PKFieldValue, bool LoadFirst)
        {
            this.PKFieldValue = PKFieldValue;
            if (LoadFirst) Load();
            return Rows.FindIndex(Match);
        }

    }

    internal class DataFile<T> where T : IXMLDataRow<T>
    {

        public string OutputPath;
        public string OutputPathAndFilename;

        /// <summary>
        /// True when the file is absent or removed; a failure is logged and gives false.
        /// </summary>
        internal bool DeleteFile()
        {
            try
            {
                if (File.Exists(OutputPathAndFilename))
                {
                    File.Delete(OutputPathAndFilename);
                }
                return true;
            }
            catch (Exception ee)
            {
                Bug.Logger.Report("Unable to Delete File <" + OutputPathAndFilename + ">", ee.Message);
                return false;
            }
        }

        /// <summary>
        /// Failed means the file was locked and is retried every 50 ms with no limit; only OK or
        /// Aborted ends the loop.
        /// </summary>
        internal SavedFileInfo Save(List<T> Rows)
        {
            SavedFileInfo saveState = Saved(Rows);
            while(saveState.State != SavedFileInfoState.OK)
            {
                Thread.Sleep(50);
                saveState = Saved(Rows);
                if(saveState.State == SavedFileInfoState.Aborted)
                {
                    break;
                }
            }
            return saveState;
        }

        internal SavedFileInfo Saved(List<T> Rows)
        {
            SavedFileInfo saveState = new SavedFileInfo();
            string TempPathAndFilename = OutputPathAndFilename + ".tmp";

            try
            {
                if (!Directory.Exists(OutputPath))
                {
                    Directory.CreateDirectory(OutputPath);
                }
                // The data file is only opened, not emptied, so it keeps its rows until the temp file is complete
                using (FileStream FStr = new FileStream(OutputPathAndFilename, FileMode.OpenOrCreate))
                using (FileStream FStrTemp = new FileStream(TempPathAndFilename, FileMode.Create))
                {
                    // FStr stays open on the real file while the temp file is written, so a file
                    // locked by another process raises IOException here and the save is retried.
                    XmlSerializer XmlS = new XmlSerializer(typeof(List<T>));
                    XmlS.Serialize(FStrTemp, Rows);
                    // The temp file's length is what ArchiveFile later compares with
                    // ArchiveOnSizeBytes.
                    saveState.SizeBytes = FStrTemp.Length;
                }

                // OpenOrCreate above normally leaves the file in place, so the old file is deleted
                // and the temp file renamed over it.
                if (File.Exists(OutputPathAndFilename))
                {
                    File.Delete(OutputPathAndFilename);
                    File.Move(TempPathAndFilename, OutputPathAndFilename);
                }

                saveState.State = SavedFileInfoState.OK;
                return saveState;
            }
            catch(DirectoryNotFoundException dirEx)
            {
                Bug.Logger.Report("Unrecoverable Data File Error.", dirEx.Message);
                saveState.State = SavedFileInfoState.Aborted;
                return saveState;
            }
            catch(IOException)
            {
                // Simply means the destination file is locked at the moment. Might happen if a sync is in progress, or VS has the file
                // Caller should handle this as a 'try again' situation
                saveState.State = SavedFileInfoState.Failed;
                return saveState;
            }
            catch(Exception ee)
            {
                Bug.Logger.Report("Unrecoverable Data File Error.", ee.Message);
                saveState.State = SavedFileInfoState.Aborted;
                return saveState;
            }
        }

        /// <summary>
        /// Loops until LoadTry returns a list, waiting 50 ms after every attempt, the successful
        /// one included; a null from LoadTry means try again.
        /// </summary>
        internal List<T> Load(bool AutoMakeBackupIfCorrupted)
        {
            List<T> Rows;

            do
            {
                Rows = LoadTry(AutoMakeBackupIfCorrupted);
                Thread.Sleep(50);
            } while (Rows == null);


            return Rows;
        }


        private List<T> LoadTry(bool AutoMakeBackupIfCorrupted)
        {
            try
            {
                if (!Directory.Exists(OutputPath))
                {
                    Directory.CreateDirectory(OutputPath);
                }
                if (File.Exists(OutputPathAndFilename))
                {
                    using (FileStream FStr = new FileStream(OutputPathAndFilename, FileMode.Open))
                    {
                        XmlSerializer XmlS = new XmlSerializer(typeof(List<T>));
                        return (List<T>)XmlS.Deserialize(FStr);
                    }
                }
                else
                {
                    return new List<T>();
                }
            }
            catch (UnauthorizedAccessException UnAuthEx)
            {
                // The user chooses between retrying after fixing the rights, which returns null so
                // Load tries again, and closing the application.
                Bug.Logger.Problem("Unable to access [" + OutputPathAndFilename + "]. This looks like a security rights issue. Please check that normal 'Users' (non-administrators) can access this location and file with Read/Write Access. Error is: " + UnAuthEx.Message);
                // Ask them to rectify
                if (((DialogHost<ApplicationWindow>)Bug.Dialogs).YesNo("Try again after correcting?") == DialogResult.No)
                {
                    if (((DialogHost<ApplicationWindow>)Bug.Dialogs).OK("Application will now close.") == DialogResult.OK)
                    {
                        Environment.Exit(0);
                        return null;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (FileLoadException fEx)
            {
                Bug.Logger.Problem("Unable to access file. Application has to close. Please send this error message to FenriVo Support: " + fEx.Message);
                Environment.Exit(0); return null;
            }
            catch (InvalidOperationException invOpEx)
            {
                // XmlSerializer reports unparseable XML with InvalidOperationException.
                if (AutoMakeBackupIfCorrupted)
                {
                    try // to make a backup copy to check later
                    {
                        // The bad file is kept under a corrupt-archive name and the Latest backup
                        // is copied over it. The null returned at the end then makes Load read the
                        // restored file.
                        string SaveToName = BackupFileNames.InvalidCorruptArchiveFileName(OutputPathAndFilename, false);
                        File.Copy(OutputPathAndFilename, SaveToName);
                        RestoreBackupFile();
                    }
                    catch (Exception ee)
                    {
                        Bug.Logger.Report("Unable to make new backup data file: ", ee.Message);
                        Environment.Exit(0);
                        return null;
                    }
                }
                else
                {
                    Bug.Logger.Report("Unable to read data file: ", invOpEx.Message);
                    return new List<T>();
                }
            }
            catch
            {
                // Any other error returns null, which Load treats as try again.
                return null;
            }
            return null;
        }

        /// <summary>
        /// Copies the Latest backup over the data file only when the data file exists; a missing
        /// Latest backup makes Copy throw and gives false.
        /// </summary>
        public bool RestoreBackupFile()
        {
            try
            {
                if (File.Exists(OutputPathAndFilename))
                {
                    //! Copy Latest back into OutputPathAndFilename
                    string Lastest = BackupFileNames.LatestBackupFileName(OutputPathAndFilename);
                    File.Copy(Lastest, OutputPathAndFilename, true);
                }
                return true;
            }
            catch (Exception ee)
            {
                Bug.Logger.Report("Unable to restore backup file.", ee.Message);
                return false;
            }
        }
    }
}
