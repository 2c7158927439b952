/*
 * Drives the move history grid on the Options panel through its toolbar and context items, and
 * checks both the grid and the files on disk. HistoryWithTwoMoves sets the scene: new source and
 * target folders, a shown window holding an OptionsPanel, and two logged moves whose files sit in
 * the target folder. Each test then selects rows by file name, clicks items by their field names
 * and asserts what the click did to the folders, rows, clipboard or item state. Every test body
 * runs inside Ui.Run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class FileHistoryTests : IDisposable
{
    private readonly string source = Path.Combine(Path.GetTempPath(), "qmm-src-" + Guid.NewGuid().ToString("N"));
    private readonly string target = Path.Combine(Path.GetTempPath(), "qmm-dst-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        // The folders exist only after HistoryWithTwoMoves has run, and every test here calls it.
        Directory.Delete(source, true);
        Directory.Delete(target, true);
    }

    /// <summary>
    /// The history on the Options panel, with two moves logged: a.txt, then b.txt (shown first).
    /// </summary>
    private FileMoveHistoryControl HistoryWithTwoMoves(out DataGridView grid)
    {
        Directory.CreateDirectory(source);
        Directory.CreateDirectory(target);
        OptionsPanel options = new OptionsPanel();
        Form window = new Form();
        window.Controls.Add(options);
        window.Show();
        // The history is taken as the single FileMoveHistoryControl on the first tab page; Single
        // throws if there is none or more than one.
        FileMoveHistoryControl history = options.tabs.TabPages[0].Controls.OfType<FileMoveHistoryControl>().Single();
        foreach (string name in new[] { "a.txt", "b.txt" })
        {
            // Each file holds its own name, so a later read tells which file came back.
            File.WriteAllText(Path.Combine(target, name), name);
            Ui.Call(history, "WriteToGrid", new FileMoveRow { MoveDateTime = DateTime.Now, Filename = name, SourcePath = source, TargetPath = target, RuleName = "rule", RulePK = new DateTime(2024, 3, 3) });
        }
        grid = Ui.Get<DataGridView>(history, "dgvFileLog");
        grid.ClearSelection();
        return history;
    }

    private static void Click(FileMoveHistoryControl history, string button)
    {
        Ui.Get<ToolStripItem>(history, button).PerformClick();
    }

    private static void Select(DataGridView grid, string fileName)
    {
        grid.ClearSelection();
        // Cells[1] holds the file name; First throws if no row has that name.
        grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == fileName).Selected = true;
    }

    [Fact]
    public void CopyPutsSelectedFileBackAndCopyAllEveryFile()
    {
        Ui.Run(() =>
        {
            FileMoveHistoryControl history = HistoryWithTwoMoves(out DataGridView grid);
            Select(grid, "a.txt");
            Click(history, "hbtnCopy");
            Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(source).Select(Path.GetFileName));
            // The target still holds two files, so the selected file was copied back, not moved.
            Assert.Equal(2, Directory.GetFiles(target).Length);

            // Copy All takes every logged row, not only the selected one.
            Click(history, "hbtnCopyAll");
            Assert.Equal(new[] { "a.txt", "b.txt" }, Directory.GetFiles(source).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(2, Directory.GetFiles(target).Length);
        });
    }

    [Fact]
    public void UndoMovesFileBackAndLogsTheMoveBack()
    {
        Ui.Run(() =>
        {
            FileMoveHistoryControl history = HistoryWithTwoMoves(out DataGridView grid);
            Select(grid, "a.txt");
            Click(history, "hbtnUndo");

            Assert.Equal("a.txt", File.ReadAllText(Path.Combine(source, "a.txt")));
            Assert.False(File.Exists(Path.Combine(target, "a.txt")));
            Assert.Equal(3, grid.Rows.Count);
            DataGridViewRow logged = grid.Rows[0];
            // The newest row is at the top and records the move back: target and source are
            // swapped, and the rule name and rule key are kept from the undone row.
            Assert.Equal(new object[] { "a.txt", target, source, "rule", new DateTime(2024, 3, 3) }, logged.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value));

            Select(grid, "b.txt");
            // With b.txt gone from the target, undo must raise a single dialog and log no row, so
            // the count stays at three.
            File.Delete(Path.Combine(target, "b.txt"));
            Assert.Single(Ui.Dialogs(() => Click(history, "hbtnUndo")));
            Assert.Equal(3, grid.Rows.Count);
        });
    }

    [Fact]
    public void ClearingRowsLeavesFilesAndEmptyListDisablesActions()
    {
        Ui.Run(() =>
        {
            FileMoveHistoryControl history = HistoryWithTwoMoves(out DataGridView grid);
            Assert.True(Ui.Get<ToolStripItem>(history, "hbtnClearList").Enabled);
            Select(grid, "a.txt");
            Click(history, "hbtnClearContent");
            // Clear Content drops only the selected row, and Copy All stays enabled while a row
            // remains.
            Assert.Equal(new[] { "b.txt" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            Assert.True(Ui.Get<ToolStripItem>(history, "hbtnCopyAll").Enabled);

            Click(history, "hbtnClearList");
            Assert.Equal(0, grid.Rows.Count);
            // Clear List empties the grid but deletes no file. With no rows, every listed action
            // is disabled and the grid loses its context menu.
            Assert.Equal(2, Directory.GetFiles(target).Length);
            foreach (string action in new[] { "hbtnClearContent", "hbtnCopy", "hbtnCopyAll", "hbtnOpenFolder", "hbtnClearList", "hbtnUndo", "lviewCopy" })
            {
                Assert.False(Ui.Get<ToolStripItem>(history, action).Enabled, action);
            }
            Assert.Null(grid.ContextMenuStrip);
        });
    }

    [Fact]
    public void ClipboardGetsSelectedRowsWithHeadersOnlyForTheCommand()
    {
        Ui.Run(() =>
        {
            FileMoveHistoryControl history = HistoryWithTwoMoves(out DataGridView grid);
            Select(grid, "a.txt");
            Click(history, "lviewClipboardData");
            // The data copy starts with the selected row's first cell and holds the file name,
            // source and target separated by tabs.
            Assert.StartsWith(grid.Rows.Cast<DataGridViewRow>().Single(r => r.Selected).Cells[0].Value.ToString(), Clipboard.GetText());
            Assert.Contains("a.txt\t" + source + "\t" + target, Clipboard.GetText());

            Click(history, "lviewClipboardCommand");
            // The command copy adds a header row. Its texts come from the stubbed string table,
            // which answers each id in brackets, so ids 46024 and 46043 read as [46024] and
            // [46043].
            Assert.Contains("[46024]\t[46043]", Clipboard.GetText());
            Assert.Contains("a.txt\t" + source, Clipboard.GetText());
        });
    }

    [Fact]
    public void StartStopAndCancelSwitchModesAndOptionsOpensItsDialog()
    {
        Ui.Run(() =>
        {
            FileMoveHistoryControl history = HistoryWithTwoMoves(out DataGridView grid);
            Func<string, bool> shown = name => Ui.Get<ToolStripItem>(history, name).Available;
            history.SetCurrentMove(new FileMoveRow());
            ToolStripItem start = Ui.Get<ToolStripItem>(history, "hbtnStart");
            // The Start item's right edge, mapped into the parent's client coordinates, must fall
            // within the parent's width, so the button is not cut off.
            Assert.InRange(history.Parent.RectangleToClient(start.Owner.RectangleToScreen(start.Bounds)).Right, 0, history.Parent.ClientSize.Width);

            Click(history, "hbtnStart");
            Assert.True(shown("hbtnStop") && shown("hbtnCancel"));
            // While a move runs, only Stop and Cancel are shown; Start, Options and Clear List are
            // hidden.
            Assert.False(shown("hbtnStart") || shown("hbtnOptions") || shown("hbtnClearList"));
            Click(history, "hbtnStop");
            Assert.True(shown("hbtnStart") && shown("hbtnOptions") && shown("hbtnClearList"));
            Assert.False(shown("hbtnStop") || shown("hbtnCancel"));
            // Stop keeps the current move that SetCurrentMove set; Cancel, below, drops it.
            Assert.NotNull(Ui.Get<FileMoveRow>(history, "FileData"));

            Click(history, "hbtnStart");
            Click(history, "hbtnCancel");
            Assert.True(shown("hbtnStart"));
            Assert.Null(Ui.Get<FileMoveRow>(history, "FileData"));

            // Options must open exactly one dialog, OptionsForm; Open Folder only has to run
            // without throwing.
            Assert.Equal(new[] { "OptionsForm" }, Ui.Dialogs(() => Click(history, "hbtnOptions")));
            Click(history, "hbtnOpenFolder");
        });
    }
}
