/*
 * Reads and writes one license record per product: an XML data table in a Settings folder under
 * the common application data directory, inside FenriVo and the product's program data folder.
 * Trial and full variants share a file, and Small, Jukebox and Pro share one file name. The
 * constructor only points the table at its path, so callers must call Load before the getters,
 * which read the first row or return an empty string when there is none. Edit replaces a row by
 * deleting its key and then adding it.
 */
using System;
using System.Data;
using System.Security.AccessControl;
using System.Security.Principal;
using Alphaleonis.Win32.Filesystem;
using FenriVo.CommonClasses;
using MeldaRel.Unsafe;
using FenriVo.Messaging;
using FenriVo.DataFiles;


namespace MeldaRel.External
{
    public sealed class KeyDetail
    {
        private eProduct _MyProduct;

        public XMLDataTable<KeyDetailRow> DataTable = new XMLDataTable<KeyDetailRow>();

        public KeyDetail(eProduct Product)
        {
            this._MyProduct = Product;
            DataTable.Init(DatafileFullPathName());
        }

        private string DatafileFullPathName()
        {
            // X ends with a backslash, and Path.Combine appends the file name, giving the folder
            // followed by a name such as LicDetails.xml.
            string X = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\FenriVo\" + Extensions.ExtensionMethods.ProgramDataFolder(this._MyProduct) + @"\Settings\");
            return Path.Combine(new[] { X, DatafileName() });
        }

        public void DeleteLicenseFile()
        {
            Alphaleonis.Win32.Filesystem.File.Delete(DatafileFullPathName(), true);
        }

        private string DatafileName()
        {
            switch (this._MyProduct)
            {
                case eProduct.Small:
                case eProduct.SmallTrial:
                case eProduct.Jukebox:
                case eProduct.JukeboxTrial:
                case eProduct.Pro:
                case eProduct.ProTrial:
                    return ("LicDetails.xml");

                case eProduct.Registry:
                case eProduct.RegistryTrial:
                    return ("RLicDetails.xml");

                case eProduct.FormDev:
                case eProduct.FormDevTrial:
                    return ("FLicDetails.xml");

                case eProduct.JukeboxAddOn:
                case eProduct.JukeboxAddOnTrial:
                    return ("JukeboxAddOnLicDetails.xml");

                default:
                    StaticMessages.ShortMessages.Error("This should never happen");
                    // A product outside these cases gives a null file name after the error box.
                    return null;
            }
        }

        public string KeySent()
        {
            // Only row 0 is ever read; any further rows are ignored by all three getters.
            if ((this.DataTable.Rows.Count == 0))
            {
                return (string.Empty);
            }

            return (DataTable.Rows[0].KeySent);
        }

        public string LicUserName()
        {
            if ((this.DataTable.Rows.Count == 0))
            {
                return (string.Empty);
            }

            return (DataTable.Rows[0].LicUserName);
        }

        public string MachineID()
        {
            if ((this.DataTable.Rows.Count == 0))
            {
                return (string.Empty);
            }

            return (DataTable.Rows[0].MachineID);
        }

        public void Load()
        {
            // Must run before KeySent, LicUserName or MachineID, which read whatever rows
            // DataTable currently holds.
            DataTable.Load(true);
        }

        public bool RegistrationFileExists()
        {
            return File.Exists(DatafileFullPathName());
        }

        public bool f_NagFolderCreated()
        {
            // Checks only that the Settings folder exists, not the license file itself.
            return Directory.Exists(Path.GetDirectoryName(DatafileFullPathName()));
        }


        private void Add(KeyDetailRow Row, bool SaveToFlatFile, bool Commit)
        {
            DataTable.AddRow(Row, SaveToFlatFile, Commit);
            
        }

        private void Delete(DateTime PK, bool SaveToFlatFile, bool Commit)
        {
            // The table is keyed by the DateTime's string form; ToString uses the current culture,
            // so the key text depends on it.
            DataTable.Delete(PK.ToString(), SaveToFlatFile, Commit);
        }

        public void Edit(KeyDetailRow Row)
        {
            // Only the add passes Commit as true, so the delete and the add take effect together
            // when the add commits.
            Delete(Row.PK, true, false);
            Add(Row, true, true);
        }

    }
}
