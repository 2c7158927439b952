using FenriVo.Toolbox.Products;
using QuickMove.Common;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

internal partial class AboutPanel : UCBase
{
    private LicenseNagController _quickMoveLicenseNag;
    private LicenseNagController _sharefilesOnlineLicenseNag;
    private System.ComponentModel.IContainer _components;
    private Panel pnlBackground;
    private Button btnCancel;
    private ToolTip toolTip;
    private Panel pnlHeader;
    private PictureBox pbLogo;
    private Panel pnlHeaderLine;
    private Panel pnlContent;
    private Label lblFirstnameLastName;
    private LinkLabel lnkSetup;
    private LinkLabel lnkRunAuto;
    private LinkLabel lblWeblinkVersion;
    private Label pbRunAuto;
    private Label lblSetupInfo;
    private Label lblSetupVersion;
    private Label lblSetupTitle;
    private PictureBox pbRunSetup;
    private PictureBox pbRunAutoLarge;
    private Label lblRunAutoTitle;
    private Label lblTitle;
    private Panel pnlFooterLine;
    private MenuStrip menuStrip;
    private ToolStripMenuItem privilegeLevelToolStripMenuItem;
    private ToolStripMenuItem cSVFileToolStripMenuItem;
    private ToolStripMenuItem settingsToolStripMenuItem;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem userToolStripMenuItem;
    private ToolStripMenuItem contactToolStripMenuItem;
    private ToolStripMenuItem faqToolStripMenuItem;

    #region Events

    protected override void Dispose(bool disposing)
    {
        if (disposing && (_components != null))
        {
            _components.Dispose();
        }
        if (disposing)
        {
            _quickMoveLicenseNag?.Dispose();
            _sharefilesOnlineLicenseNag?.Dispose();
        }
        base.Dispose(disposing);
    }

    internal void InitializeProducts()
    {
        _quickMoveLicenseNag = new LicenseNagController(true, ePrimaryProduct.QuickMove, pbRunAuto, new[] { pbRunAutoLarge }, this);
        _sharefilesOnlineLicenseNag = new LicenseNagController(true, ePrimaryProduct.SharefilesOnline, lblSetupInfo, new[] { pbRunSetup }, this);

        LoadVersion();
    }

    internal void LoadVersion()
    {
        lblFirstnameLastName.Text = StringTable.a(1823);
    }

    internal string GetUserName()
    {
        return Environment.UserName;
    }

    internal string GetMachineName()
    {
        return Environment.MachineName;
    }

    internal string AssemblyTitle
    {
        get
        {
            // Get all Title attributes on this assembly
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
            // If at least one Title attribute exists
            if (attributes.Length > 0)
            {
                // Select the first one
                System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
                // If it is not an empty string, return it
                if (titleAttribute.Title != "")
                    return titleAttribute.Title;
            }
            // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
            return Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
        }
    }

    internal string AssemblyVersion
    {
        get
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }

    internal string AssemblyDescription
    {
        get
        {
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
        }
    }

    internal string AssemblyProduct
    {
        get
        {
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
        }
    }

    internal string AssemblyCopyright
    {
        get
        {
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }
    }

    internal string AssemblyCompany
    {
        get
        {
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
        }
    }

