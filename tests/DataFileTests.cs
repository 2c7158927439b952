/*
 * Tests XMLDataTable<KeyDetailRow> and BackupFileNames against real files in a temporary folder.
 * Each test builds a table with TableWithTwoRows or writes the files itself. It then checks the
 * result by reading the folder or by loading a fresh table with Reopen, so each assertion is about
 * what reached the disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FenriVo.DataFiles;
using FenriVo.Toolbox;
using MeldaRel.External;
using Xunit;

public class DataFileTests : IDisposable
{
    /// <summary>
    /// A new GUID per instance gives each test its own folder, so tests never see each other's
    /// files.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "qmm-" + Guid.NewGuid().ToString("N"));
    private readonly string file;

    public DataFileTests()
    {
        file = Path.Combine(folder, "Rows.xml");
    }

    public void Dispose()
    {
        // Recursive, because the tests leave backups, archives and corrupt copies beside Rows.xml.
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    private XMLDataTable<KeyDetailRow> TableWithTwoRows()
    {
        XMLDataTable<KeyDetailRow> table = new XMLDataTable<KeyDetailRow>();
        table.Init(file);
        table.AddRow(new KeyDetailRow { PK = new DateTime(2024, 1, 1), LicUserName = "ann" }, false, false);
        // Only this call passes true, yet the reopened table holds both rows, so this call writes
        // the whole table, ann included.
        table.AddRow(new KeyDetailRow { PK = new DateTime(2024, 2, 2), LicUserName = "bob" }, true, false);
        return table;
    }

    private static XMLDataTable<KeyDetailRow> Reopen(string path)
    {
        XMLDataTable<KeyDetailRow> table = new XMLDataTable<KeyDetailRow>();
        table.Init(path);
        table.Load();
        return table;
    }

    [Fact]
    public void SavedRowsLoadBackAndAreFoundAndDeletedByKey()
    {
        TableWithTwoRows();
        XMLDataTable<KeyDetailRow> table = Reopen(file);

        Assert.Equal(new[] { "ann", "bob" }, table.Rows.Select(r => r.LicUserName));
        // Keys are the DateTime.ToString() text of PK, so the lookup builds the same string from
        // the same date.
        Assert.Equal("bob", table.Find(new DateTime(2024, 2, 2).ToString(), false).LicUserName);
        Assert.Equal(1, table.FindIndex(new DateTime(2024, 2, 2).ToString(), false));
        Assert.Equal(-1, table.FindIndex("no such key", false));

        table.Delete(new DateTime(2024, 1, 1).ToString(), true, false);
        Assert.Equal(new[] { "bob" }, Reopen(file).Rows.Select(r => r.LicUserName));
    }

    [Fact]
    public void SaveOfRowsThatCannotBeWrittenEndsAndKeepsTheSavedFile()
    {
        XMLDataTable<KeyDetailRow> table = TableWithTwoRows();
        // A name cut in the middle of an emoji: XML cannot hold half a character.
        KeyDetailRow cutName = new KeyDetailRow { PK = new DateTime(2024, 3, 3), LicUserName = "\U0001F600".Substring(0, 1) };

        // The save runs on a task with a ten-second limit, so a save that hangs fails the test
        // instead of stalling the run. The file must still hold the earlier save's rows.
        Assert.True(Task.Run(() => table.AddRow(cutName, true, false)).Wait(TimeSpan.FromSeconds(10)), "the save did not end");
        Assert.Contains("<LicUserName>bob</LicUserName>", File.ReadAllText(file));
    }

    [Fact]
    public void CorruptFileIsKeptAsCopyAndLatestBackupRestored()
    {
        Assert.True(TableWithTwoRows().BackupFile());
        // Overwrites the saved table with XML that cannot be parsed, after BackupFile has reported
        // success.
        File.WriteAllText(file, "<ArrayOfKeyDetailRow><broken");

        XMLDataTable<KeyDetailRow> table = Reopen(file);

        Assert.Equal(new[] { "ann", "bob" }, table.Rows.Select(r => r.LicUserName));
        string corrupt = Directory.GetFiles(folder, "Rows-Corrupt-*.xml").Single();
        Assert.Contains("<broken", File.ReadAllText(corrupt));
        Assert.True(File.Exists(Path.Combine(folder, "Rows-Latest.xml")));
    }

    [Fact]
    public void SavePastArchiveSizeArchivesFileAndRaisesFileArchived()
    {
        XMLDataTable<KeyDetailRow> table = TableWithTwoRows();
        // Re-initializes with an archive size of 100, which the two saved rows already pass, so
        // the next Save archives the file instead of writing Rows.xml.
        table.Init(file, 100, 30);
        bool archived = false;
        table.FileArchived += () => archived = true;

        table.Save();

        Assert.True(archived);
        Assert.Empty(table.Rows);
        Assert.False(File.Exists(file));
        Assert.Contains("bob", File.ReadAllText(Directory.GetFiles(folder, "Rows-Archive-*.xml").Single()));
    }

    [Fact]
    public void ClearOldArchivesDeletesOnlyOldStampedCopiesOfThatExtension()
    {
        Directory.CreateDirectory(folder);
        string[] kept = { "Rows.xml", "Rows-Latest.xml", "Rows-20990101000000.xml", "Rows-20000101000000.txt" };
        string[] deleted = { "Rows-20000101000000.xml", "Rows-Archive-20000101000000.XML" };
        foreach (string name in kept.Concat(deleted)) File.WriteAllText(Path.Combine(folder, name), "");

        // Of the six files, only the two with the 20000101000000 stamp and an xml extension go,
        // whatever the case of the extension and with or without -Archive. The unstamped file,
        // -Latest, the 20990101000000 stamp and the .txt copy all stay.
        BackupFileNames.ClearOldArchives(folder, 30, "XML");

        Assert.Equal(kept.OrderBy(n => n), Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
    }
}
