/*
 * Runs a step-by-step dialog that shows one page at a time from an array of WizardPage controls
 * hosted in a single panel. OnLoad docks every page into the page panel hidden, then shows the
 * first one. Each navigation button forwards to the current page's matching method and acts only
 * when that method returns true, either moving the shared current index or closing the form with a
 * DialogResult. The shown page decides whether the header strip or the watermark appears, and its
 * button flags decide which buttons are enabled, visible and default. While a page is shown the
 * form listens to its RequiredButtonsChanged event, and HidePage stops listening before the index
 * moves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GarmeRia
{
    public class Wizard : Form
    {
        #region Private Members

        /// <summary>
        /// One delegate instance, added to the shown page's RequiredButtonsChanged in ShowPage and
        /// removed from it in HidePage.
        /// </summary>
        private RequiredButtonsChangeHandler m_RequiredButtonsChangeHandler;
        private System.Windows.Forms.Panel m_panelHeader;
        private System.Windows.Forms.Panel m_panelButtons;
        private System.Windows.Forms.Label m_labelButtonsEdge;
        private System.Windows.Forms.Button m_btnBack;
        private System.Windows.Forms.Button m_btnNext;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.PictureBox m_pictureBoxWatermark;
        private System.Windows.Forms.PictureBox m_pictureBoxHeader;
        private System.Windows.Forms.Label m_labelHeaderTitle;
        private System.Windows.Forms.Label m_labelHeaderDescription;
        private System.Windows.Forms.Label m_labelHeaderEdge;
        private System.Windows.Forms.Button m_btnFinish;
        private System.Windows.Forms.Panel m_panelPage;

        #endregion

        #region Protected Members

        private System.Windows.Forms.Button m_btnClose;
        protected WizardPage[] m_WizPages = null;
        protected Image m_imgWatermark = null;
        protected Image m_imgHeader = null;
        /// <summary>
        /// Index into m_WizPages of the shown page; it only changes by one step in OnBack and
        /// OnNext.
        /// </summary>
        private int m_nCurrentPageIndex = 0;

        #endregion

        #region Component Construction

        private System.ComponentModel.Container components = null;

        public Wizard() : base()
        {
            InitializeComponent();

            // Captions are set after InitializeComponent, which would otherwise overwrite them
            // with the resource text.
            m_btnBack.Text   = StringTable.GetString(Str.BTN_WIZARD_BACK);
            m_btnNext.Text   = StringTable.GetString(Str.BTN_WIZARD_NEXT);
            m_btnFinish.Text = StringTable.GetString(Str.BTN_WIZARD_FINISH);
            m_btnCancel.Text = StringTable.GetString(Str.BTN_WIZARD_CANCEL);
            m_btnClose.Text  = StringTable.GetString(Str.BTN_WIZARD_CLOSE);

            m_RequiredButtonsChangeHandler = new RequiredButtonsChangeHandler(OnRequiredButtonsChanged);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Wizard));
            this.m_panelHeader = new System.Windows.Forms.Panel();
            this.m_labelHeaderDescription = new System.Windows.Forms.Label();
            this.m_labelHeaderTitle = new System.Windows.Forms.Label();
            this.m_pictureBoxHeader = new System.Windows.Forms.PictureBox();
            this.m_panelButtons = new System.Windows.Forms.Panel();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnNext = new System.Windows.Forms.Button();
            this.m_btnBack = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_btnFinish = new System.Windows.Forms.Button();
            this.m_labelButtonsEdge = new System.Windows.Forms.Label();
            this.m_pictureBoxWatermark = new System.Windows.Forms.PictureBox();
            this.m_labelHeaderEdge = new System.Windows.Forms.Label();
            this.m_panelPage = new System.Windows.Forms.Panel();
            this.m_panelHeader.SuspendLayout();
            this.m_panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelHeader
            // 
            this.m_panelHeader.AccessibleDescription = ((string)(resources.GetObject("m_panelHeader.AccessibleDescription")));
            this.m_panelHeader.AccessibleName = ((string)(resources.GetObject("m_panelHeader.AccessibleName")));
            this.m_panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelHeader.Anchor")));
            this.m_panelHeader.AutoScroll = ((bool)(resources.GetObject("m_panelHeader.AutoScroll")));
            this.m_panelHeader.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelHeader.AutoScrollMargin")));
            this.m_panelHeader.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelHeader.AutoScrollMinSize")));
            this.m_panelHeader.BackColor = System.Drawing.SystemColors.Window;
            this.m_panelHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelHeader.BackgroundImage")));
            this.m_panelHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                         this.m_labelHeaderDescription,
                                                                                         this.m_labelHeaderTitle,
                                                                                         this.m_pictureBoxHeader});
            this.m_panelHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelHeader.Dock")));
            this.m_panelHeader.Enabled = ((bool)(resources.GetObject("m_panelHeader.Enabled")));
            this.m_panelHeader.Font = ((System.Drawing.Font)(resources.GetObject("m_panelHeader.Font")));
            this.m_panelHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelHeader.ImeMode")));
            this.m_panelHeader.Location = ((System.Drawing.Point)(resources.GetObject("m_panelHeader.Location")));
            this.m_panelHeader.Name = "m_panelHeader";
            this.m_panelHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelHeader.RightToLeft")));
            this.m_panelHeader.Size = ((System.Drawing.Size)(resources.GetObject("m_panelHeader.Size")));
            this.m_panelHeader.TabIndex = ((int)(resources.GetObject("m_panelHeader.TabIndex")));
            this.m_panelHeader.Text = resources.GetString("m_panelHeader.Text");
            this.m_panelHeader.Visible = ((bool)(resources.GetObject("m_panelHeader.Visible")));
            // 
            // m_labelHeaderDescription
            // 
            this.m_labelHeaderDescription.AccessibleDescription = ((string)(resources.GetObject("m_labelHeaderDescription.AccessibleDescription")));
            this.m_labelHeaderDescription.AccessibleName = ((string)(resources.GetObject("m_labelHeaderDescription.AccessibleName")));
            this.m_labelHeaderDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelHeaderDescription.Anchor")));
            this.m_labelHeaderDescription.AutoSize = ((bool)(resources.GetObject("m_labelHeaderDescription.AutoSize")));
            this.m_labelHeaderDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelHeaderDescription.Dock")));
            this.m_labelHeaderDescription.Enabled = ((bool)(resources.GetObject("m_labelHeaderDescription.Enabled")));
            this.m_labelHeaderDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelHeaderDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_labelHeaderDescription.Font")));
            this.m_labelHeaderDescription.Image = ((System.Drawing.Image)(resources.GetObject("m_labelHeaderDescription.Image")));
            this.m_labelHeaderDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelHeaderDescription.ImageAlign")));
            this.m_labelHeaderDescription.ImageIndex = ((int)(resources.GetObject("m_labelHeaderDescription.ImageIndex")));
            this.m_labelHeaderDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelHeaderDescription.ImeMode")));
            this.m_labelHeaderDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_labelHeaderDescription.Location")));
            this.m_labelHeaderDescription.Name = "m_labelHeaderDescription";
            this.m_labelHeaderDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelHeaderDescription.RightToLeft")));
            this.m_labelHeaderDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_labelHeaderDescription.Size")));
            this.m_labelHeaderDescription.TabIndex = ((int)(resources.GetObject("m_labelHeaderDescription.TabIndex")));
            this.m_labelHeaderDescription.Text = resources.GetString("m_labelHeaderDescription.Text");
            this.m_labelHeaderDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelHeaderDescription.TextAlign")));
            this.m_labelHeaderDescription.Visible = ((bool)(resources.GetObject("m_labelHeaderDescription.Visible")));
            // 
            // m_labelHeaderTitle
            // 
            this.m_labelHeaderTitle.AccessibleDescription = ((string)(resources.GetObject("m_labelHeaderTitle.AccessibleDescription")));
            this.m_labelHeaderTitle.AccessibleName = ((string)(resources.GetObject("m_labelHeaderTitle.AccessibleName")));
            this.m_labelHeaderTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelHeaderTitle.Anchor")));
            this.m_labelHeaderTitle.AutoSize = ((bool)(resources.GetObject("m_labelHeaderTitle.AutoSize")));
            this.m_labelHeaderTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelHeaderTitle.Dock")));
            this.m_labelHeaderTitle.Enabled = ((bool)(resources.GetObject("m_labelHeaderTitle.Enabled")));
            this.m_labelHeaderTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_labelHeaderTitle.Font = ((System.Drawing.Font)(resources.GetObject("m_labelHeaderTitle.Font")));
            this.m_labelHeaderTitle.Image = ((System.Drawing.Image)(resources.GetObject("m_labelHeaderTitle.Image")));
            this.m_labelHeaderTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelHeaderTitle.ImageAlign")));
            this.m_labelHeaderTitle.ImageIndex = ((int)(resources.GetObject("m_labelHeaderTitle.ImageIndex")));
            this.m_labelHeaderTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelHeaderTitle.ImeMode")));
            this.m_labelHeaderTitle.Location = ((System.Drawing.Point)(resources.GetObject("m_labelHeaderTitle.Location")));
            this.m_labelHeaderTitle.Name = "m_labelHeaderTitle";
            this.m_labelHeaderTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelHeaderTitle.RightToLeft")));
            this.m_labelHeaderTitle.Size = ((System.Drawing.Size)(resources.GetObject("m_labelHeaderTitle.Size")));
            this.m_labelHeaderTitle.TabIndex = ((int)(resources.GetObject("m_labelHeaderTitle.TabIndex")));
            this.m_labelHeaderTitle.Text = resources.GetString("m_labelHeaderTitle.Text");
            this.m_labelHeaderTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelHeaderTitle.TextAlign")));
            this.m_labelHeaderTitle.Visible = ((bool)(resources.GetObject("m_labelHeaderTitle.Visible")));
            // 
            // m_pictureBoxHeader
            // 
            this.m_pictureBoxHeader.AccessibleDescription = ((string)(resources.GetObject("m_pictureBoxHeader.AccessibleDescription")));
            this.m_pictureBoxHeader.AccessibleName = ((string)(resources.GetObject("m_pictureBoxHeader.AccessibleName")));
            this.m_pictureBoxHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pictureBoxHeader.Anchor")));
            this.m_pictureBoxHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxHeader.BackgroundImage")));
            this.m_pictureBoxHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pictureBoxHeader.Dock")));
            this.m_pictureBoxHeader.Enabled = ((bool)(resources.GetObject("m_pictureBoxHeader.Enabled")));
            this.m_pictureBoxHeader.Font = ((System.Drawing.Font)(resources.GetObject("m_pictureBoxHeader.Font")));
            this.m_pictureBoxHeader.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxHeader.Image")));
            this.m_pictureBoxHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pictureBoxHeader.ImeMode")));
            this.m_pictureBoxHeader.Location = ((System.Drawing.Point)(resources.GetObject("m_pictureBoxHeader.Location")));
            this.m_pictureBoxHeader.Name = "m_pictureBoxHeader";
            this.m_pictureBoxHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pictureBoxHeader.RightToLeft")));
            this.m_pictureBoxHeader.Size = ((System.Drawing.Size)(resources.GetObject("m_pictureBoxHeader.Size")));
            this.m_pictureBoxHeader.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("m_pictureBoxHeader.SizeMode")));
            this.m_pictureBoxHeader.TabIndex = ((int)(resources.GetObject("m_pictureBoxHeader.TabIndex")));
            this.m_pictureBoxHeader.TabStop = false;
            this.m_pictureBoxHeader.Text = resources.GetString("m_pictureBoxHeader.Text");
            this.m_pictureBoxHeader.Visible = ((bool)(resources.GetObject("m_pictureBoxHeader.Visible")));
            // 
            // m_panelButtons
            // 
            this.m_panelButtons.AccessibleDescription = ((string)(resources.GetObject("m_panelButtons.AccessibleDescription")));
            this.m_panelButtons.AccessibleName = ((string)(resources.GetObject("m_panelButtons.AccessibleName")));
            this.m_panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelButtons.Anchor")));
            this.m_panelButtons.AutoScroll = ((bool)(resources.GetObject("m_panelButtons.AutoScroll")));
            this.m_panelButtons.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelButtons.AutoScrollMargin")));
            this.m_panelButtons.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelButtons.AutoScrollMinSize")));
            this.m_panelButtons.BackColor = System.Drawing.SystemColors.Control;
            this.m_panelButtons.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelButtons.BackgroundImage")));
            this.m_panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                         this.m_btnCancel,
                                                                                         this.m_btnNext,
                                                                                         this.m_btnBack,
                                                                                         this.m_btnClose,
                                                                                         this.m_btnFinish});
            this.m_panelButtons.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelButtons.Dock")));
            this.m_panelButtons.Enabled = ((bool)(resources.GetObject("m_panelButtons.Enabled")));
            this.m_panelButtons.Font = ((System.Drawing.Font)(resources.GetObject("m_panelButtons.Font")));
            this.m_panelButtons.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelButtons.ImeMode")));
            this.m_panelButtons.Location = ((System.Drawing.Point)(resources.GetObject("m_panelButtons.Location")));
            this.m_panelButtons.Name = "m_panelButtons";
            this.m_panelButtons.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelButtons.RightToLeft")));
            this.m_panelButtons.Size = ((System.Drawing.Size)(resources.GetObject("m_panelButtons.Size")));
            this.m_panelButtons.TabIndex = ((int)(resources.GetObject("m_panelButtons.TabIndex")));
            this.m_panelButtons.Text = resources.GetString("m_panelButtons.Text");
            this.m_panelButtons.Visible = ((bool)(resources.GetObject("m_panelButtons.Visible")));
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.AccessibleDescription = ((string)(resources.GetObject("m_btnCancel.AccessibleDescription")));
            this.m_btnCancel.AccessibleName = ((string)(resources.GetObject("m_btnCancel.AccessibleName")));
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnCancel.Anchor")));
            this.m_btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.BackgroundImage")));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnCancel.Dock")));
            this.m_btnCancel.Enabled = ((bool)(resources.GetObject("m_btnCancel.Enabled")));
            this.m_btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnCancel.FlatStyle")));
            this.m_btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("m_btnCancel.Font")));
            this.m_btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.Image")));
            this.m_btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnCancel.ImageAlign")));
            this.m_btnCancel.ImageIndex = ((int)(resources.GetObject("m_btnCancel.ImageIndex")));
            this.m_btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnCancel.ImeMode")));
            this.m_btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_btnCancel.Location")));
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnCancel.RightToLeft")));
            this.m_btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("m_btnCancel.Size")));
            this.m_btnCancel.TabIndex = ((int)(resources.GetObject("m_btnCancel.TabIndex")));
            this.m_btnCancel.Text = resources.GetString("m_btnCancel.Text");
            this.m_btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnCancel.TextAlign")));
            this.m_btnCancel.Visible = ((bool)(resources.GetObject("m_btnCancel.Visible")));
            this.m_btnCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // m_btnNext
            // 
            this.m_btnNext.AccessibleDescription = ((string)(resources.GetObject("m_btnNext.AccessibleDescription")));
            this.m_btnNext.AccessibleName = ((string)(resources.GetObject("m_btnNext.AccessibleName")));
            this.m_btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnNext.Anchor")));
            this.m_btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnNext.BackgroundImage")));
            this.m_btnNext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnNext.Dock")));
            this.m_btnNext.Enabled = ((bool)(resources.GetObject("m_btnNext.Enabled")));
            this.m_btnNext.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnNext.FlatStyle")));
            this.m_btnNext.Font = ((System.Drawing.Font)(resources.GetObject("m_btnNext.Font")));
            this.m_btnNext.Image = ((System.Drawing.Image)(resources.GetObject("m_btnNext.Image")));
            this.m_btnNext.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnNext.ImageAlign")));
            this.m_btnNext.ImageIndex = ((int)(resources.GetObject("m_btnNext.ImageIndex")));
            this.m_btnNext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnNext.ImeMode")));
            this.m_btnNext.Location = ((System.Drawing.Point)(resources.GetObject("m_btnNext.Location")));
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnNext.RightToLeft")));
            this.m_btnNext.Size = ((System.Drawing.Size)(resources.GetObject("m_btnNext.Size")));
            this.m_btnNext.TabIndex = ((int)(resources.GetObject("m_btnNext.TabIndex")));
            this.m_btnNext.Text = resources.GetString("m_btnNext.Text");
            this.m_btnNext.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnNext.TextAlign")));
            this.m_btnNext.Visible = ((bool)(resources.GetObject("m_btnNext.Visible")));
            this.m_btnNext.Click += new System.EventHandler(this.OnNext);
            // 
            // m_btnBack
            // 
            this.m_btnBack.AccessibleDescription = ((string)(resources.GetObject("m_btnBack.AccessibleDescription")));
            this.m_btnBack.AccessibleName = ((string)(resources.GetObject("m_btnBack.AccessibleName")));
            this.m_btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnBack.Anchor")));
            this.m_btnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnBack.BackgroundImage")));
            this.m_btnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnBack.Dock")));
            this.m_btnBack.Enabled = ((bool)(resources.GetObject("m_btnBack.Enabled")));
            this.m_btnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnBack.FlatStyle")));
            this.m_btnBack.Font = ((System.Drawing.Font)(resources.GetObject("m_btnBack.Font")));
            this.m_btnBack.Image = ((System.Drawing.Image)(resources.GetObject("m_btnBack.Image")));
            this.m_btnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnBack.ImageAlign")));
            this.m_btnBack.ImageIndex = ((int)(resources.GetObject("m_btnBack.ImageIndex")));
            this.m_btnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnBack.ImeMode")));
            this.m_btnBack.Location = ((System.Drawing.Point)(resources.GetObject("m_btnBack.Location")));
            this.m_btnBack.Name = "m_btnBack";
            this.m_btnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnBack.RightToLeft")));
            this.m_btnBack.Size = ((System.Drawing.Size)(resources.GetObject("m_btnBack.Size")));
            this.m_btnBack.TabIndex = ((int)(resources.GetObject("m_btnBack.TabIndex")));
            this.m_btnBack.Text = resources.GetString("m_btnBack.Text");
            this.m_btnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnBack.TextAlign")));
            this.m_btnBack.Visible = ((bool)(resources.GetObject("m_btnBack.Visible")));
            this.m_btnBack.Click += new System.EventHandler(this.OnBack);
            // 
            // m_btnClose
            // 
            this.m_btnClose.AccessibleDescription = ((string)(resources.GetObject("m_btnClose.AccessibleDescription")));
            this.m_btnClose.AccessibleName = ((string)(resources.GetObject("m_btnClose.AccessibleName")));
            this.m_btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnClose.Anchor")));
            this.m_btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnClose.BackgroundImage")));
            this.m_btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnClose.Dock")));
            this.m_btnClose.Enabled = ((bool)(resources.GetObject("m_btnClose.Enabled")));
            this.m_btnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnClose.FlatStyle")));
            this.m_btnClose.Font = ((System.Drawing.Font)(resources.GetObject("m_btnClose.Font")));
            this.m_btnClose.Image = ((System.Drawing.Image)(resources.GetObject("m_btnClose.Image")));
            this.m_btnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnClose.ImageAlign")));
            this.m_btnClose.ImageIndex = ((int)(resources.GetObject("m_btnClose.ImageIndex")));
            this.m_btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnClose.ImeMode")));
            this.m_btnClose.Location = ((System.Drawing.Point)(resources.GetObject("m_btnClose.Location")));
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnClose.RightToLeft")));
            this.m_btnClose.Size = ((System.Drawing.Size)(resources.GetObject("m_btnClose.Size")));
            this.m_btnClose.TabIndex = ((int)(resources.GetObject("m_btnClose.TabIndex")));
            this.m_btnClose.Text = resources.GetString("m_btnClose.Text");
            this.m_btnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnClose.TextAlign")));
            this.m_btnClose.Visible = ((bool)(resources.GetObject("m_btnClose.Visible")));
            this.m_btnClose.Click += new System.EventHandler(this.OnClose);
            // 
            // m_btnFinish
            // 
            this.m_btnFinish.AccessibleDescription = ((string)(resources.GetObject("m_btnFinish.AccessibleDescription")));
            this.m_btnFinish.AccessibleName = ((string)(resources.GetObject("m_btnFinish.AccessibleName")));
            this.m_btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnFinish.Anchor")));
            this.m_btnFinish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnFinish.BackgroundImage")));
            this.m_btnFinish.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnFinish.Dock")));
            this.m_btnFinish.Enabled = ((bool)(resources.GetObject("m_btnFinish.Enabled")));
            this.m_btnFinish.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnFinish.FlatStyle")));
            this.m_btnFinish.Font = ((System.Drawing.Font)(resources.GetObject("m_btnFinish.Font")));
            this.m_btnFinish.Image = ((System.Drawing.Image)(resources.GetObject("m_btnFinish.Image")));
            this.m_btnFinish.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnFinish.ImageAlign")));
            this.m_btnFinish.ImageIndex = ((int)(resources.GetObject("m_btnFinish.ImageIndex")));
            this.m_btnFinish.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnFinish.ImeMode")));
            this.m_btnFinish.Location = ((System.Drawing.Point)(resources.GetObject("m_btnFinish.Location")));
            this.m_btnFinish.Name = "m_btnFinish";
            this.m_btnFinish.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnFinish.RightToLeft")));
            this.m_btnFinish.Size = ((System.Drawing.Size)(resources.GetObject("m_btnFinish.Size")));
            this.m_btnFinish.TabIndex = ((int)(resources.GetObject("m_btnFinish.TabIndex")));
            this.m_btnFinish.Text = resources.GetString("m_btnFinish.Text");
            this.m_btnFinish.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnFinish.TextAlign")));
            this.m_btnFinish.Visible = ((bool)(resources.GetObject("m_btnFinish.Visible")));
            this.m_btnFinish.Click += new System.EventHandler(this.OnFinish);
            // 
            // m_labelButtonsEdge
            // 
            this.m_labelButtonsEdge.AccessibleDescription = ((string)(resources.GetObject("m_labelButtonsEdge.AccessibleDescription")));
            this.m_labelButtonsEdge.AccessibleName = ((string)(resources.GetObject("m_labelButtonsEdge.AccessibleName")));
            this.m_labelButtonsEdge.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelButtonsEdge.Anchor")));
            this.m_labelButtonsEdge.AutoSize = ((bool)(resources.GetObject("m_labelButtonsEdge.AutoSize")));
            this.m_labelButtonsEdge.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labelButtonsEdge.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelButtonsEdge.Dock")));
            this.m_labelButtonsEdge.Enabled = ((bool)(resources.GetObject("m_labelButtonsEdge.Enabled")));
            this.m_labelButtonsEdge.Font = ((System.Drawing.Font)(resources.GetObject("m_labelButtonsEdge.Font")));
            this.m_labelButtonsEdge.Image = ((System.Drawing.Image)(resources.GetObject("m_labelButtonsEdge.Image")));
            this.m_labelButtonsEdge.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelButtonsEdge.ImageAlign")));
            this.m_labelButtonsEdge.ImageIndex = ((int)(resources.GetObject("m_labelButtonsEdge.ImageIndex")));
            this.m_labelButtonsEdge.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelButtonsEdge.ImeMode")));
            this.m_labelButtonsEdge.Location = ((System.Drawing.Point)(resources.GetObject("m_labelButtonsEdge.Location")));
            this.m_labelButtonsEdge.Name = "m_labelButtonsEdge";
            this.m_labelButtonsEdge.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelButtonsEdge.RightToLeft")));
            this.m_labelButtonsEdge.Size = ((System.Drawing.Size)(resources.GetObject("m_labelButtonsEdge.Size")));
            this.m_labelButtonsEdge.TabIndex = ((int)(resources.GetObject("m_labelButtonsEdge.TabIndex")));
            this.m_labelButtonsEdge.Text = resources.GetString("m_labelButtonsEdge.Text");
            this.m_labelButtonsEdge.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelButtonsEdge.TextAlign")));
            this.m_labelButtonsEdge.Visible = ((bool)(resources.GetObject("m_labelButtonsEdge.Visible")));
            // 
            // m_pictureBoxWatermark
            // 
            this.m_pictureBoxWatermark.AccessibleDescription = ((string)(resources.GetObject("m_pictureBoxWatermark.AccessibleDescription")));
            this.m_pictureBoxWatermark.AccessibleName = ((string)(resources.GetObject("m_pictureBoxWatermark.AccessibleName")));
            this.m_pictureBoxWatermark.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pictureBoxWatermark.Anchor")));
            this.m_pictureBoxWatermark.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxWatermark.BackgroundImage")));
            this.m_pictureBoxWatermark.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pictureBoxWatermark.Dock")));
            this.m_pictureBoxWatermark.Enabled = ((bool)(resources.GetObject("m_pictureBoxWatermark.Enabled")));
            this.m_pictureBoxWatermark.Font = ((System.Drawing.Font)(resources.GetObject("m_pictureBoxWatermark.Font")));
            this.m_pictureBoxWatermark.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxWatermark.Image")));
            this.m_pictureBoxWatermark.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pictureBoxWatermark.ImeMode")));
            this.m_pictureBoxWatermark.Location = ((System.Drawing.Point)(resources.GetObject("m_pictureBoxWatermark.Location")));
            this.m_pictureBoxWatermark.Name = "m_pictureBoxWatermark";
            this.m_pictureBoxWatermark.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pictureBoxWatermark.RightToLeft")));
            this.m_pictureBoxWatermark.Size = ((System.Drawing.Size)(resources.GetObject("m_pictureBoxWatermark.Size")));
            this.m_pictureBoxWatermark.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("m_pictureBoxWatermark.SizeMode")));
            this.m_pictureBoxWatermark.TabIndex = ((int)(resources.GetObject("m_pictureBoxWatermark.TabIndex")));
            this.m_pictureBoxWatermark.TabStop = false;
            this.m_pictureBoxWatermark.Text = resources.GetString("m_pictureBoxWatermark.Text");
            this.m_pictureBoxWatermark.Visible = ((bool)(resources.GetObject("m_pictureBoxWatermark.Visible")));
            // 
            // m_labelHeaderEdge
            // 
            this.m_labelHeaderEdge.AccessibleDescription = ((string)(resources.GetObject("m_labelHeaderEdge.AccessibleDescription")));
            this.m_labelHeaderEdge.AccessibleName = ((string)(resources.GetObject("m_labelHeaderEdge.AccessibleName")));
            this.m_labelHeaderEdge.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelHeaderEdge.Anchor")));
            this.m_labelHeaderEdge.AutoSize = ((bool)(resources.GetObject("m_labelHeaderEdge.AutoSize")));
            this.m_labelHeaderEdge.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labelHeaderEdge.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelHeaderEdge.Dock")));
            this.m_labelHeaderEdge.Enabled = ((bool)(resources.GetObject("m_labelHeaderEdge.Enabled")));
            this.m_labelHeaderEdge.Font = ((System.Drawing.Font)(resources.GetObject("m_labelHeaderEdge.Font")));
            this.m_labelHeaderEdge.Image = ((System.Drawing.Image)(resources.GetObject("m_labelHeaderEdge.Image")));
            this.m_labelHeaderEdge.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelHeaderEdge.ImageAlign")));
            this.m_labelHeaderEdge.ImageIndex = ((int)(resources.GetObject("m_labelHeaderEdge.ImageIndex")));
            this.m_labelHeaderEdge.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelHeaderEdge.ImeMode")));
            this.m_labelHeaderEdge.Location = ((System.Drawing.Point)(resources.GetObject("m_labelHeaderEdge.Location")));
            this.m_labelHeaderEdge.Name = "m_labelHeaderEdge";
            this.m_labelHeaderEdge.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelHeaderEdge.RightToLeft")));
            this.m_labelHeaderEdge.Size = ((System.Drawing.Size)(resources.GetObject("m_labelHeaderEdge.Size")));
            this.m_labelHeaderEdge.TabIndex = ((int)(resources.GetObject("m_labelHeaderEdge.TabIndex")));
            this.m_labelHeaderEdge.Text = resources.GetString("m_labelHeaderEdge.Text");
            this.m_labelHeaderEdge.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelHeaderEdge.TextAlign")));
            this.m_labelHeaderEdge.Visible = ((bool)(resources.GetObject("m_labelHeaderEdge.Visible")));
            // 
            // m_panelPage
            // 
            this.m_panelPage.AccessibleDescription = ((string)(resources.GetObject("m_panelPage.AccessibleDescription")));
            this.m_panelPage.AccessibleName = ((string)(resources.GetObject("m_panelPage.AccessibleName")));
            this.m_panelPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_panelPage.Anchor")));
            this.m_panelPage.AutoScroll = ((bool)(resources.GetObject("m_panelPage.AutoScroll")));
            this.m_panelPage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_panelPage.AutoScrollMargin")));
            this.m_panelPage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_panelPage.AutoScrollMinSize")));
            this.m_panelPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_panelPage.BackgroundImage")));
            this.m_panelPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_panelPage.Dock")));
            this.m_panelPage.Enabled = ((bool)(resources.GetObject("m_panelPage.Enabled")));
            this.m_panelPage.Font = ((System.Drawing.Font)(resources.GetObject("m_panelPage.Font")));
            this.m_panelPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_panelPage.ImeMode")));
            this.m_panelPage.Location = ((System.Drawing.Point)(resources.GetObject("m_panelPage.Location")));
            this.m_panelPage.Name = "m_panelPage";
            this.m_panelPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_panelPage.RightToLeft")));
            this.m_panelPage.Size = ((System.Drawing.Size)(resources.GetObject("m_panelPage.Size")));
            this.m_panelPage.TabIndex = ((int)(resources.GetObject("m_panelPage.TabIndex")));
            this.m_panelPage.Text = resources.GetString("m_panelPage.Text");
            this.m_panelPage.Visible = ((bool)(resources.GetObject("m_panelPage.Visible")));
            // 
            // Wizard
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_panelPage,
                                                                          this.m_labelHeaderEdge,
                                                                          this.m_pictureBoxWatermark,
                                                                          this.m_panelHeader,
                                                                          this.m_labelButtonsEdge,
                                                                          this.m_panelButtons});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "Wizard";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Load += new System.EventHandler(this.OnLoad);
            this.m_panelHeader.ResumeLayout(false);
            this.m_panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Public Properties

        [Category("Wizard")]
        [Description("The wizard pages to show.")]
        public virtual WizardPage[] WizardPages
        {
            get
            {
                // A null array is replaced with an empty one and stored, so callers such as OnLoad
                // can enumerate it and read m_WizPages.Length without a null check.
                if (m_WizPages == null) return m_WizPages = new WizardPage[0];
                return m_WizPages;
            }
            set
            {
                m_WizPages = value;
            }
        }

        [Category("Wizard")]
        [Description("The image to show in the header.")]
        public Image HeaderImage
        {
            set
            {
                m_pictureBoxHeader.Image = value;
            }
            get
            {
                return m_pictureBoxHeader.Image;
            }
        }

        [Category("Wizard")]
        [Description("The watermark to show when the header is not visible.")]
        public Image Watermark
        {
            set
            {
                m_pictureBoxWatermark.Image = value;
            }
            get
            {
                return m_pictureBoxWatermark.Image;
            }
        }


        #endregion

        #region Event Handlers

        /// <summary>
        /// Page 0 never has Back enabled because ShowPage clears its ShowButtonBack, so the
        /// decrement cannot go below 0 through this button.
        /// </summary>
        private void OnBack(object sender, EventArgs e)
        {
            if (m_WizPages[m_nCurrentPageIndex].Back())
            {
                HidePage(m_nCurrentPageIndex);
                ShowPage(--m_nCurrentPageIndex);
            }
        }

        /// <summary>
        /// The last page has ShowButtonNext cleared by ShowPage, so with 3 pages the index stops at
        /// 2.
        /// </summary>
        private void OnNext(object sender, EventArgs e)
        {
            if (m_WizPages[m_nCurrentPageIndex].Next())
            {
                HidePage(m_nCurrentPageIndex);
                ShowPage(++m_nCurrentPageIndex);
            }
        }

        private void OnFinish(object sender, EventArgs e)
        {
            if (m_WizPages[m_nCurrentPageIndex].Finish())
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            // The Cancel button carries DialogResult.Cancel, which sets the form's result before
            // this handler runs; resetting it to None keeps the dialog open when the page refuses.
            DialogResult = DialogResult.None;

            if (m_WizPages[m_nCurrentPageIndex].Cancel())
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void OnClose(object sender, EventArgs e)
        {
            if (m_WizPages[m_nCurrentPageIndex].Close())
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Rebuilds the title font from the same family and size with only the bold style.
            m_labelHeaderTitle.Font = new Font(m_labelHeaderTitle.Font.FontFamily.Name, m_labelHeaderTitle.Font.Size, FontStyle.Bold);

            // Pages must be assigned before the form loads, since this is the one place they are
            // added to the page panel.
            foreach (WizardPage page in WizardPages)
            {
                page.Visible = false;
                // Fill docking lets every page take the whole page panel; only one is made visible
                // at a time.
                page.Dock = DockStyle.Fill;
                m_panelPage.Controls.Add(page);
            }

            // m_WizPages is non-null here because the WizardPages getter above replaced a null
            // array; with no pages nothing is shown.
            if (m_WizPages.Length > 0) ShowPage(0);
        }

        /// <summary>
        /// Raised by the shown page when its button flags change, so the buttons are refreshed
        /// without changing pages.
        /// </summary>
        private void OnRequiredButtonsChanged(System.Object source)
        {
            WizardPage page = source as WizardPage;

            if (page != null)
            {
                ShowPageButtons(page);
            }
        }

        #endregion

        #region Private Methods

        private void ShowPage(int nPageIndex)
        {
            WizardPage page = m_WizPages[nPageIndex];

            // Get Header Stuff
            bool bHeader = page.ShowHeader;            // Need Header or Watermark

            // Configure Header
            m_pictureBoxWatermark.Visible    = !bHeader;  // Work backwards, so we look at "negative-Header"
            // With ShowHeader true the header panel, title, description and edge are shown and the
            // watermark is hidden; with false it is the reverse and both texts are blanked.
            m_labelHeaderDescription.Visible = bHeader;
            m_labelHeaderEdge.Visible        = bHeader;
            m_labelHeaderTitle.Visible       = bHeader;
            m_panelHeader.Visible            = bHeader;
            m_pictureBoxHeader.Visible       = bHeader;

            // Set Header Titles
            m_labelHeaderTitle.Text        = (bHeader) ? page.HeaderTitle       : "";
            m_labelHeaderDescription.Text  = (bHeader) ? page.HeaderDescription : "";

            // Configure First/Last Buttons
            if (nPageIndex == 0) page.ShowButtonBack = false;
            // A one-page wizard has both Back and Next turned off here, since index 0 is also the
            // last index.
            if (nPageIndex == m_WizPages.Length - 1) page.ShowButtonNext = false;

            // Listen for button changes
            page.RequiredButtonsChanged += m_RequiredButtonsChangeHandler;

            // Runs after the first/last flags are changed so the buttons reflect them, and it
            // picks the AcceptButton that gets focus below.
            ShowPageButtons(page);

            Button defaultButton = this.AcceptButton as Button;

            // Set Focus and Accept
            defaultButton.Focus();

            page.Visible = page.Enabled = true;

            // Queues page.Activate to run after the current event handling finishes, once the page
            // is visible and enabled.
            BeginInvoke(new MethodInvoker(page.Activate));
        }

        #region Buttons

        /// <summary>
        /// Back and Cancel are only enabled or disabled, while Next, Finish and Close are also
        /// hidden and lose their caption when the page turns them off.
        /// </summary>
        private void ShowPageButtons(WizardPage page)
        {
            m_btnBack.Enabled   = page.ShowButtonBack;
            m_btnCancel.Enabled = page.ShowButtonCancel;

            // Show buttons AND if they are enabled
            m_btnNext.Visible = m_btnNext.Enabled = page.ShowButtonNext;
            m_btnFinish.Visible  = m_btnFinish.Enabled    = page.ShowButtonFinish;
            m_btnClose.Visible   = m_btnClose.Enabled     = page.ShowButtonClose;

            // Adjust Button Labels
            m_btnNext.Text   = (page.ShowButtonNext)   ? StringTable.GetString(Str.BTN_WIZARD_NEXT)   : "";
            m_btnFinish.Text = (page.ShowButtonFinish) ? StringTable.GetString(Str.BTN_WIZARD_FINISH) : "";
            m_btnClose.Text  = (page.ShowButtonClose)  ? StringTable.GetString(Str.BTN_WIZARD_CLOSE)  : "";

            // Enter goes to Next first, then Finish, then Close; for example a page with Next off
            // and Finish on makes Finish the default. If none is on, the previous AcceptButton
            // stays.
            if (page.ShowButtonNext) this.AcceptButton = m_btnNext;
            else if (page.ShowButtonFinish) this.AcceptButton = m_btnFinish;
            else if (page.ShowButtonClose) this.AcceptButton = m_btnClose;
        }

        #endregion

        private void HidePage(int nPageIndex)
        {
            // Guards against a negative index so the call is skipped when there is no page to
            // hide.
            if (nPageIndex >= 0)
            {
                WizardPage page = m_WizPages[nPageIndex];
                page.RequiredButtonsChanged -= m_RequiredButtonsChangeHandler; // Don't Listen
                page.Visible = page.Enabled = false;
            }
        }

        #endregion
    }
}
