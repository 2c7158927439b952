/*
 * Runs a modal license dialog for one product. The constructor stores the product, the message and
 * the expired-trial flag, then sets the captions, trial button and header image for that product.
 * On Load it sets the banner text and reads the saved name and key from the license file into the
 * text boxes. Activate saves the entered details, checks the key with the server and announces the
 * result through LicenseAction before closing with OK. The trial button instead requests a trial
 * key using only the name. Cancel may delete the license file before closing, and the two link
 * images open pages for the product.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenriVo.CommonClasses.Comms;
using FenriVo.Messaging;
using MeldaRel.External.Properties;
using MeldaRel.Unsafe;
using Extensions;
namespace MeldaRel.External
{
    public class FormGoPro : FormBaseDialog
    {
        #region Internal Variables declarations

        /// <summary>
        /// Created in FormLoadAction, not in the constructor, so it is null until the form has
        /// loaded.
        /// </summary>
        private KeyDetail myKeyDetail;
        /// <summary>
        /// When true, FormLoadAction wraps _PassedInMessage in a trial-expired sentence instead of
        /// showing it as is.
        /// </summary>
        private bool _TryingLuckTriggered;
        private string _PassedInMessage;
        /// <summary>
        /// Picks every caption, image, URL and license object for the product in this form.
        /// </summary>
        private eProduct _PassedInProduct;
        /// <summary>
        /// Assigned only inside Activate and kept as a field afterwards.
        /// </summary>
        private Activation _Activate;

        #endregion

        #region Windows Form Designer

        /// <summary>
        /// Leaves the passed-in fields at their defaults and skips PopulateFormFromLoad, so no
        /// product captions are applied.
        /// </summary>
        public FormGoPro()
        {
            InitializeComponent();
            StaticMessages.ShortMessages.Error("DEBUG Remove reference to Extensions");
        }

        /// <summary>
        /// The fields are set before PopulateFormFromLoad reads _PassedInProduct. The welcome-text
        /// check runs last so it can overwrite captions that method set.
        /// </summary>
        public FormGoPro(bool TryingLuck, string Msg, eProduct Product)
        {
            InitializeComponent();
            _TryingLuckTriggered = TryingLuck;
            _PassedInMessage = Msg;
            _PassedInProduct = Product;
            PopulateFormFromLoad();
            // Plain string equality against the product's welcome text; any other message keeps
            // the purchase and trial options visible.
            if (Msg == CLLicense.GoneProWelcomeText(Product))
            {
                // remove certain options
                DisableIndividualLicenses();
            }
        }

        /// <summary>
        /// Switches to an existing-key layout: the email line is blanked, the link image moves 75
        /// pixels right and the trial button is hidden.
        /// </summary>
        private void DisableIndividualLicenses()
        {
            lblCaption2.Text = "You already have a FenriVo license key.";
            lblEmailNow.Text = "";
            lblCheckNow.Text = "Or, if you've recently purchased FenriVo, check to see if the " +
                               "purchased feature(s) appear on the FenriVo 'Proven Clients, " +
                               "Happy Customers' page:";
            SetCancelButtonText(true); // 'Change Key'
            lnkGoPro.Left += 75;
            btTryForFree.Visible = false;
        }

        /// <summary>
        /// Passing false changes nothing, so the button keeps whatever text it already has.
        /// </summary>
        private void SetCancelButtonText(bool changeKey)
        {
            if (changeKey)
            {
                btCancel.Text = "Change Key";
                btCancel.Width = btOK.Width;
            }
        }

        /// <summary>
        /// A product missing from a switch keeps the designer defaults for that part. For example,
        /// KeysTrial gets the keys image but keeps the default caption and a visible trial button.
        /// </summary>
        private void PopulateFormFromLoad()
        {
            lblHeader.Text = _PassedInProduct.PrimaryProduct();
            // The first switch sets the caption and trial button; the SNR products also turn
            // Cancel into 'Change Key'.
            switch (_PassedInProduct)
            {
                case eProduct.Keys:
                    btTryForFree.Visible = false;
                    lblCaption2.Text = "To get " + _PassedInProduct.FriendlyDesc() + " please enter the following details:";
                    break;
                case eProduct.Case:
                case eProduct.CaseTrial:
                case eProduct.OptionC:
                case eProduct.OptionCTrial:
                    lblCaption2.Text = "To get " + _PassedInProduct.FriendlyDesc() + " please enter the following details:";
                    btTryForFree.Text = "Get a Trial";
                    break;
                case eProduct.SNR_Case:
                case eProduct.SNR_CaseTrial:
                case eProduct.SNR_OptionC:
                case eProduct.SNR_OptionCTrial:
                case eProduct.SNR_OptionH:
                case eProduct.SNR_OptionHTrial:
                    lblCaption2.Text = "To get Surround & Replace please enter the following details:";
                    btTryForFree.Text = "Get a Trial";
                    SetCancelButtonText(true);
                    break;
            }
            // The second switch picks the header image, and some products share images across
            // families. For example, SNR_OptionH uses the section swapper image.
            switch (_PassedInProduct)
            {
                case eProduct.Keys:
                case eProduct.KeysTrial:
                    pictureBox2.Image = Resources.Keys_Big;
                    break;
                case eProduct.Case:
                case eProduct.CaseTrial:
                case eProduct.SNR_OptionH:
                case eProduct.SNR_OptionHTrial:
                    pictureBox2.Image = Resources.Section_Swapper_big;
                    break;
                case eProduct.OptionC:
                case eProduct.OptionCTrial:
                case eProduct.SNR_Case:
                case eProduct.SNR_CaseTrial:
                case eProduct.SNR_OptionC:
                case eProduct.SNR_OptionCTrial:
                    pictureBox2.Image = Resources.Surround_Replace_Big;
                    break;
            }
        }

        #endregion

        #region Internal actions

        /// <summary>
        /// Runs on Load, after the constructor, so lblBuy replaces the designer text here.
        /// </summary>
        private void FormLoadAction(object sender, EventArgs e)
        {
            // Both product groups build the same sentence. With a message of "3 days" it reads
            // "Your <primary product> Trial Key has expired (3 days)". An unknown product shows an
            // error, but loading continues.
            if (_TryingLuckTriggered)
                switch (_PassedInProduct)
                {
                    case eProduct.Keys:
                    case eProduct.KeysTrial:
                    case eProduct.Case:
                    case eProduct.CaseTrial:
                    case eProduct.OptionC:
                    case eProduct.OptionCTrial:
                        lblBuy.Text = string.Format(
                            "Your " + _PassedInProduct.PrimaryProduct() + " Trial Key has expired ({0})", _PassedInMessage);
                        break;
                    case eProduct.SNR_Case:
                    case eProduct.SNR_CaseTrial:
                    case eProduct.SNR_OptionC:
                    case eProduct.SNR_OptionCTrial:
                    case eProduct.SNR_OptionH:
                    case eProduct.SNR_OptionHTrial:
                        lblBuy.Text = string.Format(
                            "Your " + _PassedInProduct.PrimaryProduct() + " Trial Key has expired ({0})", _PassedInMessage);
                        break;
                    default:
                        StaticMessages.ShortMessages.Error(Resources.Unknown_product_type_LIC);
                        break;
                }
            else
                lblBuy.Text = _PassedInMessage;
            // load any details from the license file
            myKeyDetail = new KeyDetail(_PassedInProduct);
            // Must run before LicUserName and KeySent are read into the boxes.
            myKeyDetail.Load();
            txtLicName.Text = myKeyDetail.LicUserName();
            txtKeySent.Text = myKeyDetail.KeySent();
            // Retitles the window when the product is in trial state.
            if (CLLicense.GoneTrial(_PassedInProduct))
                Text = Resources.Request_Trial_License_Key;
        }

        /// <summary>
        /// Opens the customer page for the product when the link image is clicked; unlisted
        /// products do nothing.
        /// </summary>
        private void LaunchSCAction(object sender, EventArgs e)
        {
            switch (_PassedInProduct)
            {
                case eProduct.Keys:
                case eProduct.KeysTrial:
                    Process.Start(Resources.URL_Key_Key);
                    break;

                case eProduct.Case:
                case eProduct.CaseTrial:
                    Process.Start(Resources.URL_Section_Case_Key);
                    break;

                case eProduct.OptionC:
                case eProduct.OptionCTrial:
                    Process.Start(Resources.URL_Section_OptionC_Key);
                    break;

                case eProduct.SNR_OptionC:
                case eProduct.SNR_OptionCTrial:
                    Process.Start(Resources.URL_SNR_OptionC_Key);
                    break;

                case eProduct.SNR_Case:
                case eProduct.SNR_CaseTrial:
                    Process.Start(Resources.URL_SNR_Key);
                    break;

                case eProduct.SNR_OptionH:
                case eProduct.SNR_OptionHTrial:
                    Process.Start(Resources.URL_SNR_OptionH_Key);
                    break;
            }
        }

        /// <summary>
        /// Both fields must hold non-blank text.
        /// </summary>
        private bool Validate_DetailsEntered()
        {
            return !string.IsNullOrWhiteSpace(txtLicName.Text) &&
                     !string.IsNullOrWhiteSpace(txtKeySent.Text);
        }

        /// <summary>
        /// True only when both fields are blank, so one filled and one blank field fails both
        /// validators.
        /// </summary>
        private bool Validate_EmptyDetailsEntered()
        {
            return string.IsNullOrWhiteSpace(txtLicName.Text) &&
                     string.IsNullOrWhiteSpace(txtKeySent.Text);
        }

        /// <summary>
        /// Checks the connection first, then saves the entered details with false and activates
        /// against the server. It saves again with true only after the server accepts the key. The
        /// busy indicator is closed on every return path. A failed activation reports to support,
        /// choosing the trial or full report by tryingLuck.
        /// </summary>
        private bool Activate()
        {
            var myNet = new Internet();
            StaticMessages.Busy.Show("Checking Internet Connection Now...", this);
            if (myNet.CheckForInternetConnection())
            {
                StaticMessages.Busy.Close();
                var cl = new CLLicense(_PassedInProduct);
                // Decided before saving; it picks whether the Trial() variant of the product is
                // activated and which support report is sent.
                var tryingLuck = cl.KeyMatchesForTrial(txtKeySent.Text, txtLicName.Text);
                if (cl.SaveDetailsToFile(txtLicName.Text, txtKeySent.Text, false))
                {
                    // Actiate with Fenrivo servers
                    _Activate = new Activation(tryingLuck ? _PassedInProduct.Trial() : _PassedInProduct);
                    StaticMessages.Busy.Show("Activating Now...", this);
                    var activateResponse = _Activate.Activate_Sync();
                    if (activateResponse.IsKeyValid)
                    {
                        StaticMessages.Busy.Close();
                        // Gone-pro is announced true even for a trial key, followed by the trial
                        // change carrying the trial flag.
                        LicenseAction.AnnounceGoProChange(true, _PassedInProduct);
                        LicenseAction.AnnounceTrialChange(tryingLuck, _PassedInProduct, true);
                        // change 'Cancel' to 'Change Key', for people who missed it
                        btCancel.Text = "Change Key";
                        btCancel.Width = btOK.Width;

                        var luck = tryingLuck ? "Trial" : "Full";
                        StaticMessages.ShortMessages.Info_OK("Thank you " + FenriVo.Messaging.Globals.MessageParts.NewLine(1) +
                                                    "FenriVo Full Key Activated ! Product: " + luck +
                                                    _PassedInProduct.FriendlyDesc() + " Key");
                        // The second save, with true, is only reached after the server confirms
                        // the key.
                        cl.SaveDetailsToFile(txtLicName.Text, txtKeySent.Text, true);
                        return true;
                    }

                    // Closed before the support report so the busy indicator is not left open
                    // during it.
                    StaticMessages.Busy.Close();
                    if (tryingLuck)
                        StaticMessages.Messages.EmailTrialLicenseErrorToSupport(txtLicName.Text, txtKeySent.Text,
                            activateResponse.ActivateMessage);
                    else
                        StaticMessages.Messages.EmailLicenseErrorToSupport(txtLicName.Text, txtKeySent.Text,
                            activateResponse.ActivateMessage);
                    return false;
                }
                StaticMessages.Busy.Close();
                return false; // something went wrong with saving license details so do nothing
            }

            StaticMessages.Busy.Close();
            StaticMessages.ShortMessages.Error("Please Check Your Internet Connection");
            return false;
        }

        /// <summary>
        /// OK only closes the dialog when Activate returns true. Any failure announces gone-pro
        /// false, so listeners see the product as not upgraded.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            if (!Validate_DetailsEntered())
                StaticMessages.ShortMessages.Error("Please fill in your details to activate");
            else
                // Then we are okay to activate
            if (Activate())
                DialogResult = DialogResult.OK;
            else
                // error
                LicenseAction.AnnounceGoProChange(false, _PassedInProduct);
        }

        /// <summary>
        /// Only the name is required for a trial request; the key box may be empty.
        /// </summary>
        private void TryForFreeAction(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtLicName.Text))
                StaticMessages.ShortMessages.Error("To be able to get a Trial key you must enter a Client Or Company Name");
            else
            if (RequestTrial())
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// No busy indicator is shown during the connection check, so the offline path has nothing
        /// to close. Service exceptions are caught, shown with their message and turned into false.
        /// </summary>
        private bool RequestTrial()
        {
            var myNet = new Internet();
            if (myNet.CheckForInternetConnection())
            {
                StaticMessages.Busy.Show("Requesting Now...", this);
                try
                {
                    var KeysService = new FenriVoService();
                    KeysService.RequestTrial(txtLicName.Text, _PassedInProduct.TrialString());
                    StaticMessages.Busy.Close();
                    StaticMessages.Messages.Info_OK("You will receive your Unique " + _PassedInProduct.FriendlyDesc() +
                                             " License Key shortly");
                    return true;
                }
                catch (Exception ex)
                {
                    StaticMessages.Busy.Close();
                    StaticMessages.Messages.Error("Something went wrong with your request", ex.Message);
                    return false;
                }
            }

            StaticMessages.ShortMessages.Error("Please Check Your Internet Connection");
            return false;
        }

        /// <summary>
        /// Wired to the help image; it maps each product to a purchase page, and some SNR products
        /// share the Case or SNR page.
        /// </summary>
        private void GoToBuyAction(object sender, EventArgs e)
        {
            switch (_PassedInProduct)
            {
                case eProduct.Keys:
                case eProduct.KeysTrial:
                    Process.Start(Resources.URL_Keys_Buy);
                    break;

                case eProduct.Case:
                case eProduct.CaseTrial:
                case eProduct.SNR_OptionH:
                case eProduct.SNR_OptionHTrial:
                    Process.Start(Resources.URL_Section_Case_Buy);
                    break;

                case eProduct.OptionC:
                case eProduct.OptionCTrial:
                case eProduct.SNR_Case:
                case eProduct.SNR_CaseTrial:
                case eProduct.SNR_OptionC:
                case eProduct.SNR_OptionCTrial:
                    Process.Start(Resources.URL_SNR_Buy);
                    break;
            }
        }

        /// <summary>
        /// Deletes the license file only when both fields are blank and the product is not gone
        /// pro. A delete error is shown, but the dialog still closes with Cancel.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (Validate_EmptyDetailsEntered() && !CLLicense.GonePro(_PassedInProduct)) // only delete if they are not gone pro
                {
                    var kd = new KeyDetail(_PassedInProduct);
                    kd.DeleteLicenseFile();
                }
            }
            catch (Exception ex)
            {
                StaticMessages.Messages.Error("Something went wrong deleting the Fenrivo License key file", ex.Message);
            }
            // Needed because btCancel.DialogResult is None in the designer, so the click does not
            // close the dialog by itself.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Trims on leaving the box so surrounding spaces are not saved or sent; the box also
        /// forces lowercase.
        /// </summary>
        private void OnValidatingClientName(object sender, CancelEventArgs e)
        {
            txtLicName.Text = txtLicName.Text.Trim();
        }

        /// <summary>
        /// Same trimming for the key text.
        /// </summary>
        private void OnValidatingSerialKeySent(object sender, CancelEventArgs e)
        {
            txtKeySent.Text = txtKeySent.Text.Trim();
        }
        #endregion Form actions

        #region Form Designer

        /// <summary>
        /// _Components owns the tooltip, so disposing it releases that too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_Components != null))
                _Components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the Activate, Cancel and trial buttons, the two
        /// link images and the Load handler. btOK, btCancel, panelButtons and panelSpacer are not
        /// declared in this class and are only adjusted here. Each SetChildIndex(..., 0) moves a
        /// control to the front, so later calls end up above earlier ones.
        /// </summary>
        private void InitializeComponent()
        {
            _Components = new Container();
            var resources = new ComponentResourceManager(typeof(FormGoPro));
            lblBuy = new Label();
            lblEmailNow = new Label();
            lblCheckNow = new Label();
            panel1 = new Panel();
            pictureBox2 = new PictureBox();
            btnHelp = new PictureBox();
            lblHeader = new Label();
            pictureBox1 = new PictureBox();
            txtKeySent = new TextBox();
            txtLicName = new TextBox();
            lblCaption2 = new Label();
            lblCaption1 = new Label();
            lblName = new Label();
            lblSerial = new Label();
            toolTip1 = new ToolTip(_Components);
            lnkGoPro = new PictureBox();
            panel2 = new Panel();
            btTryForFree = new Button();
            pnlMain = new Panel();
            panelButtons.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            ((ISupportInitialize)(btnHelp)).BeginInit();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            ((ISupportInitialize)(lnkGoPro)).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // btOK
            // 
            btOK.Location = new Point(378, 5);
            btOK.Text = "Activate";
            btOK.Click += btOK_Click;
            // 
            // btCancel
            // 
            btCancel.DialogResult = DialogResult.None;
            btCancel.Location = new Point(458, 5);
            btCancel.Size = new Size(222, 23);
            btCancel.Text = "Cancel";
            btCancel.Click += btCancel_Click;
            // 
            // panelSpacer
            // 
            panelSpacer.Location = new Point(453, 5);
            panelSpacer.Margin = new Padding(4);
            // 
            // panelButtons
            // 
            panelButtons.BackColor = Color.DarkGray;
            panelButtons.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((0)));
            panelButtons.Location = new Point(0, 323);
            panelButtons.Size = new Size(685, 33);
            // 
            // lblBuy
            // 
            lblBuy.BackColor = Color.Transparent;
            lblBuy.Font = new Font("Arial Narrow", 12F, FontStyle.Regular, GraphicsUnit.Point, ((0)));
            lblBuy.Location = new Point(12, 84);
            lblBuy.Name = "lblBuy";
            lblBuy.Size = new Size(659, 44);
            lblBuy.TabIndex = 1;
            lblBuy.Text = "You need to upgrade FenriVo with your payment key, or, purchase a license key by clicking the link below to open the 'Buy it now!' page.";
            lblBuy.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblEmailNow
            // 
            lblEmailNow.AutoSize = true;
            lblEmailNow.BackColor = Color.Transparent;
            lblEmailNow.Location = new Point(47, 173);
            lblEmailNow.Name = "lblEmailNow";
            lblEmailNow.Size = new Size(198, 16);
            lblEmailNow.TabIndex = 2;
            lblEmailNow.Text = "Or email serialkey@vendor.example";
            // 
            // lblCheckNow
            // 
            lblCheckNow.AutoSize = true;
            lblCheckNow.BackColor = Color.Transparent;
            lblCheckNow.Location = new Point(47, 204);
            lblCheckNow.Name = "lblCheckNow";
            lblCheckNow.Size = new Size(592, 16);
            lblCheckNow.TabIndex = 4;
            lblCheckNow.Text = "Or, if you've recently purchased a full key, check to see if the feature(s) you have purchased appear on the FenriVo 'Proven Clients, Happy Customers' page:";
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            panel1.BackgroundImage = Properties.Resources.Tartan;
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.Controls.Add(pictureBox2);
            panel1.Controls.Add(btnHelp);
            panel1.Controls.Add(lblHeader);
            panel1.Controls.Add(pictureBox1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(685, 70);
            panel1.TabIndex = 24;
            // 
            // pictureBox2
            // 
            pictureBox2.Anchor = AnchorStyles.Top;
            pictureBox2.BackColor = Color.Transparent;
            pictureBox2.Image = Properties.Resources.Keys_Big;
            pictureBox2.Location = new Point(236, 12);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(65, 50);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 23;
            pictureBox2.TabStop = false;
            // 
            // btnHelp
            // 
            btnHelp.BackColor = Color.Transparent;
            btnHelp.Cursor = Cursors.Hand;
            btnHelp.Image = Properties.Resources.Icon_Help;
            btnHelp.Location = new Point(648, 3);
            btnHelp.Name = "btnHelp";
            btnHelp.Padding = new Padding(5);
            btnHelp.Size = new Size(34, 34);
            btnHelp.SizeMode = PictureBoxSizeMode.AutoSize;
            btnHelp.TabIndex = 57;
            btnHelp.TabStop = false;
            toolTip1.SetToolTip(btnHelp, "Request FenriVo Trial Key Now!");
            btnHelp.Click += GoToBuyAction;
            // 
            // lblHeader
            // 
            lblHeader.Anchor = AnchorStyles.Top;
            lblHeader.AutoSize = true;
            lblHeader.BackColor = Color.Transparent;
            lblHeader.Font = new Font("Arial Narrow", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((0)));
            lblHeader.Location = new Point(307, 25);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new Size(139, 24);
            lblHeader.TabIndex = 24;
            lblHeader.Text = "FenriVo Keys";
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.Dock = DockStyle.Left;
            pictureBox1.Image = Properties.Resources.logo;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(230, 70);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 22;
            pictureBox1.TabStop = false;
            // 
            // txtKeySent
            // 
            txtKeySent.Location = new Point(154, 264);
            txtKeySent.Name = "txtKeySent";
            txtKeySent.Size = new Size(383, 22);
            txtKeySent.TabIndex = 28;
            txtKeySent.Validating += OnValidatingSerialKeySent;
            // 
            // txtLicName
            // 
            txtLicName.CharacterCasing = CharacterCasing.Lower;
            txtLicName.Dock = DockStyle.Fill;
            txtLicName.Location = new Point(0, 0);
            txtLicName.Name = "txtLicName";
            txtLicName.Size = new Size(249, 22);
            txtLicName.TabIndex = 26;
            txtLicName.Validating += OnValidatingClientName;
            // 
            // lblCaption2
            // 
            lblCaption2.BackColor = Color.Transparent;
            lblCaption2.Font = new Font("Arial Narrow", 12F, FontStyle.Regular, GraphicsUnit.Point, ((0)));
            lblCaption2.Location = new Point(12, 139);
            lblCaption2.Name = "lblCaption2";
            lblCaption2.Size = new Size(659, 24);
            lblCaption2.TabIndex = 30;
            lblCaption2.Text = "Enter details to activate FenriVo for";
            // 
            // lblCaption1
            // 
            lblCaption1.AutoSize = true;
            lblCaption1.BackColor = Color.Transparent;
            lblCaption1.Location = new Point(106, 267);
            lblCaption1.Name = "lblCaption1";
            lblCaption1.Size = new Size(31, 16);
            lblCaption1.TabIndex = 34;
            lblCaption1.Text = "& use";
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.BackColor = Color.Transparent;
            lblName.Location = new Point(106, 239);
            lblName.Name = "lblName";
            lblName.Size = new Size(42, 16);
            lblName.TabIndex = 33;
            lblName.Text = "Name:";
            // 
            // lblSerial
            // 
            lblSerial.AutoSize = true;
            lblSerial.BackColor = Color.Transparent;
            lblSerial.Font = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((0)));
            lblSerial.Location = new Point(231, 289);
            lblSerial.Name = "lblSerial";
            lblSerial.Size = new Size(306, 15);
            lblSerial.TabIndex = 35;
            lblSerial.Text = "(New 'Trial' users: see trial# in FenriVo English Language tab)";
            // 
            // lnkGoPro
            // 
            lnkGoPro.BackColor = Color.Transparent;
            lnkGoPro.Cursor = Cursors.Hand;
            lnkGoPro.Image = ((Image)(resources.GetObject("lblbluff.Image")));
            lnkGoPro.Location = new Point(251, 171);
            lnkGoPro.Name = "lnkGoPro";
            lnkGoPro.Size = new Size(86, 21);
            lnkGoPro.SizeMode = PictureBoxSizeMode.AutoSize;
            lnkGoPro.TabIndex = 25;
            lnkGoPro.TabStop = false;
            toolTip1.SetToolTip(lnkGoPro, "Check Proven Clients, Happy Customers");
            lnkGoPro.Click += LaunchSCAction;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Transparent;
            panel2.Controls.Add(txtLicName);
            panel2.Controls.Add(btTryForFree);
            panel2.Location = new Point(154, 236);
            panel2.Name = "panel2";
            panel2.Size = new Size(383, 22);
            panel2.TabIndex = 36;
            // 
            // btTryForFree
            // 
            btTryForFree.BackColor = Color.Transparent;
            btTryForFree.Dock = DockStyle.Right;
            btTryForFree.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((0)));
            btTryForFree.Location = new Point(249, 0);
            btTryForFree.Name = "btTryForFree";
            btTryForFree.Size = new Size(134, 22);
            btTryForFree.TabIndex = 27;
            btTryForFree.Text = "Get a Trial";
            btTryForFree.UseVisualStyleBackColor = false;
            btTryForFree.Click += TryForFreeAction;
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.Transparent;
            pnlMain.BackgroundImage = Properties.Resources.Tartan;
            pnlMain.BackgroundImageLayout = ImageLayout.Stretch;
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 70);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(685, 286);
            pnlMain.TabIndex = 37;
            // 
            // FormGoPro
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            BackColor = Color.Gray;
            BackgroundImage = Properties.Resources.Tartan;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(685, 356);
            Controls.Add(panel2);
            Controls.Add(lblSerial);
            Controls.Add(lblCaption1);
            Controls.Add(lblName);
            Controls.Add(lblCaption2);
            Controls.Add(txtKeySent);
            Controls.Add(lnkGoPro);
            Controls.Add(lblCheckNow);
            Controls.Add(lblEmailNow);
            Controls.Add(lblBuy);
            Controls.Add(pnlMain);
            Controls.Add(panel1);
            Font = new Font("Arial Narrow", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((0)));
            Name = "FormGoPro";
            ShowInTaskbar = true;
            Text = "";
            Load += FormLoadAction;
            Controls.SetChildIndex(panel1, 0);
            Controls.SetChildIndex(pnlMain, 0);
            Controls.SetChildIndex(lblBuy, 0);
            Controls.SetChildIndex(lblEmailNow, 0);
            Controls.SetChildIndex(lblCheckNow, 0);
            Controls.SetChildIndex(lnkGoPro, 0);
            Controls.SetChildIndex(txtKeySent, 0);
            Controls.SetChildIndex(panelButtons, 0);
            Controls.SetChildIndex(lblCaption2, 0);
            Controls.SetChildIndex(lblName, 0);
            Controls.SetChildIndex(lblCaption1, 0);
            Controls.SetChildIndex(lblSerial, 0);
            Controls.SetChildIndex(panel2, 0);
            panelButtons.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            ((ISupportInitialize)(btnHelp)).EndInit();
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ((ISupportInitialize)(lnkGoPro)).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Form Designer

        #region Variables declarations

        /// <summary>
        /// Container for non-visual components; the tooltip is created inside it.
        /// </summary>
        private IContainer _Components;
        public PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label lblHeader;
        private PictureBox btnHelp;
        /// <summary>
        /// Its designer casing is lowercase, so names are always entered in lowercase.
        /// </summary>
        private TextBox txtLicName;
        private TextBox txtKeySent;
        private Label lblBuy;
        private Label lblCaption2;
        private Label lblCaption1;
        private Label lblName;
        private Label lblSerial;
        private Label lblEmailNow;
        private Label lblCheckNow;
        /// <summary>
        /// Picture box used as a clickable link to the customer page.
        /// </summary>
        private PictureBox lnkGoPro;
        private ToolTip toolTip1;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Hidden for Keys and in the existing-key layout.
        /// </summary>
        private Button btTryForFree;
        private Panel pnlMain;
        #endregion Variables declarations
    }
}
