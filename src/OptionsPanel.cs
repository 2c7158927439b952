/*
 * Lays out a bordered options panel that holds a tab control with two pages. The constructor first
 * builds the layout, then docks a history control into the first page, adds an advanced options
 * page to the second, and sets both to their default undo mode.
 */
using QuickMove.Common;
using System.Drawing;
using System.Windows.Forms;

internal class OptionsPanel : UCBase
{
    private FileMoveHistoryControl fileMoveHistory;
    private AdvancedOptionsPage advancedOptions;
    private System.ComponentModel.IContainer components;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem toolStripMenuItem3;
    private Panel pnlMain;
    public TabControl tabs;
    public TabPage generalTab;
    public TabPage advancedTab;

    internal OptionsPanel()
    {
        // This must run first, because generalTab and advancedTab stay null until it creates them.
        InitializeComponent();
        fileMoveHistory = new FileMoveHistoryControl();
        fileMoveHistory.Dock = DockStyle.Fill;
        advancedOptions = new AdvancedOptionsPage();
        generalTab.Controls.Add(fileMoveHistory);
        advancedTab.Controls.Add(advancedOptions);
        fileMoveHistory.SetUndoMode(HomeUndoMode.Default);
        advancedOptions.SetUndoMode(AdvancedUndoMode.Default);
    }

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so this null check is what keeps disposal
        // from throwing.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region InitializeComponent

    private void InitializeComponent()
    {
        this.toolStripMenuItem1 = new ToolStripMenuItem();
        this.toolStripMenuItem2 = new ToolStripMenuItem();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolStripMenuItem3 = new ToolStripMenuItem();
        this.pnlMain = new Panel();
        this.tabs = new TabControl();
        this.generalTab = new TabPage();
        this.advancedTab = new TabPage();
        this.pnlMain.SuspendLayout();
        this.tabs.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Name = StringTable.a(37470);
        this.toolStripMenuItem1.Size = new Size(32, 19);
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Name = StringTable.a(37766);
        this.toolStripMenuItem2.Size = new Size(32, 19);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.ForeColor = Color.Gainsboro;
        this.toolStripSeparator1.Name = StringTable.a(37861);
        this.toolStripSeparator1.Size = new Size(100, 6);
        // 
        // toolStripMenuItem3
        // 
        this.toolStripMenuItem3.Name = StringTable.a(36956);
        this.toolStripMenuItem3.Size = new Size(32, 19);
        // 
        // pnlMain
        // 
        this.pnlMain.Controls.Add(this.tabs);
        this.pnlMain.Dock = DockStyle.Fill;
        this.pnlMain.Location = new Point(0, 0);
        this.pnlMain.Name = StringTable.a(37039);
        this.pnlMain.Size = new Size(1439, 984);
        this.pnlMain.TabIndex = 0;
        // 
        // tabs
        // 
        this.tabs.Controls.Add(this.generalTab);
        this.tabs.Controls.Add(this.advancedTab);
        this.tabs.Dock = DockStyle.Fill;
        this.tabs.Location = new Point(0, 0);
        this.tabs.Name = StringTable.a(37115);
        this.tabs.SelectedIndex = 0;
        this.tabs.Size = new Size(1439, 984);
        this.tabs.TabIndex = 0;
        // 
        // generalTab
        // 
        this.generalTab.BackColor = Color.White;
        this.generalTab.Location = new Point(4, 22);
        this.generalTab.Name = StringTable.a(33525);
        this.generalTab.Padding = new Padding(3);
        this.generalTab.Size = new Size(1431, 958);
        this.generalTab.TabIndex = 0;
        this.generalTab.Text = StringTable.a(33571);
        // 
        // advancedTab
        // 
        this.advancedTab.Location = new Point(4, 22);
        this.advancedTab.Name = StringTable.a(33539);
        this.advancedTab.Padding = new Padding(3);
        this.advancedTab.Size = new Size(1840, 958);
        this.advancedTab.TabIndex = 1;
        this.advancedTab.Text = StringTable.a(33643);
        this.advancedTab.UseVisualStyleBackColor = true;
        // 
        // OptionsPanel
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.BorderStyle = BorderStyle.FixedSingle;
        this.Controls.Add(this.pnlMain);
        this.Name = StringTable.a(33600);
        this.Size = new Size(1439, 984);
        this.pnlMain.ResumeLayout(false);
        this.tabs.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
