using System;
using System.Diagnostics;
using System.Windows.Forms;

/// <summary>
/// One file move: the file, the folder it left, the folder it went to, and the rule that moved it.
/// </summary>
internal class FileMoveRow
{
    internal DateTime MoveDateTime;
    internal string Filename;
    internal string SourcePath;
    internal string TargetPath;
    internal string RuleName;
    internal DateTime RulePK;
}

internal static class GridClipboard
{
    /// <summary>
    /// Puts the grid's selected cells on the clipboard in the given mode; nothing when none is
    /// selected.
    /// </summary>
    internal static void CopyCells(DataGridView Grid, DataGridViewClipboardCopyMode Mode)
    {
        Grid.ClipboardCopyMode = Mode;
        DataObject content = Grid.GetClipboardContent();
        if (content != null)
        {
            Clipboard.SetDataObject(content);
        }
    }
}

internal static class FileOpener
{
    internal static void OpenPath(string Path)
    {
        Process.Start(Path);
    }
}
