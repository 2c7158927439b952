/*
 * Shows a grid of file moves, newest first, with a toolbar and a context menu whose items are
 * bound to shared actions through actionList, so one action drives both a button and a menu entry.
 * Rows come in through WriteToGrid, which can be called from any thread and enables the file
 * actions; ClearList and an empty LoadFileLog disable them again. LoadFileLog fills the grid by
 * reflection: it reads entries from an arbitrary log object and hands each one to a method on this
 * control chosen by name. FillData and ShowTargetFolder read selected rows back by column name.
 * SetUndoMode switches which toolbar buttons are visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using FenriVo.CommonClasses;
using MeldaRel.External;
using QuickMove.Common;
using Burkovsky.Controls;

internal partial class FileMoveHistoryControl : UCBase
{
    #region private variables

    private bool _readylogging;
    /// <summary>
    /// Row handed in through SetCurrentMove.
    /// </summary>
    FileMoveRow FileData;

    private System.ComponentModel.IContainer components;
    private DataGridView dgvFileLog;
    private ActionListProviderBasic actionList;
    private Burkovsky.Controls.Action liClearContent;
    private ContextMenuStrip cmsLogFile;
    private ToolStripMenuItem lviewClearContent;
    private Burkovsky.Controls.Action liEmpty;
    private Burkovsky.Controls.Action liCopy;
    private Burkovsky.Controls.Action liCopyAll;
    private ToolStripMenuItem lviewCopy;
    private ToolStripMenuItem lviewCopyAll;
    private Burkovsky.Controls.Action liClearList;
    private ToolStripMenuItem lviewEmpty;
    private ToolStripMenuItem lviewClearList;
    private Burkovsky.Controls.Action liOpenFolder;
    private ToolStripMenuItem lviewOpenFolder;
    private Panel pnlToolbar;
    private Burkovsky.Controls.Action liOptions;
    private Burkovsky.Controls.Action liCancel;
    private OpenFileDialog ofdFileLog;
    private Burkovsky.Controls.Action liUndo;
    private SaveFileDialog sfdFileLog;
    private ToolStrip tsFileLog;
    private ToolStripButton hbtnClearContent;
    private ToolStripButton hbtnCopy;
    private ToolStripButton hbtnCopyAll;
    private ToolStripSeparator tsSeparator;
    private ToolStripButton hbtnClearList;
    private ToolStripButton hbtnOptions;
    private ToolStripButton hbtnCancel;
    private ToolStripButton hbtnUndo;
    private ToolStripButton hbtnOpenFolder;
    private Burkovsky.Controls.Action liStart;
    private Burkovsky.Controls.Action liStop;
    private ToolStripButton hbtnStart;
    private ToolStripButton hbtnStop;
    private DataGridViewTextBoxColumn DateCol;
    private DataGridViewTextBoxColumn FileNameCol;
    private DataGridViewTextBoxColumn SourcePathCol;
    private DataGridViewTextBoxColumn TargetPathCol;
    private DataGridViewTextBoxColumn RuleNameCol;
    /// <summary>
    /// Hidden in the grid (Visible is false), but FillData still reads it and converts it with
    /// Convert.ToDateTime.
    /// </summary>
    private DataGridViewTextBoxColumn RulePKCol;
    private ToolStripSeparator lviewSeparator;
    private ToolStripMenuItem lviewClipboard;
    private ToolStripMenuItem lviewClipboardData;
    private ToolStripMenuItem lviewClipboardCommand;
    private ToolStripMenuItem lviewUndo;
    private Burkovsky.Controls.Action liClipboardCommand;
    private Burkovsky.Controls.Action liClipboardData;
    private Burkovsky.Controls.Action liUndoMenu;

    /// <summary>
    /// Matches WriteToGrid's signature so Invoke can run WriteToGrid again on the grid's owning
    /// thread.
    /// </summary>
    private delegate void AddRowDelegate(FileMoveRow FD);

    #endregion
    #region initilize

    /// <summary>
    /// Test shows clear-list, options and start and hides cancel and stop; Work does the reverse.
    /// Any other value leaves visibility unchanged. The undo and file buttons are not touched here.
    /// </summary>
    internal void SetUndoMode(HomeUndoMode UCHomeUndoMode)
    {
        switch (UCHomeUndoMode)
        {
            case HomeUndoMode.Test:
                {
                    hbtnClearList.Visible = true;
                    hbtnOptions.Visible = true;

                    hbtnCancel.Visible = false;

                    hbtnStart.Visible = true;

                    hbtnStop.Visible = false;
                    break;
                }
            case HomeUndoMode.Work:
                {
                    hbtnClearList.Visible = false;
                    hbtnOptions.Visible = false;

                    hbtnCancel.Visible = true;

                    hbtnStart.Visible = false;

                    hbtnStop.Visible = true;
                    break;
                }
        }
    }

    #endregion

    /// <summary>
    /// Only these six actions follow IsEnabled; the clipboard, options, cancel, start and stop
    /// actions keep their own state.
    /// </summary>
    private void AllowFileOperationMenu(bool IsEnabled)
    {
        // Hier können Menüs ausgegraut werden, wenn keine Rows im DGV sind.
        this.liClearContent.Enabled = this.liCopy.Enabled = this.liCopyAll.Enabled = this.liOpenFolder.Enabled = this.liClearList.Enabled = this.liUndo.Enabled = IsEnabled;

        // With no rows the grid gets no context menu at all, so a right-click on an empty log
        // shows nothing.
        this.dgvFileLog.ContextMenuStrip = IsEnabled ? cmsLogFile : null;
    }

    /// <summary>
    /// Invoke blocks the calling thread until the UI thread has inserted the row.
    /// </summary>
    private void WriteToGrid(FileMoveRow fileData)
    {
        // Auf Aufruf aus einem Thred prüfen.
        if(this.dgvFileLog.InvokeRequired)
        {
            // Aufruf auf den Besitzer Thread umleiten. (this.dgvFileLog ist der Besitzer dieser Methode. Dispatcher)
            dgvFileLog.Invoke(new AddRowDelegate(WriteToGrid), new object[] { fileData });
            // Without this return the row would also be inserted from the background thread,
            // adding it twice and touching the grid off its owning thread.
            return;
        }

        // Row values go in column order. FillData and ShowTargetFolder read these cells back by
        // column name, so the order here and the column layout must stay in step.
        this.dgvFileLog.Rows.Insert(0, new Object[]{ fileData.MoveDateTime,
                                                     fileData.Filename,
                                                     fileData.SourcePath,
                                                     fileData.TargetPath,
                                                     fileData.RuleName,
                                                     fileData.RulePK});

        // Menü, Toolbar, ... Aktivieren
        this.AllowFileOperationMenu(true);
    }

    /// <summary>
    /// rowindex indexes SelectedRows, not Rows; for example, 0 is the first selected row, wherever
    /// it sits in the grid. MoveDateTime is stamped with the current time, not taken from the date
    /// cell. A cell whose Value is null makes ToString throw.
    /// </summary>
    private FileMoveRow FillData(int rowindex)
    {
        FileMoveRow row = new FileMoveRow();
        row.MoveDateTime = DateTime.Now;
        row.Filename = this.dgvFileLog.SelectedRows[rowindex].Cells[this.FileNameCol.Name].Value.ToString();
        row.SourcePath = this.dgvFileLog.SelectedRows[rowindex].Cells[this.SourcePathCol.Name].Value.ToString();
        row.TargetPath = this.dgvFileLog.SelectedRows[rowindex].Cells[this.TargetPathCol.Name].Value.ToString();
        row.RuleName = this.dgvFileLog.SelectedRows[rowindex].Cells[this.RuleNameCol.Name].Value.ToString();
        row.RulePK = Convert.ToDateTime(this.dgvFileLog.SelectedRows[rowindex].Cells[this.RulePKCol.Name].Value);

        return row;
    }

    private void ClearContentListViewItem(object sender, EventArgs e)
    {
        this.ClearContentListView();
    }

    internal void SetCurrentMove(FileMoveRow fd)
    {
        this.FileData = fd;
    }

    private void ClearListItem(object sender, EventArgs e)
    {
        this.ClearList();
    }

    /// <summary>
    /// Removes every row and then disables the file actions and the context menu, so the buttons
    /// never point at rows that are gone.
    /// </summary>
    private void ClearList()
    {
        dgvFileLog.Rows.Clear();
        this.AllowFileOperationMenu(false);
    }

    /// <summary>
    /// A right-click on an unselected row replaces the selection with that row, so the menu acts on
    /// it. A right-click inside an existing multi-row selection keeps that selection.
    /// </summary>
    private void SelectCurrentRowOnRightClick(object sender, MouseEventArgs e)
    {
        // Prüfung, ob ein anderer Eintrag als die bisher markierten ausgewählt wurden
        if (e.Button != MouseButtons.Right) return;

        DataGridView _dgv = (DataGridView) sender;

        DataGridView.HitTestInfo hitTest = _dgv.HitTest(e.X, e.Y);
        // The Cell type check matters because HitTest reports row index -1 for headers and empty
        // space.
        if(hitTest.Type == DataGridViewHitTestType.Cell && !dgvFileLog.Rows[hitTest.RowIndex].Selected)
        {
            dgvFileLog.ClearSelection();
            dgvFileLog.Rows[hitTest.RowIndex].Selected = true;
        }
    }

    /// <summary>
    /// Returns early when IsNoSelected reports true. Otherwise it opens the target path of the
    /// first selected row only, even when several rows are selected.
    /// </summary>
    private void ShowTargetFolder(object sender, EventArgs e)
    {
        if (IsNoSelected()) return;

        FileOpener.OpenPath(dgvFileLog.SelectedRows[0].Cells[this.TargetPathCol.Name].Value.ToString());
    }

    /// <summary>
    /// The dialog is modal, and the using block disposes it once it closes.
    /// </summary>
    private void ShowOptions(object sender, EventArgs e)
    {
        using(OptionsForm _dialog = new OptionsForm())
        {
            _dialog.ShowDialog();
        }
    }

    /// <summary>
    /// Clears the grid, calls a method on FileLog with the single argument false, then reads a
    /// member and a member of that member. If the result is null or not an IEnumerable, the loop
    /// throws.
    /// </summary>
    private void LoadFileLog(object FileLog)
    {
        dgvFileLog.Rows.Clear();
        CallByName(FileLog, StringTable.Get(39000), BindingFlags.InvokeMethod, false);

        object entries = CallByName(CallByName(FileLog, StringTable.Get(39079), BindingFlags.GetProperty | BindingFlags.GetField),
                                    StringTable.Get(39072), BindingFlags.GetProperty | BindingFlags.GetField);
        foreach(object row in (IEnumerable) entries)
        {
            // Each entry is passed as the sole argument to a method on this control looked up by
            // name, including non-public ones.
            CallByName(this, StringTable.Get(39089), BindingFlags.InvokeMethod, row);
        }

        // An empty log disables the file actions and the context menu, as ClearList does.
        if(dgvFileLog.Rows.Count > 0)
        {
            // Puts the current cell on the top row. Only the undo action is enabled explicitly
            // here.
            dgvFileLog.CurrentCell = dgvFileLog[0, 0];
            liUndo.Enabled = true;
        }
        else
        {
            this.AllowFileOperationMenu(false);
        }
    }

    /// <summary>
    /// Looks members up on the runtime type of target, so a null target throws at GetType.
    /// Instance, Public and NonPublic are always added, so private members are reachable. Passing
    /// GetProperty together with GetField lets one call read either a property or a field.
    /// </summary>
    private static object CallByName(object target, string memberName, BindingFlags kind, params object[] args)
    {
        return target.GetType().InvokeMember(memberName,
                                             kind | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                                             null, target, args);
    }

    /// <summary>
    /// Copies the grid contents including the header text.
    /// </summary>
    private void BuildClipboardCommand(object sender, EventArgs e)
    {
        GridClipboard.CopyCells(dgvFileLog , DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText);
    }

    /// <summary>
    /// Copies the same cells without the header text.
    /// </summary>
    private void BuildClipboardData(object sender, EventArgs e)
    {
        GridClipboard.CopyCells(dgvFileLog , DataGridViewClipboardCopyMode.EnableWithoutHeaderText);
    }

    /// <summary>
    /// Builds all controls inside SuspendLayout and BeginInit blocks so layout runs once at the
    /// end. SetAction binds each menu item and toolbar button to an action, and most start disabled
    /// until rows exist. The column order here (date, file name, source, target, rule name, rule
    /// key) must match the value order in WriteToGrid. Start and stop are right-aligned, image-only
    /// buttons.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileMoveHistoryControl));
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        this.cmsLogFile = new ContextMenuStrip(this.components);
        this.lviewClearContent = new ToolStripMenuItem();
        this.lviewCopy = new ToolStripMenuItem();
        this.lviewCopyAll = new ToolStripMenuItem();
        this.lviewOpenFolder = new ToolStripMenuItem();
        this.lviewSeparator = new ToolStripSeparator();
        this.lviewClipboard = new ToolStripMenuItem();
        this.lviewClipboardData = new ToolStripMenuItem();
        this.lviewClipboardCommand = new ToolStripMenuItem();
        this.lviewUndo = new ToolStripMenuItem();
        this.actionList = new ActionListProviderBasic(this.components);
        this.liClearContent = new Burkovsky.Controls.Action();
        this.liCopy = new Burkovsky.Controls.Action();
        this.liCopyAll = new Burkovsky.Controls.Action();
        this.liOpenFolder = new Burkovsky.Controls.Action();
        this.liClipboardData = new Burkovsky.Controls.Action();
        this.liClipboardCommand = new Burkovsky.Controls.Action();
        this.liUndoMenu = new Burkovsky.Controls.Action();
        this.liEmpty = new Burkovsky.Controls.Action();
        this.liClearList = new Burkovsky.Controls.Action();
        this.liOptions = new Burkovsky.Controls.Action();
        this.liCancel = new Burkovsky.Controls.Action();
        this.liUndo = new Burkovsky.Controls.Action();
        this.liStart = new Burkovsky.Controls.Action();
        this.liStop = new Burkovsky.Controls.Action();
        this.lviewEmpty = new ToolStripMenuItem();
        this.lviewClearList = new ToolStripMenuItem();
        this.hbtnClearContent = new ToolStripButton();
        this.hbtnCopy = new ToolStripButton();
        this.hbtnCopyAll = new ToolStripButton();
        this.hbtnOpenFolder = new ToolStripButton();
        this.tsSeparator = new ToolStripSeparator();
        this.hbtnClearList = new ToolStripButton();
        this.hbtnOptions = new ToolStripButton();
        this.hbtnCancel = new ToolStripButton();
        this.hbtnUndo = new ToolStripButton();
        this.hbtnStart = new ToolStripButton();
        this.hbtnStop = new ToolStripButton();
        this.ofdFileLog = new OpenFileDialog();
        this.sfdFileLog = new SaveFileDialog();
        this.dgvFileLog = new DataGridView();
        this.DateCol = new DataGridViewTextBoxColumn();
        this.FileNameCol = new DataGridViewTextBoxColumn();
        this.SourcePathCol = new DataGridViewTextBoxColumn();
        this.TargetPathCol = new DataGridViewTextBoxColumn();
        this.RuleNameCol = new DataGridViewTextBoxColumn();
        this.RulePKCol = new DataGridViewTextBoxColumn();
        this.pnlToolbar = new Panel();
        this.tsFileLog = new ToolStrip();
        this.cmsLogFile.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.actionList).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.dgvFileLog).BeginInit();
        this.pnlToolbar.SuspendLayout();
        this.tsFileLog.SuspendLayout();
        this.SuspendLayout();
        // 
        // cmsLogFile
        // 
        this.cmsLogFile.ImageScalingSize = new Size(24, 24);
        this.cmsLogFile.Items.AddRange(new ToolStripItem[] {
            this.lviewClearContent,
            this.lviewCopy,
            this.lviewCopyAll,
            this.lviewOpenFolder,
            this.lviewSeparator,
            this.lviewClipboard});
        this.cmsLogFile.Name = StringTable.Get(39274);
        this.cmsLogFile.Size = new Size(189, 120);
        // 
        // lviewClearContent
        // 
        this.actionList.SetAction(this.lviewClearContent, this.liClearContent);
        this.lviewClearContent.Enabled = false;
        this.lviewClearContent.Name = StringTable.Get(39290);
        this.lviewClearContent.Size = new Size(188, 22);
        this.lviewClearContent.Text = StringTable.Get(39422);
        // 
        // lviewCopy
        // 
        this.actionList.SetAction(this.lviewCopy, this.liCopy);
        this.lviewCopy.Enabled = false;
        this.lviewCopy.Name = StringTable.Get(39389);
        this.lviewCopy.Size = new Size(188, 22);
        this.lviewCopy.Text = StringTable.Get(40485);
        // 
        // lviewCopyAll
        // 
        this.actionList.SetAction(this.lviewCopyAll, this.liCopyAll);
        this.lviewCopyAll.Enabled = false;
        this.lviewCopyAll.Name = StringTable.Get(40456);
        this.lviewCopyAll.Size = new Size(188, 22);
        this.lviewCopyAll.Text = StringTable.Get(40471);
        // 
        // lviewOpenFolder
        // 
        this.actionList.SetAction(this.lviewOpenFolder, this.liOpenFolder);
        this.lviewOpenFolder.Enabled = false;
        this.lviewOpenFolder.Name = StringTable.Get(40541);
        this.lviewOpenFolder.Size = new Size(188, 22);
        this.lviewOpenFolder.Text = StringTable.Get(40744);
        // 
        // lviewSeparator
        // 
        this.actionList.SetAction(this.lviewSeparator, null);
        this.lviewSeparator.Name = StringTable.Get(40765);
        this.lviewSeparator.Size = new Size(185, 6);
        // 
        // lviewClipboard
        // 
        this.actionList.SetAction(this.lviewClipboard, null);
        this.lviewClipboard.DropDownItems.AddRange(new ToolStripItem[] {
            this.lviewClipboardData,
            this.lviewClipboardCommand,
            this.lviewUndo});
        this.lviewClipboard.Name = StringTable.Get(40728);
        this.lviewClipboard.Size = new Size(188, 22);
        this.lviewClipboard.Text = StringTable.Get(36240);
        // 
        // lviewClipboardData
        // 
        this.actionList.SetAction(this.lviewClipboardData, this.liClipboardData);
        this.lviewClipboardData.Name = StringTable.Get(36247);
        this.lviewClipboardData.Size = new Size(202, 22);
        this.lviewClipboardData.Text = StringTable.Get(36344);
        // 
        // lviewClipboardCommand
        // 
        this.actionList.SetAction(this.lviewClipboardCommand, this.liClipboardCommand);
        this.lviewClipboardCommand.Name = StringTable.Get(36341);
        this.lviewClipboardCommand.Size = new Size(202, 22);
        this.lviewClipboardCommand.Text = StringTable.Get(36294);
        // 
        // lviewUndo
        // 
        this.actionList.SetAction(this.lviewUndo, this.liUndoMenu);
        this.lviewUndo.Name = StringTable.Get(45615);
        this.lviewUndo.Size = new Size(202, 22);
        this.lviewUndo.Text = StringTable.Get(45616);
        // 
        // actionList
        // 
        this.actionList.Actions.Add(this.liClearContent);
        this.actionList.Actions.Add(this.liEmpty);
        this.actionList.Actions.Add(this.liCopy);
        this.actionList.Actions.Add(this.liCopyAll);
        this.actionList.Actions.Add(this.liClearList);
        this.actionList.Actions.Add(this.liOpenFolder);
        this.actionList.Actions.Add(this.liOptions);
        this.actionList.Actions.Add(this.liCancel);
        this.actionList.Actions.Add(this.liUndo);
        this.actionList.Actions.Add(this.liStart);
        this.actionList.Actions.Add(this.liStop);
        this.actionList.Actions.Add(this.liClipboardCommand);
        this.actionList.Actions.Add(this.liClipboardData);
        this.actionList.Actions.Add(this.liUndoMenu);
        // 
        // liClearContent
        // 
        this.liClearContent.Enabled = false;
        this.liClearContent.Text = StringTable.Get(39422);
        this.liClearContent.Execute += new EventHandler(this.ClearContentListViewItem);
        // 
        // liCopy
        // 
        this.liCopy.Enabled = false;
        this.liCopy.Text = StringTable.Get(40485);
        this.liCopy.Execute += new EventHandler(this.CopyItem);
        // 
        // liCopyAll
        // 
        this.liCopyAll.Enabled = false;
        this.liCopyAll.Text = StringTable.Get(40471);
        this.liCopyAll.Execute += new EventHandler(this.CopyAllItem);
        // 
        // liOpenFolder
        // 
        this.liOpenFolder.Enabled = false;
        this.liOpenFolder.Text = StringTable.Get(40744);
        this.liOpenFolder.Execute += new EventHandler(this.ShowTargetFolder);
        // 
        // liClipboardData
        // 
        this.liClipboardData.Text = StringTable.Get(36344);
        this.liClipboardData.Execute += new EventHandler(this.BuildClipboardData);
        // 
        // liClipboardCommand
        // 
        this.liClipboardCommand.Text = StringTable.Get(36294);
        this.liClipboardCommand.Execute += new EventHandler(this.BuildClipboardCommand);
        // 
        // liUndoMenu
        // 
        this.liUndoMenu.Text = StringTable.Get(45616);
        this.liUndoMenu.Execute += new EventHandler(this.UndoItem);
        // 
        // liEmpty
        // 
        this.liEmpty.Text = "";
        // 
        // liClearList
        // 
        this.liClearList.Enabled = false;
        this.liClearList.Text = StringTable.Get(45579);
        this.liClearList.Execute += new EventHandler(this.ClearListItem);
        // 
        // liOptions
        // 
        this.liOptions.Text = StringTable.Get(45569);
        this.liOptions.Execute += new EventHandler(this.ShowOptions);
        // 
        // liCancel
        // 
        this.liCancel.Text = StringTable.Get(45584);
        this.liCancel.Execute += new EventHandler(this.CancelItem);
        // 
        // liUndo
        // 
        this.liUndo.Enabled = false;
        this.liUndo.Text = StringTable.Get(45664);
        this.liUndo.Execute += new EventHandler(this.UndoItem);
        // 
        // liStart
        // 
        this.liStart.Text = StringTable.Get(45689);
        this.liStart.Execute += new EventHandler(this.StartItem);
        // 
        // liStop
        // 
        this.liStop.Text = StringTable.Get(45689);
        this.liStop.Execute += new EventHandler(this.StopItem);
        // 
        // lviewEmpty
        // 
        this.actionList.SetAction(this.lviewEmpty, this.liEmpty);
        this.lviewEmpty.Name = StringTable.Get(45692);
        this.lviewEmpty.Size = new Size(152, 22);
        // 
        // lviewClearList
        // 
        this.actionList.SetAction(this.lviewClearList, this.liClearList);
        this.lviewClearList.Enabled = false;
        this.lviewClearList.Name = StringTable.Get(45633);
        this.lviewClearList.Size = new Size(152, 22);
        this.lviewClearList.Text = StringTable.Get(45579);
        // 
        // hbtnClearContent
        // 
        this.actionList.SetAction(this.hbtnClearContent, this.liClearContent);
        this.hbtnClearContent.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.hbtnClearContent.Enabled = false;
        this.hbtnClearContent.Image = (Image)resources.GetObject(StringTable.Get(45650));
        this.hbtnClearContent.ImageTransparentColor = Color.Magenta;
        this.hbtnClearContent.Name = StringTable.Get(45729);
        this.hbtnClearContent.Size = new Size(40, 20);
        this.hbtnClearContent.Text = StringTable.Get(39422);
        // 
        // hbtnCopy
        // 
        this.actionList.SetAction(this.hbtnCopy, this.liCopy);
        this.hbtnCopy.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.hbtnCopy.Enabled = false;
        this.hbtnCopy.Image = (Image)resources.GetObject(StringTable.Get(45734));
        this.hbtnCopy.ImageTransparentColor = Color.Magenta;
        this.hbtnCopy.Name = StringTable.Get(45711);
        this.hbtnCopy.Size = new Size(125, 20);
        this.hbtnCopy.Text = StringTable.Get(40485);
        // 
        // hbtnCopyAll
        // 
        this.actionList.SetAction(this.hbtnCopyAll, this.liCopyAll);
        this.hbtnCopyAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.hbtnCopyAll.Enabled = false;
        this.hbtnCopyAll.Image = (Image)resources.GetObject(StringTable.Get(45726));
        this.hbtnCopyAll.ImageTransparentColor = Color.Magenta;
        this.hbtnCopyAll.Name = StringTable.Get(45793);
        this.hbtnCopyAll.Size = new Size(57, 20);
        this.hbtnCopyAll.Text = StringTable.Get(40471);
        // 
        // hbtnOpenFolder
        // 
        this.actionList.SetAction(this.hbtnOpenFolder, this.liOpenFolder);
        this.hbtnOpenFolder.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.hbtnOpenFolder.Enabled = false;
        this.hbtnOpenFolder.Image = (Image)resources.GetObject(StringTable.Get(45818));
        this.hbtnOpenFolder.ImageTransparentColor = Color.Magenta;
        this.hbtnOpenFolder.Name = StringTable.Get(45765);
        this.hbtnOpenFolder.Size = new Size(110, 20);
        this.hbtnOpenFolder.Text = StringTable.Get(40744);
        // 
        // tsSeparator
        // 
        this.actionList.SetAction(this.tsSeparator, null);
        this.tsSeparator.Name = StringTable.Get(45782);
        this.tsSeparator.Size = new Size(6, 23);
        // 
        // hbtnClearList
        // 
        this.actionList.SetAction(this.hbtnClearList, this.liClearList);
        this.hbtnClearList.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.hbtnClearList.Enabled = false;
        this.hbtnClearList.Image = (Image)resources.GetObject(StringTable.Get(45882));
        this.hbtnClearList.ImageTransparentColor = Color.Magenta;
        this.hbtnClearList.Name = StringTable.Get(45832);
        this.hbtnClearList.Size = new Size(38, 20);
        this.hbtnClearList.Text = StringTable.Get(45579);
        // 
        // hbtnOptions
        // 
        this.actionList.SetAction(this.hbtnOptions, this.liOptions);
        this.hbtnOptions.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.hbtnOptions.Image = (Image)resources.GetObject(StringTable.Get(45824));
        this.hbtnOptions.ImageTransparentColor = Color.Magenta;
        this.hbtnOptions.Name = StringTable.Get(45844);
        this.hbtnOptions.Size = new Size(106, 20);
        this.hbtnOptions.Text = StringTable.Get(45569);
        // 
        // hbtnCancel
        // 
        this.actionList.SetAction(this.hbtnCancel, this.liCancel);
        this.hbtnCancel.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.hbtnCancel.Image = (Image)resources.GetObject(StringTable.Get(45922));
        this.hbtnCancel.ImageTransparentColor = Color.Magenta;
        this.hbtnCancel.Name = StringTable.Get(45896);
        this.hbtnCancel.Size = new Size(100, 20);
        this.hbtnCancel.Text = StringTable.Get(45584);
        // 
        // hbtnUndo
        // 
        this.actionList.SetAction(this.hbtnUndo, this.liUndo);
        this.hbtnUndo.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.hbtnUndo.Enabled = false;
        this.hbtnUndo.Image = (Image)resources.GetObject(StringTable.Get(45912));
        this.hbtnUndo.ImageTransparentColor = Color.Magenta;
        this.hbtnUndo.Name = StringTable.Get(45993);
        this.hbtnUndo.Size = new Size(45, 20);
        this.hbtnUndo.Text = StringTable.Get(45664);
        // 
        // hbtnStart
        // 
        this.actionList.SetAction(this.hbtnStart, this.liStart);
        this.hbtnStart.Alignment = ToolStripItemAlignment.Right;
        this.hbtnStart.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.hbtnStart.Image = (Image)resources.GetObject(StringTable.Get(45984));
        this.hbtnStart.ImageScaling = ToolStripItemImageScaling.None;
        this.hbtnStart.ImageTransparentColor = Color.Magenta;
        this.hbtnStart.Name = StringTable.Get(46003);
        this.hbtnStart.Size = new Size(23, 20);
        this.hbtnStart.Text = StringTable.Get(45689);
        // 
        // hbtnStop
        // 
        this.actionList.SetAction(this.hbtnStop, this.liStop);
        this.hbtnStop.Alignment = ToolStripItemAlignment.Right;
        this.hbtnStop.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.hbtnStop.Image = (Image)resources.GetObject(StringTable.Get(45964));
        this.hbtnStop.ImageScaling = ToolStripItemImageScaling.None;
        this.hbtnStop.ImageTransparentColor = Color.Magenta;
        this.hbtnStop.Name = StringTable.Get(45968);
        this.hbtnStop.Size = new Size(23, 20);
        this.hbtnStop.Text = StringTable.Get(45689);
        // 
        // dgvFileLog
        // 
        this.dgvFileLog.AllowUserToAddRows = false;
        this.dgvFileLog.AllowUserToDeleteRows = false;
        this.dgvFileLog.AllowUserToResizeRows = false;
        this.dgvFileLog.BackgroundColor = Color.DarkGray;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.Font = new Font(StringTable.Get(46062), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle1.ForeColor = Color.Black;
        dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(171, 171, 171);
        dataGridViewCellStyle1.SelectionForeColor = Color.Black;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        this.dgvFileLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dgvFileLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvFileLog.Columns.AddRange(new DataGridViewColumn[] {
            this.DateCol,
            this.FileNameCol,
            this.SourcePathCol,
            this.TargetPathCol,
            this.RuleNameCol,
            this.RulePKCol});
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font(StringTable.Get(46062), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle2.ForeColor = Color.Black;
        dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(153, 180, 209);
        dataGridViewCellStyle2.SelectionForeColor = Color.Black;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        this.dgvFileLog.DefaultCellStyle = dataGridViewCellStyle2;
        this.dgvFileLog.Dock = DockStyle.Fill;
        this.dgvFileLog.Location = new Point(0, 29);
        this.dgvFileLog.Name = StringTable.Get(46069);
        this.dgvFileLog.ReadOnly = true;
        this.dgvFileLog.RowHeadersVisible = false;
        this.dgvFileLog.RowHeadersWidth = 62;
        this.dgvFileLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dgvFileLog.Size = new Size(1441, 865);
        this.dgvFileLog.TabIndex = 5;
        this.dgvFileLog.MouseDown += new MouseEventHandler(this.SelectCurrentRowOnRightClick);
        // 
        // DateCol
        // 
        this.DateCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        this.DateCol.FillWeight = 1F;
        this.DateCol.HeaderText = StringTable.Get(46024);
        this.DateCol.MinimumWidth = 8;
        this.DateCol.Name = StringTable.Get(46031);
        this.DateCol.ReadOnly = true;
        this.DateCol.Width = 55;
        // 
        // FileNameCol
        // 
        this.FileNameCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        this.FileNameCol.FillWeight = 2F;
        this.FileNameCol.HeaderText = StringTable.Get(46043);
        this.FileNameCol.MinimumWidth = 8;
        this.FileNameCol.Name = StringTable.Get(46037);
        this.FileNameCol.ReadOnly = true;
        this.FileNameCol.Width = 79;
        // 
        // SourcePathCol
        // 
        this.SourcePathCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        this.SourcePathCol.FillWeight = 2F;
        this.SourcePathCol.HeaderText = StringTable.Get(45093);
        this.SourcePathCol.MinimumWidth = 8;
        this.SourcePathCol.Name = StringTable.Get(45118);
        this.SourcePathCol.ReadOnly = true;
        this.SourcePathCol.Width = 91;
        // 
        // TargetPathCol
        // 
        this.TargetPathCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        this.TargetPathCol.FillWeight = 2F;
        this.TargetPathCol.HeaderText = StringTable.Get(45066);
        this.TargetPathCol.MinimumWidth = 8;
        this.TargetPathCol.Name = StringTable.Get(45061);
        this.TargetPathCol.ReadOnly = true;
        this.TargetPathCol.Width = 81;
        // 
        // RuleNameCol
        // 
        this.RuleNameCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        this.RuleNameCol.FillWeight = 2F;
        this.RuleNameCol.HeaderText = StringTable.Get(45074);
        this.RuleNameCol.MinimumWidth = 8;
        this.RuleNameCol.Name = StringTable.Get(45164);
        this.RuleNameCol.ReadOnly = true;
        this.RuleNameCol.Width = 85;
        // 
        // RulePKCol
        // 
        this.RulePKCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        this.RulePKCol.FillWeight = 1F;
        this.RulePKCol.HeaderText = StringTable.Get(45180);
        this.RulePKCol.MinimumWidth = 8;
        this.RulePKCol.Name = StringTable.Get(45173);
        this.RulePKCol.ReadOnly = true;
        this.RulePKCol.Visible = false;
        // 
        // pnlToolbar
        // 
        this.pnlToolbar.BorderStyle = BorderStyle.FixedSingle;
        this.pnlToolbar.Controls.Add(this.tsFileLog);
        this.pnlToolbar.Dock = DockStyle.Top;
        this.pnlToolbar.Location = new Point(0, 0);
        this.pnlToolbar.Name = StringTable.Get(45123);
        this.pnlToolbar.Size = new Size(1441, 29);
        this.pnlToolbar.TabIndex = 8;
        // 
        // tsFileLog
        // 
        this.tsFileLog.Dock = DockStyle.Fill;
        this.tsFileLog.GripStyle = ToolStripGripStyle.Hidden;
        this.tsFileLog.ImageScalingSize = new Size(24, 24);
        this.tsFileLog.Items.AddRange(new ToolStripItem[] {
            this.hbtnClearContent,
            this.hbtnCopy,
            this.hbtnCopyAll,
            this.hbtnOpenFolder,
            this.tsSeparator,
            this.hbtnClearList,
            this.hbtnOptions,
            this.hbtnCancel,
            this.hbtnUndo,
            this.hbtnStart,
            this.hbtnStop});
        this.tsFileLog.Location = new Point(0, 0);
        this.tsFileLog.Name = StringTable.Get(45149);
        this.tsFileLog.Padding = new Padding(2, 2, 1, 2);
        this.tsFileLog.RenderMode = ToolStripRenderMode.System;
        this.tsFileLog.ShowItemToolTips = false;
        this.tsFileLog.Size = new Size(1439, 27);
        this.tsFileLog.TabIndex = 7;
        this.tsFileLog.Text = StringTable.Get(45227);
        // 
        // FileMoveHistoryControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.Controls.Add(this.dgvFileLog);
        this.Controls.Add(this.pnlToolbar);
        this.Margin = new Padding(4, 5, 4, 5);
        this.Name = StringTable.Get(45220);
        this.Size = new Size(1441, 894);
        this.cmsLogFile.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.actionList).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.dgvFileLog).EndInit();
        this.pnlToolbar.ResumeLayout(false);
        this.pnlToolbar.PerformLayout();
        this.tsFileLog.ResumeLayout(false);
        this.tsFileLog.PerformLayout();
        this.ResumeLayout(false);
    }
}
