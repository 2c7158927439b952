using System.Xml.Serialization;

/// <summary>
/// Declared in the global namespace, so the enum is referred to by its full namespace path.
/// </summary>
internal class SavedFileInfo
{
    public long SizeBytes;
    /// <summary>
    /// Starts as Unknown, which is also the enum's zero value.
    /// </summary>
    public FenriVo.DataFiles.SavedFileInfoState State = FenriVo.DataFiles.SavedFileInfoState.Unknown;
}

namespace FenriVo.DataFiles
{
   /// <summary>
   /// Unknown must stay first: as value 0 it is what an unset field or default() holds.
   /// </summary>
   public enum SavedFileInfoState { Unknown, Failed, Aborted, OK}

    // =================================================================================================================
    // As a very rudimentary mechanism, we can stream data out to an xml file and read it back, no database bespoke coding needed as XmlSerializer handles comms.
    // The key drawback of xml files is that they are slow for many records, and tedious for complex queries.
    // An alternative depending on the type of data and relationships that need to be stored, some form of array or table list format may be more appropriate.

    //! Inherit this interface when creating a new class to be used with XmlDataTable
    public interface IXMLDataRow<T>
    {
        bool PKMatch(string PK);
        bool RecordSetUsesEncryption();
        void Encrypt();
        void Decrypt();
    }
    // =================================================================================================================
}
