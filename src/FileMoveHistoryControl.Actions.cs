using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenriVo.Toolbox;

internal partial class FileMoveHistoryControl
{
    internal FileMoveHistoryControl()
    {
        InitializeComponent();
    }

    private void CopyItem(object sender, EventArgs e)
    {
        CopyBack(dgvFileLog.SelectedRows);
    }

    private void CopyAllItem(object sender, EventArgs e)
    {
        CopyBack(dgvFileLog.Rows);
    }

    /// <summary>
    /// Copies each row's file from its target folder back to its source folder; the moved file
    /// stays where it is.
    /// </summary>
    private void CopyBack(IEnumerable Rows)
    {
        foreach (DataGridViewRow row in Rows)
        {
            PutBack(row.Cells[this.FileNameCol.Name].Value.ToString(), row.Cells[this.TargetPathCol.Name].Value.ToString(),
                    row.Cells[this.SourcePathCol.Name].Value.ToString(), false);
        }
    }

    /// <summary>
    /// Moves the file of each selected row back from its target folder to its source folder, and
    /// logs each move back as a new row: from the old target folder to the old source folder.
    /// </summary>
    private void UndoItem(object sender, EventArgs e)
    {
        List<FileMoveRow> movesBack = new List<FileMoveRow>();
        for (int i = 0; i < dgvFileLog.SelectedRows.Count; i++)
        {
            movesBack.Add(FillData(i));
        }

        foreach (FileMoveRow moveBack in movesBack)
        {
            string folderLeft = moveBack.TargetPath;
            moveBack.TargetPath = moveBack.SourcePath;
            moveBack.SourcePath = folderLeft;
            if (PutBack(moveBack.Filename, moveBack.SourcePath, moveBack.TargetPath, true))
            {
                WriteToGrid(moveBack);
            }
        }
    }

    /// <summary>
    /// Copies the file between the folders, replacing a copy already there; with Move, the file
    /// then leaves FromFolder. A file that cannot be copied is reported to the user.
    /// </summary>
    private bool PutBack(string FileName, string FromFolder, string ToFolder, bool Move)
    {
        try
        {
            string from = Path.Combine(FromFolder, FileName);
            File.Copy(from, Path.Combine(ToFolder, FileName), true);
            if (Move)
            {
                File.Delete(from);
            }
            return true;
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            Bug.Logger.Problem(ex.Message);
            return false;
        }
    }

    private void StartItem(object sender, EventArgs e)
    {
        SetUndoMode(HomeUndoMode.Work);
    }

    private void StopItem(object sender, EventArgs e)
    {
        SetUndoMode(HomeUndoMode.Test);
    }

    private void CancelItem(object sender, EventArgs e)
    {
        this.FileData = null;
        SetUndoMode(HomeUndoMode.Test);
    }

    /// <summary>
    /// Removes the selected rows from the list; their files stay.
    /// </summary>
    private void ClearContentListView()
    {
        foreach (DataGridViewRow row in dgvFileLog.SelectedRows.Cast<DataGridViewRow>().ToList())
        {
            dgvFileLog.Rows.Remove(row);
        }

        if (dgvFileLog.Rows.Count == 0)
        {
            this.AllowFileOperationMenu(false);
        }
    }

    private bool IsNoSelected()
    {
        return dgvFileLog.SelectedRows.Count == 0;
    }
}