    private void pbLogo_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(@"http://www.product-portal.example/");
    }

    #region lblWeblinkVersion_LinkClicked

    private void lblWeblinkVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        AppAction.LoadUC_CheckVersion(true);
    }

    #endregion

    #region faqToolStripMenuItem_Click

    private void faqToolStripMenuItem_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(@"http://www.product-portal.example/en/knowledge-support/frequently-asked-questions/");
    }

    #endregion

    #region contactToolStripMenuItem_Click

    private void contactToolStripMenuItem_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(@"http://www.product-portal.example/en/contacts/");
    }

    #endregion

    #region btnUser_Click

    private void btnUser_Click(object sender, EventArgs e)
    {
        using (MeldaRel.External.FormGoPro frm = new MeldaRel.External.FormGoPro(false, FenriVo.Messaging.StaticMessages.GoProFriendlyMsg, LicenseManager.GetProduct(ePrimaryProduct.QuickMove, LicenseManager.GetLicenseType(ePrimaryProduct.QuickMove))))
            frm.ShowDialog();
    }

    #endregion

    #region privilegeLevelToolStripMenuItem_Click

    private void privilegeLevelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(@"https://wiki.vendor.example/pages/viewpage.action?pageId=129618055");
    }

    #endregion

    #region settingsToolStripMenuItem_Click

    private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(@"https://wiki.vendor.example/pages/viewpage.action?pageId=76680206");
    }

    #endregion

    #region cSVFileToolStripMenuItem_Click

    private void cSVFileToolStripMenuItem_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(@"https://wiki.vendor.example/x/iQIuAw");
    }

    #endregion

    #region toolStripMenuItem3_Click

    private void toolStripMenuItem3_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(@"https://wiki.vendor.example/pages/viewpage.action?pageId=129618078");
    }

    #endregion

    #endregion

    #region InitializeComponent

    private void InitializeComponent()
    {
        this._components = new System.ComponentModel.Container();
        this.toolTip = new ToolTip(this._components);
        this.pnlBackground = new Panel();
        this.btnCancel = new Button();
        this.pnlHeaderLine = new Panel();
        this.pnlContent = new Panel();
        this.pnlFooterLine = new Panel();
        this.menuStrip = new MenuStrip();
        this.lblFirstnameLastName = new Label();
        this.lnkSetup = new LinkLabel();
        this.lnkRunAuto = new LinkLabel();
        this.lblWeblinkVersion = new LinkLabel();
        this.pbRunAuto = new Label();
        this.lblSetupInfo = new Label();
        this.lblSetupVersion = new Label();
        this.lblSetupTitle = new Label();
        this.pbRunSetup = new PictureBox();
        this.pbRunAutoLarge = new PictureBox();
        this.lblRunAutoTitle = new Label();
        this.lblTitle = new Label();
        this.privilegeLevelToolStripMenuItem = new ToolStripMenuItem();
        this.cSVFileToolStripMenuItem = new ToolStripMenuItem();
        this.settingsToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem3 = new ToolStripMenuItem();
        this.userToolStripMenuItem = new ToolStripMenuItem();
        this.contactToolStripMenuItem = new ToolStripMenuItem();
        this.faqToolStripMenuItem = new ToolStripMenuItem();
        this.pnlHeader = new Panel();
        this.pbLogo = new PictureBox();
        this.pnlBackground.SuspendLayout();
        this.pnlContent.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbRunSetup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbRunAutoLarge)).BeginInit();
        this.pnlHeader.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
        this.SuspendLayout();
        // 
        // pnlBackground
        // 
        this.pnlBackground.BackColor = Color.Gray;
        this.pnlBackground.BackgroundImageLayout = ImageLayout.Stretch;
        this.pnlBackground.Controls.Add(this.btnCancel);
        this.pnlBackground.Dock = DockStyle.Fill;
        this.pnlBackground.Location = new Point(0, 0);
        this.pnlBackground.Name = StringTable.a(39282);
        this.pnlBackground.Size = new Size(1441, 903);
        this.pnlBackground.TabIndex = 0;
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new Point(151, 394);
        this.btnCancel.Name = StringTable.a(39249);
        this.btnCancel.Size = new Size(75, 20);
        this.btnCancel.TabIndex = 31;
        this.btnCancel.Text = StringTable.a(39343);
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // pnlHeaderLine
        // 
        this.pnlHeaderLine.BackgroundImage = QuickMoveManager.Properties.Resources.n;
        this.pnlHeaderLine.BackgroundImageLayout = ImageLayout.Stretch;
        this.pnlHeaderLine.Dock = DockStyle.Top;
        this.pnlHeaderLine.Location = new Point(0, 80);
        this.pnlHeaderLine.Name = StringTable.a(39335);
        this.pnlHeaderLine.Size = new Size(1441, 5);
        this.pnlHeaderLine.TabIndex = 65;
        // 
        // pnlContent
        // 
        this.pnlContent.BackColor = Color.Transparent;
        this.pnlContent.BackgroundImage = QuickMoveManager.Properties.Resources.l;
        this.pnlContent.BackgroundImageLayout = ImageLayout.Stretch;
        this.pnlContent.Controls.Add(this.pnlFooterLine);
        this.pnlContent.Controls.Add(this.menuStrip);
        this.pnlContent.Controls.Add(this.lblFirstnameLastName);
        this.pnlContent.Controls.Add(this.lnkSetup);
        this.pnlContent.Controls.Add(this.lnkRunAuto);
        this.pnlContent.Controls.Add(this.lblWeblinkVersion);
        this.pnlContent.Controls.Add(this.pbRunAuto);
        this.pnlContent.Controls.Add(this.lblSetupInfo);
        this.pnlContent.Controls.Add(this.lblSetupVersion);
        this.pnlContent.Controls.Add(this.lblSetupTitle);
        this.pnlContent.Controls.Add(this.pbRunSetup);
        this.pnlContent.Controls.Add(this.pbRunAutoLarge);
        this.pnlContent.Controls.Add(this.lblRunAutoTitle);
        this.pnlContent.Controls.Add(this.lblTitle);
        this.pnlContent.Dock = DockStyle.Fill;
        this.pnlContent.Font = new Font(StringTable.a(39356), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.pnlContent.Location = new Point(0, 85);
        this.pnlContent.Name = StringTable.a(39299);
        this.pnlContent.Padding = new Padding(10);
        this.pnlContent.Size = new Size(1441, 818);
        this.pnlContent.TabIndex = 66;
        // 
        // pnlFooterLine
        // 
        this.pnlFooterLine.BackgroundImage = QuickMoveManager.Properties.Resources.n;
        this.pnlFooterLine.BackgroundImageLayout = ImageLayout.Stretch;
        this.pnlFooterLine.Dock = DockStyle.Bottom;
        this.pnlFooterLine.Location = new Point(10, 779);
        this.pnlFooterLine.Name = StringTable.a(39327);
        this.pnlFooterLine.Size = new Size(1421, 5);
        this.pnlFooterLine.TabIndex = 89;
        // 
        // menuStrip
        // 
        this.menuStrip.BackColor = Color.Transparent;
        this.menuStrip.Dock = DockStyle.Bottom;
        this.menuStrip.ImageScalingSize = new Size(24, 24);
        this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.privilegeLevelToolStripMenuItem,
            this.cSVFileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.userToolStripMenuItem,
            this.contactToolStripMenuItem,
            this.faqToolStripMenuItem});
        this.menuStrip.Location = new Point(10, 784);
        this.menuStrip.Name = StringTable.a(39316);
        this.menuStrip.Padding = new Padding(4, 1, 0, 1);
        this.menuStrip.Size = new Size(1421, 24);
        this.menuStrip.TabIndex = 93;
        this.menuStrip.Text = StringTable.a(39397);
        // 
        // lblFirstnameLastName
        // 
        this.lblFirstnameLastName.AutoSize = true;
        this.lblFirstnameLastName.BackColor = Color.Transparent;
        this.lblFirstnameLastName.Location = new Point(318, 43);
        this.lblFirstnameLastName.Name = StringTable.a(39413);
        this.lblFirstnameLastName.Size = new Size(45, 16);
        this.lblFirstnameLastName.TabIndex = 77;
        this.lblFirstnameLastName.Text = StringTable.a(39365);
        // 
        // lnkSetup
        // 
        this.lnkSetup.AutoSize = true;
        this.lnkSetup.BackColor = Color.Transparent;
        this.lnkSetup.LinkColor = Color.Navy;
        this.lnkSetup.Location = new Point(645, 68);
        this.lnkSetup.Name = StringTable.a(40599);
        this.lnkSetup.Size = new Size(37, 16);
        this.lnkSetup.TabIndex = 68;
        this.lnkSetup.TabStop = true;
        this.lnkSetup.Text = StringTable.a(40661);
        this.lnkSetup.TextAlign = ContentAlignment.MiddleRight;
        this.lnkSetup.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkSetup_LinkClicked);
        // 
        // lnkRunAuto
        // 
        this.lnkRunAuto.AutoSize = true;
        this.lnkRunAuto.BackColor = Color.Transparent;
        this.lnkRunAuto.LinkColor = Color.Navy;
        this.lnkRunAuto.Location = new Point(645, 43);
        this.lnkRunAuto.Name = StringTable.a(40813);
        this.lnkRunAuto.Size = new Size(37, 16);
        this.lnkRunAuto.TabIndex = 66;
        this.lnkRunAuto.TabStop = true;
        this.lnkRunAuto.Text = StringTable.a(40661);
        this.lnkRunAuto.TextAlign = ContentAlignment.MiddleRight;
        this.lnkRunAuto.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkRunAuto_LinkClicked);
        // 
        // lblWeblinkVersion
        // 
        this.lblWeblinkVersion.AutoSize = true;
        this.lblWeblinkVersion.BackColor = Color.Transparent;
        this.lblWeblinkVersion.LinkColor = Color.Navy;
        this.lblWeblinkVersion.Location = new Point(500, 43);
        this.lblWeblinkVersion.Name = StringTable.a(40779);
        this.lblWeblinkVersion.Size = new Size(124, 16);
        this.lblWeblinkVersion.TabIndex = 65;
        this.lblWeblinkVersion.TabStop = true;
        this.lblWeblinkVersion.Text = StringTable.a(40864);
        this.lblWeblinkVersion.TextAlign = ContentAlignment.MiddleRight;
        this.lblWeblinkVersion.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblWeblinkVersion_LinkClicked);
        // 
        // pbRunAuto
        // 
        this.pbRunAuto.AutoSize = true;
        this.pbRunAuto.BackColor = Color.Transparent;
        this.pbRunAuto.Cursor = Cursors.Hand;
        this.pbRunAuto.Font = new Font(StringTable.a(39356), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.pbRunAuto.Location = new Point(380, 43);
        this.pbRunAuto.Name = StringTable.a(40942);
        this.pbRunAuto.Size = new Size(114, 16);
        this.pbRunAuto.TabIndex = 58;
        this.pbRunAuto.Text = StringTable.a(40949);
        // 
        // lblSetupInfo
        // 
        this.lblSetupInfo.AutoSize = true;
        this.lblSetupInfo.BackColor = Color.Transparent;
        this.lblSetupInfo.Cursor = Cursors.Hand;
        this.lblSetupInfo.Font = new Font(StringTable.a(39356), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblSetupInfo.Location = new Point(380, 68);
        this.lblSetupInfo.Name = StringTable.a(40917);
        this.lblSetupInfo.Size = new Size(114, 16);
        this.lblSetupInfo.TabIndex = 57;
        this.lblSetupInfo.Text = StringTable.a(40949);
        // 
        // lblSetupVersion
        // 
        this.lblSetupVersion.AutoSize = true;
        this.lblSetupVersion.BackColor = Color.Transparent;
        this.lblSetupVersion.Location = new Point(318, 68);
        this.lblSetupVersion.Name = StringTable.a(39990);
        this.lblSetupVersion.Size = new Size(45, 16);
        this.lblSetupVersion.TabIndex = 44;
        this.lblSetupVersion.Text = StringTable.a(39952);
        // 
        // lblSetupTitle
        // 
        this.lblSetupTitle.AutoSize = true;
        this.lblSetupTitle.BackColor = Color.Transparent;
        this.lblSetupTitle.Location = new Point(71, 68);
        this.lblSetupTitle.Name = StringTable.a(40060);
        this.lblSetupTitle.Size = new Size(115, 16);
        this.lblSetupTitle.TabIndex = 43;
        this.lblSetupTitle.Text = StringTable.a(40004);
        // 
        // pbRunSetup
        // 
        this.pbRunSetup.BackColor = Color.Transparent;
        this.pbRunSetup.Cursor = Cursors.Hand;
        this.pbRunSetup.Image = QuickMoveManager.Properties.Resources.f;
        this.pbRunSetup.Location = new Point(45, 64);
        this.pbRunSetup.Name = StringTable.a(40123);
        this.pbRunSetup.Size = new Size(15, 24);
        this.pbRunSetup.SizeMode = PictureBoxSizeMode.AutoSize;
        this.pbRunSetup.TabIndex = 42;
        this.pbRunSetup.TabStop = false;
        // 
        // pbRunAutoLarge
        // 
        this.pbRunAutoLarge.BackColor = Color.Transparent;
        this.pbRunAutoLarge.Cursor = Cursors.Hand;
        this.pbRunAutoLarge.Image = QuickMoveManager.Properties.Resources.r;
        this.pbRunAutoLarge.Location = new Point(12, 39);
        this.pbRunAutoLarge.Name = StringTable.a(32804);
        this.pbRunAutoLarge.Size = new Size(24, 24);
        this.pbRunAutoLarge.SizeMode = PictureBoxSizeMode.AutoSize;
        this.pbRunAutoLarge.TabIndex = 40;
        this.pbRunAutoLarge.TabStop = false;
        // 
        // lblRunAutoTitle
        // 
        this.lblRunAutoTitle.AutoSize = true;
        this.lblRunAutoTitle.BackColor = Color.Transparent;
        this.lblRunAutoTitle.Font = new Font(StringTable.a(39356), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.lblRunAutoTitle.Location = new Point(42, 43);
        this.lblRunAutoTitle.Name = StringTable.a(32776);
        this.lblRunAutoTitle.Size = new Size(85, 16);
        this.lblRunAutoTitle.TabIndex = 39;
        this.lblRunAutoTitle.Text = StringTable.a(32790);
        // 
        // lblTitle
        // 
        this.lblTitle.AutoSize = true;
        this.lblTitle.BackColor = Color.Transparent;
        this.lblTitle.Font = new Font(StringTable.a(39356), 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.lblTitle.Location = new Point(9, 10);
        this.lblTitle.Name = StringTable.a(32883);
        this.lblTitle.Size = new Size(132, 20);
        this.lblTitle.TabIndex = 38;
        this.lblTitle.Text = StringTable.a(32859);
        // 
        // privilegeLevelToolStripMenuItem
        // 
        this.privilegeLevelToolStripMenuItem.Name = StringTable.a(32933);
        this.privilegeLevelToolStripMenuItem.Size = new Size(93, 22);
        this.privilegeLevelToolStripMenuItem.Text = StringTable.a(32903);
        this.privilegeLevelToolStripMenuItem.Click += new EventHandler(this.privilegeLevelToolStripMenuItem_Click);
        // 
        // cSVFileToolStripMenuItem
        // 
        this.cSVFileToolStripMenuItem.Name = StringTable.a(32917);
        this.cSVFileToolStripMenuItem.Size = new Size(70, 22);
        this.cSVFileToolStripMenuItem.Text = StringTable.a(33023);
        this.cSVFileToolStripMenuItem.Visible = false;
        this.cSVFileToolStripMenuItem.Click += new EventHandler(this.cSVFileToolStripMenuItem_Click);
        // 
        // settingsToolStripMenuItem
        // 
        this.settingsToolStripMenuItem.Name = StringTable.a(32975);
        this.settingsToolStripMenuItem.Size = new Size(54, 22);
        this.settingsToolStripMenuItem.Text = StringTable.a(33024);
        this.settingsToolStripMenuItem.Visible = false;
        this.settingsToolStripMenuItem.Click += new EventHandler(this.settingsToolStripMenuItem_Click);
        // 
        // toolStripMenuItem3
        // 
        this.toolStripMenuItem3.Name = StringTable.a(33122);
        this.toolStripMenuItem3.Size = new Size(38, 22);
        this.toolStripMenuItem3.Text = StringTable.a(33097);
        this.toolStripMenuItem3.Visible = false;
        this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
        // 
        // userToolStripMenuItem
        // 
        this.userToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
        this.userToolStripMenuItem.Name = StringTable.a(33101);
        this.userToolStripMenuItem.Size = new Size(87, 22);
        this.userToolStripMenuItem.Text = StringTable.a(33192);
        this.userToolStripMenuItem.Click += new EventHandler(this.btnUser_Click);
        // 
        // contactToolStripMenuItem
        // 
        this.contactToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
        this.contactToolStripMenuItem.Name = StringTable.a(33273);
        this.contactToolStripMenuItem.Size = new Size(91, 22);
        this.contactToolStripMenuItem.Text = StringTable.a(33223);
        this.contactToolStripMenuItem.Click += new EventHandler(this.contactToolStripMenuItem_Click);
        // 
        // faqToolStripMenuItem
        // 
        this.faqToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
        this.faqToolStripMenuItem.Name = StringTable.a(33237);
        this.faqToolStripMenuItem.Size = new Size(47, 22);
        this.faqToolStripMenuItem.Text = StringTable.a(34363);
        this.faqToolStripMenuItem.Click += new EventHandler(this.faqToolStripMenuItem_Click);
        // 
        // pnlHeader
        // 
        this.pnlHeader.BackColor = Color.Transparent;
        this.pnlHeader.BackgroundImage = QuickMoveManager.Properties.Resources.l;
        this.pnlHeader.BackgroundImageLayout = ImageLayout.Stretch;
        this.pnlHeader.Controls.Add(this.pbLogo);
        this.pnlHeader.Dock = DockStyle.Top;
        this.pnlHeader.Location = new Point(0, 0);
        this.pnlHeader.Name = StringTable.a(34366);
        this.pnlHeader.Size = new Size(1441, 80);
        this.pnlHeader.TabIndex = 31;
        // 
        // pbLogo
        // 
        this.pbLogo.BackColor = Color.Transparent;
        this.pbLogo.Cursor = Cursors.Hand;
        this.pbLogo.Dock = DockStyle.Left;
        this.pbLogo.Image = QuickMoveManager.Properties.Resources.e;
        this.pbLogo.Location = new Point(0, 0);
        this.pbLogo.Name = StringTable.a(34312);
        this.pbLogo.Size = new Size(243, 80);
        this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
        this.pbLogo.TabIndex = 0;
        this.pbLogo.TabStop = false;
        this.pbLogo.Click += new EventHandler(this.pbLogo_Click);
        // 
        // AboutPanel
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.Controls.Add(this.pnlContent);
        this.Controls.Add(this.pnlHeaderLine);
        this.Controls.Add(this.pnlHeader);
        this.Controls.Add(this.pnlBackground);
        this.Margin = new Padding(4, 5, 4, 5);
        this.Name = StringTable.a(34333);
        this.Size = new Size(1441, 903);
        this.pnlBackground.ResumeLayout(false);
        this.pnlContent.ResumeLayout(false);
        this.pnlContent.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbRunSetup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbRunAutoLarge)).EndInit();
        this.pnlHeader.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
