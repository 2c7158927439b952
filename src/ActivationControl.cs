/*
 * A Windows Forms panel that loads a free-license key record for the given product and keeps its
 * user name and sent key for hardware-key checks. The check runs at construction only when the
 * open mode is b; after that it runs on each button click. A check stops early if file validation
 * fails or checker.a(10) returns false. Otherwise it requests activation and, when the response
 * lists Respond_80_20, shows the discount labels, stores the PayPal URL and raises
 * PayPalRequested. Clicking the logo opens that URL only if it is an absolute http or https
 * address.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

internal partial class ActivationControl : UserControl
{
    private readonly UpdateManager updateManager;
    private ProductActivator activator;
    private readonly FenriVo.Toolbox.Products.ePrimaryProduct primaryProduct;
    private readonly MeldaRel.External.KeyDetail context;
    private readonly string licenseKey;
    private readonly string licenseSerial;
    private string payPalUrl;
    private IContainer components;
    private Label LabelInfo;
    private Button ButtonStartCheck;
    private Label LabelStatus;
    private PictureBox PictureBoxPayPalLogo;
    private Label LabelInformation;
    private Label LabelPayPalAutoOpen;
    private Label LabelPayPalLink;
    private LinkLabel LinkLabelLink;

    internal event MethodInvoker Activated;

    internal event MethodInvoker Deactivated;

    internal event MethodInvoker PayPalRequested;

    internal ActivationControl(UpdateManager updaterManager,
      FenriVo.Toolbox.Products.ePrimaryProduct PrimaryProduct,
      OpenMode FormOpenType)
    {
        InitializeComponent();
        this.Dock = DockStyle.Fill;
        this.primaryProduct = PrimaryProduct;
        this.updateManager = updaterManager;
        this.context = new MeldaRel.External.KeyDetail(LicenseManager.GetProduct(PrimaryProduct, FenriVo.Toolbox.Products.eLicenseType.Free));
        // Load is called before LicUserName and KeySent are read, and the two results stay in
        // readonly fields for every later check.
        this.context.Load();
        this.licenseKey = this.context.LicUserName();
        this.licenseSerial = this.context.KeySent();
        // Other open modes leave the panel in its designer state until the button is clicked.
        if (FormOpenType != OpenMode.b)
            return;
        CheckHardwareKey();
    }

    private void CheckHardwareKey()
    {
        // A failed file validation ends the check before any label changes.
        if (!Validator.IsFileValid("BRISATROFormsLockenSieMichProduktmanager", true))
            return;
        LicenseChecker checker = new LicenseChecker();
        this.LabelStatus.Visible = true;
        this.LabelStatus.Text = "Prüfe Hardwareschlüssel...";
        // When this returns false, the status label stays visible with the checking message.
        if (!checker.a(10))
            return;
        // A new activator is built on every check and replaces any earlier one, using the product
        // resolved from the stored key and serial.
        this.activator = new ProductActivator(LicenseManager.GetProductFromKey(this.primaryProduct, this.licenseKey, this.licenseSerial));
        this.LabelStatus.Text = "Prüfe den verfügbaren Rabatt für das Upgrade...";
        MeldaRel.External.ActivateResponse_V3 v3 = this.activator.ActivateForVersion(this.updateManager.cw.ProductVersion.Major, this.updateManager.cw.VersionAsString());
        // The discount view appears only when Respond_80_20 is in the response list. Any other
        // outcome leaves the panel unchanged.
        if (new MeldaRel.External.ActivateResponse_V3_Helper(v3).ReponseList().Contains(MeldaRel.External.ActivationIssue.Respond_80_20))
        {
            this.LabelInfo.Text = "Der Hardwareschlüssel ist noch zu neu. Ein Upgrade ist erst ab fünf Monaten nach Kauf verfügbar.";
            this.ButtonStartCheck.Enabled = false;
            this.ButtonStartCheck.Text = "Upgrade kaufen / verlängern";
            this.LabelPayPalAutoOpen.Visible = true;
            this.LabelPayPalLink.Visible = true;
            this.LabelInformation.Visible = true;
            this.LabelStatus.Visible = true;
            this.LabelStatus.Text = "Der Hardwareschlüssel kann upgegradet werden.";
            // The sentence ends open and continues in the two numbered labels set below; the
            // discount shows in its type's default ToString format.
            this.LabelInformation.Text = string.Concat("Sie erhalten einen Rabatt von ", v3.Discount.ToString(), " auf das Preisupgrade, da Sie bereits ");
            this.LabelPayPalAutoOpen.Text = "1. Vor zwei Jahren Ihren USB-Key gekauft haben";
            this.LabelPayPalLink.Text = "2. Ein Hardwareschlüsselersatz gekauft haben";
            this.PictureBoxPayPalLogo.Visible = true;
            // The URL is kept for the logo click, and an earlier value survives checks that skip
            // this branch.
            this.payPalUrl = v3.PayPalURL;
            // With no subscribers, nothing is raised.
            this.PayPalRequested?.Invoke();
        }
    }

    private void ButtonStartCheck_Click(object sender, EventArgs e)
    {
        CheckHardwareKey();
    }

    private void PictureBoxPayPalLogo_Click(object sender, EventArgs e)
    {
        Uri uri;
        // A null, relative or malformed URL makes the click do nothing, for example before any
        // check has reached the discount branch.
        if (!Uri.TryCreate(this.payPalUrl, UriKind.Absolute, out uri))
            return;
        // Only web schemes are opened, so a file: address is ignored instead of being passed to
        // the shell.
        if (uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp)
            return;
        Process.Start(uri.AbsoluteUri);
    }

    private void LinkLabelLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start(this.LinkLabelLink.Text);
    }

    protected override void Dispose(bool disposing)
    {
        // The components container is disposed only when present, and base disposal runs in every
        // case.
        if (disposing && this.components != null)
            this.components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (ActivationControl));
        this.LabelInfo = new Label();
        this.ButtonStartCheck = new Button();
        this.LabelStatus = new Label();
        this.PictureBoxPayPalLogo = new PictureBox();
        this.LabelInformation = new Label();
        this.LabelPayPalAutoOpen = new Label();
        this.LabelPayPalLink = new Label();
        this.LinkLabelLink = new LinkLabel();
        ((ISupportInitialize) this.PictureBoxPayPalLogo).BeginInit();
        this.SuspendLayout();
        this.LabelInfo.Dock = DockStyle.Top;
        this.LabelInfo.Font = new Font("Microsoft Sans Serif",  14f,  FontStyle.Regular,  GraphicsUnit.Point,  0);
        this.LabelInfo.Location = new Point(10, 10);
        this.LabelInfo.Name = "LabelInfo";
        this.LabelInfo.Size = new Size(582, 48);
        this.LabelInfo.TabIndex = 2;
        this.LabelInfo.Text = "Der Hardwareschlüssel kann nicht geprüft werden.";
        this.ButtonStartCheck.Location = new Point(18, 63);
        this.ButtonStartCheck.Name = "ButtonStartCheck";
        this.ButtonStartCheck.Size = new Size(134, 23);
        this.ButtonStartCheck.TabIndex = 3;
        this.ButtonStartCheck.Text = "Hardwareschlüssel prüfen...";
        this.ButtonStartCheck.UseVisualStyleBackColor = true;
        this.ButtonStartCheck.Click += new EventHandler(this.ButtonStartCheck_Click);
        this.LabelStatus.AutoSize = true;
        this.LabelStatus.Location = new Point(36, 98);
        this.LabelStatus.Name = "LabelStatus";
        this.LabelStatus.Size = new Size(211, 13);
        this.LabelStatus.TabIndex = 4;
        this.LabelStatus.Text = "Der Hardwareschlüssel kann nicht geprüft werden.";
        this.LabelStatus.Visible = false;
        this.PictureBoxPayPalLogo.BackColor = Color.Transparent;
        this.PictureBoxPayPalLogo.Cursor = Cursors.Hand;
        this.PictureBoxPayPalLogo.Image = (Image) componentResourceManager.GetObject("PictureBoxPayPalLogo.Image");
        this.PictureBoxPayPalLogo.Location = new Point(39, 171);
        this.PictureBoxPayPalLogo.Name = "PictureBoxPayPalLogo";
        this.PictureBoxPayPalLogo.Size = new Size(86, 21);
        this.PictureBoxPayPalLogo.SizeMode = PictureBoxSizeMode.AutoSize;
        this.PictureBoxPayPalLogo.TabIndex = 26;
        this.PictureBoxPayPalLogo.TabStop = false;
        this.PictureBoxPayPalLogo.Visible = false;
        this.PictureBoxPayPalLogo.Click += new EventHandler(this.PictureBoxPayPalLogo_Click);
        this.LabelInformation.AutoSize = true;
        this.LabelInformation.Location = new Point(36, 122);
        this.LabelInformation.Name = "LabelInformation";
        this.LabelInformation.Size = new Size(211, 13);
        this.LabelInformation.TabIndex = 30;
        this.LabelInformation.Text = "Der Hardwareschlüssel kann nicht geprüft werden.";
        this.LabelInformation.Visible = false;
        this.LabelPayPalAutoOpen.AutoSize = true;
        this.LabelPayPalAutoOpen.Location = new Point(36, 146);
        this.LabelPayPalAutoOpen.Name = "LabelPayPalAutoOpen";
        this.LabelPayPalAutoOpen.Size = new Size(541, 13);
        this.LabelPayPalAutoOpen.TabIndex = 31;
        this.LabelPayPalAutoOpen.Text = "1. Vor mindestens fünf Monaten Ihren USB-Käselchen gekauft haben";
        this.LabelPayPalAutoOpen.Visible = false;
        this.LabelPayPalLink.AutoSize = true;
        this.LabelPayPalLink.Location = new Point(36, 206);
        this.LabelPayPalLink.Name = "LabelPayPalLink";
        this.LabelPayPalLink.Size = new Size(211, 13);
        this.LabelPayPalLink.TabIndex = 32;
        this.LabelPayPalLink.Text = "Der Hardwareschlüssel kann nicht geprüft werden.";
        this.LabelPayPalLink.Visible = false;
        this.LinkLabelLink.AutoSize = true;
        this.LinkLabelLink.Location = new Point(420, 221);
        this.LinkLabelLink.Name = "LinkLabelLink";
        this.LinkLabelLink.Size = new Size(169, 13);
        this.LinkLabelLink.TabIndex = 34;
        this.LinkLabelLink.TabStop = true;
        this.LinkLabelLink.Text = "http://www.vendor.example/produktmanager";
        this.LinkLabelLink.Visible = false;
        this.LinkLabelLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelLink_LinkClicked);
        this.AutoScaleDimensions = new SizeF(6f,  13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.LinkLabelLink);
        this.Controls.Add(this.LabelPayPalLink);
        this.Controls.Add(this.LabelPayPalAutoOpen);
        this.Controls.Add(this.LabelInformation);
        this.Controls.Add(this.PictureBoxPayPalLogo);
        this.Controls.Add(this.LabelStatus);
        this.Controls.Add(this.ButtonStartCheck);
        this.Controls.Add(this.LabelInfo);
        this.Name = "LockenSieMich";
        this.Padding = new Padding(10);
        this.Size = new Size(602, 244);
        ((ISupportInitialize) this.PictureBoxPayPalLogo).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
