/*
 * A dialog that searches a directory context for computer accounts by name and returns the chosen
 * names. The constructor localizes every caption and fills the context box with the local
 * machine's domain, read through WMI. Search passes the context text and a wildcard name filter to
 * ActiveDirectoryConfig.Search. Each result is marked yes or no by whether it carries the agent's
 * service principal name, and rows are kept by the radio-button filter. Select copies the chosen
 * names into a list that callers read through SelectedMachines once the dialog closes, while
 * AcceptButton moves between Search and Select so Enter always triggers the likely next step.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.DirectoryServices;
using System.Collections;
using System.Management;
namespace GarmeRia
{	
	public class ComputerBrowser : Form
	{
        /// <summary>
        /// Prefix matched against each account's service principal names; one match is enough to
        /// mark the machine as having the agent.
        /// </summary>
        private const string m_sServicePrincipalName = "Quabenex Protector Agent";
        protected System.Windows.Forms.TextBox m_txtContext;
        protected System.Windows.Forms.Label m_lblContext;
        protected System.Windows.Forms.Label m_lblNameFilter;
        protected System.Windows.Forms.TextBox m_txtNameFilter;
        protected System.Windows.Forms.Button m_btnSearch;
        protected System.Windows.Forms.Label m_lblResults;
        protected System.Windows.Forms.Button m_btnSelect;
        protected System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.ListView m_lstResults;
        private System.Windows.Forms.ColumnHeader m_chName;
        /// <summary>
        /// Filled only by OnSelectClick and never cleared here, so it stays empty when the dialog
        /// is cancelled.
        /// </summary>
        private System.Collections.ArrayList m_selectedMachines = new ArrayList();
        private System.Windows.Forms.ColumnHeader m_chAgentAvailable;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private System.Windows.Forms.RadioButton m_rbShowAll;
        private System.Windows.Forms.RadioButton m_rbAgentInstalled;
        private System.Windows.Forms.RadioButton m_rbAgentNotInstalled;
        private System.Windows.Forms.GroupBox m_gbResultsFilter;
        private System.ComponentModel.IContainer components;

		public ComputerBrowser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Replace the embeded strings in the resources with localized strings
			//
			////////////////////////
			// Set control text system strings
			m_lblContext.Text			= StringTable.GetString( Str.LABEL_CONTEXT );
			m_lblNameFilter.Text		= StringTable.GetString( Str.LABEL_NAME_FILTER );
			m_btnSearch.Text			= StringTable.GetString( Str.BUTTON_SEARCH );
			m_lblResults.Text			= StringTable.GetString( Str.LABEL_RESULTS );
			m_btnSelect.Text			= StringTable.GetString( Str.BUTTON_OK );
			m_btnCancel.Text			= StringTable.GetString( Str.BUTTON_CANCEL );
			this.Text					= StringTable.GetString( Str.TITLE_SELECT_MACHINES );
            m_chName.Text				= StringTable.GetString( Str.CH_COMPUTERBROWSER_NAME );
            m_chAgentAvailable.Text     = StringTable.GetString( Str.CH_COMPUTERBROWSER_AGENTAVAILABLE );
            m_ToolTip.SetToolTip(this.m_txtContext, StringTable.GetString(Str.TOOLTIP_CONTEXT));
            m_ToolTip.SetToolTip(this.m_txtNameFilter, StringTable.GetString(Str.TOOLTIP_FILTER));
			
			m_gbResultsFilter.Text  	= StringTable.GetString( Str.COMPUTERBROWSER_GB_RESULTS_FILTER );
			m_rbAgentInstalled.Text 	= StringTable.GetString( Str.COMPUTERBROWSER_RB_SHOW_INSTALLED );
			m_rbAgentNotInstalled.Text  = StringTable.GetString( Str.COMPUTERBROWSER_RB_SHOW_NOT_INSTALLED );
			m_rbShowAll.Text    		= StringTable.GetString( Str.COMPUTERBROWSER_RB_SHOW_ALL );
			////////////////////////
            // Set the context to the domain of the running machine; use WMI service to get domain though

            try
            {
                // Asks WMI for this machine's own Win32_ComputerSystem instance and reads its
                // Domain property; on any failure the exception text is shown and the context box
                // keeps its designer text.
                ManagementPath path = new ManagementPath();
                path.Server = System.Environment.MachineName;
                path.NamespacePath = "root\\CIMV2";
                path.RelativePath = "Win32_ComputerSystem.Name='" + System.Environment.MachineName + "'";

                ManagementObject mgmtObject = new ManagementObject(path);
                m_txtContext.Text = mgmtObject["Domain"].ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// The container owns the tooltip, so disposing it releases that too.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout read from resources; the constructor then replaces the captions with
		/// StringTable strings. The list sorts ascending and starts single-select, Select and
		/// Cancel close with OK and Cancel results, and Search starts as the Enter button.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ComputerBrowser));
            this.m_txtContext = new System.Windows.Forms.TextBox();
            this.m_lblContext = new System.Windows.Forms.Label();
            this.m_lblNameFilter = new System.Windows.Forms.Label();
            this.m_txtNameFilter = new System.Windows.Forms.TextBox();
            this.m_btnSearch = new System.Windows.Forms.Button();
            this.m_lblResults = new System.Windows.Forms.Label();
            this.m_btnSelect = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_lstResults = new System.Windows.Forms.ListView();
            this.m_chName = new System.Windows.Forms.ColumnHeader();
            this.m_chAgentAvailable = new System.Windows.Forms.ColumnHeader();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_rbShowAll = new System.Windows.Forms.RadioButton();
            this.m_rbAgentInstalled = new System.Windows.Forms.RadioButton();
            this.m_rbAgentNotInstalled = new System.Windows.Forms.RadioButton();
            this.m_gbResultsFilter = new System.Windows.Forms.GroupBox();
            this.m_gbResultsFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_txtContext
            // 
            this.m_txtContext.AccessibleDescription = ((string)(resources.GetObject("m_txtContext.AccessibleDescription")));
            this.m_txtContext.AccessibleName = ((string)(resources.GetObject("m_txtContext.AccessibleName")));
            this.m_txtContext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtContext.Anchor")));
            this.m_txtContext.AutoSize = ((bool)(resources.GetObject("m_txtContext.AutoSize")));
            this.m_txtContext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtContext.BackgroundImage")));
            this.m_txtContext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtContext.Dock")));
            this.m_txtContext.Enabled = ((bool)(resources.GetObject("m_txtContext.Enabled")));
            this.m_txtContext.Font = ((System.Drawing.Font)(resources.GetObject("m_txtContext.Font")));
            this.m_txtContext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtContext.ImeMode")));
            this.m_txtContext.Location = ((System.Drawing.Point)(resources.GetObject("m_txtContext.Location")));
            this.m_txtContext.MaxLength = ((int)(resources.GetObject("m_txtContext.MaxLength")));
            this.m_txtContext.Multiline = ((bool)(resources.GetObject("m_txtContext.Multiline")));
            this.m_txtContext.Name = "m_txtContext";
            this.m_txtContext.PasswordChar = ((char)(resources.GetObject("m_txtContext.PasswordChar")));
            this.m_txtContext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtContext.RightToLeft")));
            this.m_txtContext.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtContext.ScrollBars")));
            this.m_txtContext.Size = ((System.Drawing.Size)(resources.GetObject("m_txtContext.Size")));
            this.m_txtContext.TabIndex = ((int)(resources.GetObject("m_txtContext.TabIndex")));
            this.m_txtContext.Text = resources.GetString("m_txtContext.Text");
            this.m_txtContext.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtContext.TextAlign")));
            this.m_ToolTip.SetToolTip(this.m_txtContext, resources.GetString("m_txtContext.ToolTip"));
            this.m_txtContext.Visible = ((bool)(resources.GetObject("m_txtContext.Visible")));
            this.m_txtContext.WordWrap = ((bool)(resources.GetObject("m_txtContext.WordWrap")));
            // 
            // m_lblContext
            // 
            this.m_lblContext.AccessibleDescription = ((string)(resources.GetObject("m_lblContext.AccessibleDescription")));
            this.m_lblContext.AccessibleName = ((string)(resources.GetObject("m_lblContext.AccessibleName")));
            this.m_lblContext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblContext.Anchor")));
            this.m_lblContext.AutoSize = ((bool)(resources.GetObject("m_lblContext.AutoSize")));
            this.m_lblContext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblContext.Dock")));
            this.m_lblContext.Enabled = ((bool)(resources.GetObject("m_lblContext.Enabled")));
            this.m_lblContext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_lblContext.Font = ((System.Drawing.Font)(resources.GetObject("m_lblContext.Font")));
            this.m_lblContext.Image = ((System.Drawing.Image)(resources.GetObject("m_lblContext.Image")));
            this.m_lblContext.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblContext.ImageAlign")));
            this.m_lblContext.ImageIndex = ((int)(resources.GetObject("m_lblContext.ImageIndex")));
            this.m_lblContext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblContext.ImeMode")));
            this.m_lblContext.Location = ((System.Drawing.Point)(resources.GetObject("m_lblContext.Location")));
            this.m_lblContext.Name = "m_lblContext";
            this.m_lblContext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblContext.RightToLeft")));
            this.m_lblContext.Size = ((System.Drawing.Size)(resources.GetObject("m_lblContext.Size")));
            this.m_lblContext.TabIndex = ((int)(resources.GetObject("m_lblContext.TabIndex")));
            this.m_lblContext.Text = resources.GetString("m_lblContext.Text");
            this.m_lblContext.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblContext.TextAlign")));
            this.m_ToolTip.SetToolTip(this.m_lblContext, resources.GetString("m_lblContext.ToolTip"));
            this.m_lblContext.Visible = ((bool)(resources.GetObject("m_lblContext.Visible")));
            // 
            // m_lblNameFilter
            // 
            this.m_lblNameFilter.AccessibleDescription = ((string)(resources.GetObject("m_lblNameFilter.AccessibleDescription")));
            this.m_lblNameFilter.AccessibleName = ((string)(resources.GetObject("m_lblNameFilter.AccessibleName")));
            this.m_lblNameFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblNameFilter.Anchor")));
            this.m_lblNameFilter.AutoSize = ((bool)(resources.GetObject("m_lblNameFilter.AutoSize")));
            this.m_lblNameFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblNameFilter.Dock")));
            this.m_lblNameFilter.Enabled = ((bool)(resources.GetObject("m_lblNameFilter.Enabled")));
            this.m_lblNameFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_lblNameFilter.Font = ((System.Drawing.Font)(resources.GetObject("m_lblNameFilter.Font")));
            this.m_lblNameFilter.Image = ((System.Drawing.Image)(resources.GetObject("m_lblNameFilter.Image")));
            this.m_lblNameFilter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblNameFilter.ImageAlign")));
            this.m_lblNameFilter.ImageIndex = ((int)(resources.GetObject("m_lblNameFilter.ImageIndex")));
            this.m_lblNameFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblNameFilter.ImeMode")));
            this.m_lblNameFilter.Location = ((System.Drawing.Point)(resources.GetObject("m_lblNameFilter.Location")));
            this.m_lblNameFilter.Name = "m_lblNameFilter";
            this.m_lblNameFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblNameFilter.RightToLeft")));
            this.m_lblNameFilter.Size = ((System.Drawing.Size)(resources.GetObject("m_lblNameFilter.Size")));
            this.m_lblNameFilter.TabIndex = ((int)(resources.GetObject("m_lblNameFilter.TabIndex")));
            this.m_lblNameFilter.Text = resources.GetString("m_lblNameFilter.Text");
            this.m_lblNameFilter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblNameFilter.TextAlign")));
            this.m_ToolTip.SetToolTip(this.m_lblNameFilter, resources.GetString("m_lblNameFilter.ToolTip"));
            this.m_lblNameFilter.Visible = ((bool)(resources.GetObject("m_lblNameFilter.Visible")));
            // 
            // m_txtNameFilter
            // 
            this.m_txtNameFilter.AccessibleDescription = ((string)(resources.GetObject("m_txtNameFilter.AccessibleDescription")));
            this.m_txtNameFilter.AccessibleName = ((string)(resources.GetObject("m_txtNameFilter.AccessibleName")));
            this.m_txtNameFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtNameFilter.Anchor")));
            this.m_txtNameFilter.AutoSize = ((bool)(resources.GetObject("m_txtNameFilter.AutoSize")));
            this.m_txtNameFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtNameFilter.BackgroundImage")));
            this.m_txtNameFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtNameFilter.Dock")));
            this.m_txtNameFilter.Enabled = ((bool)(resources.GetObject("m_txtNameFilter.Enabled")));
            this.m_txtNameFilter.Font = ((System.Drawing.Font)(resources.GetObject("m_txtNameFilter.Font")));
            this.m_txtNameFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtNameFilter.ImeMode")));
            this.m_txtNameFilter.Location = ((System.Drawing.Point)(resources.GetObject("m_txtNameFilter.Location")));
            this.m_txtNameFilter.MaxLength = ((int)(resources.GetObject("m_txtNameFilter.MaxLength")));
            this.m_txtNameFilter.Multiline = ((bool)(resources.GetObject("m_txtNameFilter.Multiline")));
            this.m_txtNameFilter.Name = "m_txtNameFilter";
            this.m_txtNameFilter.PasswordChar = ((char)(resources.GetObject("m_txtNameFilter.PasswordChar")));
            this.m_txtNameFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtNameFilter.RightToLeft")));
            this.m_txtNameFilter.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtNameFilter.ScrollBars")));
            this.m_txtNameFilter.Size = ((System.Drawing.Size)(resources.GetObject("m_txtNameFilter.Size")));
            this.m_txtNameFilter.TabIndex = ((int)(resources.GetObject("m_txtNameFilter.TabIndex")));
            this.m_txtNameFilter.Text = resources.GetString("m_txtNameFilter.Text");
            this.m_txtNameFilter.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtNameFilter.TextAlign")));
            this.m_ToolTip.SetToolTip(this.m_txtNameFilter, resources.GetString("m_txtNameFilter.ToolTip"));
            this.m_txtNameFilter.Visible = ((bool)(resources.GetObject("m_txtNameFilter.Visible")));
            this.m_txtNameFilter.WordWrap = ((bool)(resources.GetObject("m_txtNameFilter.WordWrap")));
            // 
            // m_btnSearch
            // 
            this.m_btnSearch.AccessibleDescription = ((string)(resources.GetObject("m_btnSearch.AccessibleDescription")));
            this.m_btnSearch.AccessibleName = ((string)(resources.GetObject("m_btnSearch.AccessibleName")));
            this.m_btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnSearch.Anchor")));
            this.m_btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnSearch.BackgroundImage")));
            this.m_btnSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnSearch.Dock")));
            this.m_btnSearch.Enabled = ((bool)(resources.GetObject("m_btnSearch.Enabled")));
            this.m_btnSearch.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnSearch.FlatStyle")));
            this.m_btnSearch.Font = ((System.Drawing.Font)(resources.GetObject("m_btnSearch.Font")));
            this.m_btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("m_btnSearch.Image")));
            this.m_btnSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnSearch.ImageAlign")));
            this.m_btnSearch.ImageIndex = ((int)(resources.GetObject("m_btnSearch.ImageIndex")));
            this.m_btnSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnSearch.ImeMode")));
            this.m_btnSearch.Location = ((System.Drawing.Point)(resources.GetObject("m_btnSearch.Location")));
            this.m_btnSearch.Name = "m_btnSearch";
            this.m_btnSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnSearch.RightToLeft")));
            this.m_btnSearch.Size = ((System.Drawing.Size)(resources.GetObject("m_btnSearch.Size")));
            this.m_btnSearch.TabIndex = ((int)(resources.GetObject("m_btnSearch.TabIndex")));
            this.m_btnSearch.Text = resources.GetString("m_btnSearch.Text");
            this.m_btnSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnSearch.TextAlign")));
            this.m_ToolTip.SetToolTip(this.m_btnSearch, resources.GetString("m_btnSearch.ToolTip"));
            this.m_btnSearch.Visible = ((bool)(resources.GetObject("m_btnSearch.Visible")));
            this.m_btnSearch.Click += new System.EventHandler(this.OnSearchClick);
            // 
            // m_lblResults
            // 
            this.m_lblResults.AccessibleDescription = ((string)(resources.GetObject("m_lblResults.AccessibleDescription")));
            this.m_lblResults.AccessibleName = ((string)(resources.GetObject("m_lblResults.AccessibleName")));
            this.m_lblResults.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblResults.Anchor")));
            this.m_lblResults.AutoSize = ((bool)(resources.GetObject("m_lblResults.AutoSize")));
            this.m_lblResults.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblResults.Dock")));
            this.m_lblResults.Enabled = ((bool)(resources.GetObject("m_lblResults.Enabled")));
            this.m_lblResults.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_lblResults.Font = ((System.Drawing.Font)(resources.GetObject("m_lblResults.Font")));
            this.m_lblResults.Image = ((System.Drawing.Image)(resources.GetObject("m_lblResults.Image")));
            this.m_lblResults.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblResults.ImageAlign")));
            this.m_lblResults.ImageIndex = ((int)(resources.GetObject("m_lblResults.ImageIndex")));
            this.m_lblResults.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblResults.ImeMode")));
            this.m_lblResults.Location = ((System.Drawing.Point)(resources.GetObject("m_lblResults.Location")));
            this.m_lblResults.Name = "m_lblResults";
            this.m_lblResults.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblResults.RightToLeft")));
            this.m_lblResults.Size = ((System.Drawing.Size)(resources.GetObject("m_lblResults.Size")));
            this.m_lblResults.TabIndex = ((int)(resources.GetObject("m_lblResults.TabIndex")));
            this.m_lblResults.Text = resources.GetString("m_lblResults.Text");
            this.m_lblResults.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblResults.TextAlign")));
            this.m_ToolTip.SetToolTip(this.m_lblResults, resources.GetString("m_lblResults.ToolTip"));
            this.m_lblResults.Visible = ((bool)(resources.GetObject("m_lblResults.Visible")));
            // 
            // m_btnSelect
            // 
            this.m_btnSelect.AccessibleDescription = ((string)(resources.GetObject("m_btnSelect.AccessibleDescription")));
            this.m_btnSelect.AccessibleName = ((string)(resources.GetObject("m_btnSelect.AccessibleName")));
            this.m_btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnSelect.Anchor")));
            this.m_btnSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnSelect.BackgroundImage")));
            this.m_btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnSelect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnSelect.Dock")));
            this.m_btnSelect.Enabled = ((bool)(resources.GetObject("m_btnSelect.Enabled")));
            this.m_btnSelect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnSelect.FlatStyle")));
            this.m_btnSelect.Font = ((System.Drawing.Font)(resources.GetObject("m_btnSelect.Font")));
            this.m_btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("m_btnSelect.Image")));
            this.m_btnSelect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnSelect.ImageAlign")));
            this.m_btnSelect.ImageIndex = ((int)(resources.GetObject("m_btnSelect.ImageIndex")));
            this.m_btnSelect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnSelect.ImeMode")));
            this.m_btnSelect.Location = ((System.Drawing.Point)(resources.GetObject("m_btnSelect.Location")));
            this.m_btnSelect.Name = "m_btnSelect";
            this.m_btnSelect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnSelect.RightToLeft")));
            this.m_btnSelect.Size = ((System.Drawing.Size)(resources.GetObject("m_btnSelect.Size")));
            this.m_btnSelect.TabIndex = ((int)(resources.GetObject("m_btnSelect.TabIndex")));
            this.m_btnSelect.Text = resources.GetString("m_btnSelect.Text");
            this.m_btnSelect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnSelect.TextAlign")));
            this.m_ToolTip.SetToolTip(this.m_btnSelect, resources.GetString("m_btnSelect.ToolTip"));
            this.m_btnSelect.Visible = ((bool)(resources.GetObject("m_btnSelect.Visible")));
            this.m_btnSelect.Click += new System.EventHandler(this.OnSelectClick);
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
            this.m_ToolTip.SetToolTip(this.m_btnCancel, resources.GetString("m_btnCancel.ToolTip"));
            this.m_btnCancel.Visible = ((bool)(resources.GetObject("m_btnCancel.Visible")));
            this.m_btnCancel.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // m_lstResults
            // 
            this.m_lstResults.AccessibleDescription = ((string)(resources.GetObject("m_lstResults.AccessibleDescription")));
            this.m_lstResults.AccessibleName = ((string)(resources.GetObject("m_lstResults.AccessibleName")));
            this.m_lstResults.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_lstResults.Alignment")));
            this.m_lstResults.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lstResults.Anchor")));
            this.m_lstResults.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_lstResults.BackgroundImage")));
            this.m_lstResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                            this.m_chName,
                                                                                            this.m_chAgentAvailable});
            this.m_lstResults.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lstResults.Dock")));
            this.m_lstResults.Enabled = ((bool)(resources.GetObject("m_lstResults.Enabled")));
            this.m_lstResults.Font = ((System.Drawing.Font)(resources.GetObject("m_lstResults.Font")));
            this.m_lstResults.FullRowSelect = true;
            this.m_lstResults.HideSelection = false;
            this.m_lstResults.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lstResults.ImeMode")));
            this.m_lstResults.LabelWrap = ((bool)(resources.GetObject("m_lstResults.LabelWrap")));
            this.m_lstResults.Location = ((System.Drawing.Point)(resources.GetObject("m_lstResults.Location")));
            this.m_lstResults.MultiSelect = false;
            this.m_lstResults.Name = "m_lstResults";
            this.m_lstResults.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lstResults.RightToLeft")));
            this.m_lstResults.Size = ((System.Drawing.Size)(resources.GetObject("m_lstResults.Size")));
            this.m_lstResults.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_lstResults.TabIndex = ((int)(resources.GetObject("m_lstResults.TabIndex")));
            this.m_lstResults.Text = resources.GetString("m_lstResults.Text");
            this.m_ToolTip.SetToolTip(this.m_lstResults, resources.GetString("m_lstResults.ToolTip"));
            this.m_lstResults.View = System.Windows.Forms.View.Details;
            this.m_lstResults.Visible = ((bool)(resources.GetObject("m_lstResults.Visible")));
            this.m_lstResults.Enter += new System.EventHandler(this.OnResultsListEnter);
            this.m_txtContext.Enter += new System.EventHandler(this.OnEnterDomainText);
            this.m_txtNameFilter.Enter += new System.EventHandler(this.OnEnterFilterText);
            this.m_lstResults.SelectedIndexChanged += new System.EventHandler(this.OnResultsListSelectedIndexChanged);
            // 
            // m_chName
            // 
            this.m_chName.Text = resources.GetString("m_chName.Text");
            this.m_chName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_chName.TextAlign")));
            this.m_chName.Width = ((int)(resources.GetObject("m_chName.Width")));
            // 
            // m_chAgentAvailable
            // 
            this.m_chAgentAvailable.Text = resources.GetString("m_chAgentAvailable.Text");
            this.m_chAgentAvailable.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_chAgentAvailable.TextAlign")));
            this.m_chAgentAvailable.Width = ((int)(resources.GetObject("m_chAgentAvailable.Width")));
            // 
            // m_ToolTip
            // 
            this.m_ToolTip.AutomaticDelay = 0;
            this.m_ToolTip.ShowAlways = true;
            // 
            // m_rbShowAll
            // 
            this.m_rbShowAll.AccessibleDescription = ((string)(resources.GetObject("m_rbShowAll.AccessibleDescription")));
            this.m_rbShowAll.AccessibleName = ((string)(resources.GetObject("m_rbShowAll.AccessibleName")));
            this.m_rbShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_rbShowAll.Anchor")));
            this.m_rbShowAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_rbShowAll.Appearance")));
            this.m_rbShowAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_rbShowAll.BackgroundImage")));
            this.m_rbShowAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbShowAll.CheckAlign")));
            this.m_rbShowAll.Checked = true;
            this.m_rbShowAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_rbShowAll.Dock")));
            this.m_rbShowAll.Enabled = ((bool)(resources.GetObject("m_rbShowAll.Enabled")));
            this.m_rbShowAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_rbShowAll.FlatStyle")));
            this.m_rbShowAll.Font = ((System.Drawing.Font)(resources.GetObject("m_rbShowAll.Font")));
            this.m_rbShowAll.Image = ((System.Drawing.Image)(resources.GetObject("m_rbShowAll.Image")));
            this.m_rbShowAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbShowAll.ImageAlign")));
            this.m_rbShowAll.ImageIndex = ((int)(resources.GetObject("m_rbShowAll.ImageIndex")));
            this.m_rbShowAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_rbShowAll.ImeMode")));
            this.m_rbShowAll.Location = ((System.Drawing.Point)(resources.GetObject("m_rbShowAll.Location")));
            this.m_rbShowAll.Name = "m_rbShowAll";
            this.m_rbShowAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_rbShowAll.RightToLeft")));
            this.m_rbShowAll.Size = ((System.Drawing.Size)(resources.GetObject("m_rbShowAll.Size")));
            this.m_rbShowAll.TabIndex = ((int)(resources.GetObject("m_rbShowAll.TabIndex")));
            this.m_rbShowAll.TabStop = true;
            this.m_rbShowAll.Text = resources.GetString("m_rbShowAll.Text");
            this.m_rbShowAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbShowAll.TextAlign")));
            this.m_ToolTip.SetToolTip(this.m_rbShowAll, resources.GetString("m_rbShowAll.ToolTip"));
            this.m_rbShowAll.Visible = ((bool)(resources.GetObject("m_rbShowAll.Visible")));
            // 
            // m_rbAgentInstalled
            // 
            this.m_rbAgentInstalled.AccessibleDescription = ((string)(resources.GetObject("m_rbAgentInstalled.AccessibleDescription")));
            this.m_rbAgentInstalled.AccessibleName = ((string)(resources.GetObject("m_rbAgentInstalled.AccessibleName")));
            this.m_rbAgentInstalled.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_rbAgentInstalled.Anchor")));
            this.m_rbAgentInstalled.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_rbAgentInstalled.Appearance")));
            this.m_rbAgentInstalled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_rbAgentInstalled.BackgroundImage")));
            this.m_rbAgentInstalled.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbAgentInstalled.CheckAlign")));
            this.m_rbAgentInstalled.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_rbAgentInstalled.Dock")));
            this.m_rbAgentInstalled.Enabled = ((bool)(resources.GetObject("m_rbAgentInstalled.Enabled")));
            this.m_rbAgentInstalled.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_rbAgentInstalled.FlatStyle")));
            this.m_rbAgentInstalled.Font = ((System.Drawing.Font)(resources.GetObject("m_rbAgentInstalled.Font")));
            this.m_rbAgentInstalled.Image = ((System.Drawing.Image)(resources.GetObject("m_rbAgentInstalled.Image")));
            this.m_rbAgentInstalled.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbAgentInstalled.ImageAlign")));
            this.m_rbAgentInstalled.ImageIndex = ((int)(resources.GetObject("m_rbAgentInstalled.ImageIndex")));
            this.m_rbAgentInstalled.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_rbAgentInstalled.ImeMode")));
            this.m_rbAgentInstalled.Location = ((System.Drawing.Point)(resources.GetObject("m_rbAgentInstalled.Location")));
            this.m_rbAgentInstalled.Name = "m_rbAgentInstalled";
            this.m_rbAgentInstalled.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_rbAgentInstalled.RightToLeft")));
            this.m_rbAgentInstalled.Size = ((System.Drawing.Size)(resources.GetObject("m_rbAgentInstalled.Size")));
            this.m_rbAgentInstalled.TabIndex = ((int)(resources.GetObject("m_rbAgentInstalled.TabIndex")));
            this.m_rbAgentInstalled.Text = resources.GetString("m_rbAgentInstalled.Text");
            this.m_rbAgentInstalled.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbAgentInstalled.TextAlign")));
            this.m_ToolTip.SetToolTip(this.m_rbAgentInstalled, resources.GetString("m_rbAgentInstalled.ToolTip"));
            this.m_rbAgentInstalled.Visible = ((bool)(resources.GetObject("m_rbAgentInstalled.Visible")));
            // 
            // m_rbAgentNotInstalled
            // 
            this.m_rbAgentNotInstalled.AccessibleDescription = ((string)(resources.GetObject("m_rbAgentNotInstalled.AccessibleDescription")));
            this.m_rbAgentNotInstalled.AccessibleName = ((string)(resources.GetObject("m_rbAgentNotInstalled.AccessibleName")));
            this.m_rbAgentNotInstalled.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_rbAgentNotInstalled.Anchor")));
            this.m_rbAgentNotInstalled.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_rbAgentNotInstalled.Appearance")));
            this.m_rbAgentNotInstalled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_rbAgentNotInstalled.BackgroundImage")));
            this.m_rbAgentNotInstalled.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbAgentNotInstalled.CheckAlign")));
            this.m_rbAgentNotInstalled.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_rbAgentNotInstalled.Dock")));
            this.m_rbAgentNotInstalled.Enabled = ((bool)(resources.GetObject("m_rbAgentNotInstalled.Enabled")));
            this.m_rbAgentNotInstalled.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_rbAgentNotInstalled.FlatStyle")));
            this.m_rbAgentNotInstalled.Font = ((System.Drawing.Font)(resources.GetObject("m_rbAgentNotInstalled.Font")));
            this.m_rbAgentNotInstalled.Image = ((System.Drawing.Image)(resources.GetObject("m_rbAgentNotInstalled.Image")));
            this.m_rbAgentNotInstalled.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbAgentNotInstalled.ImageAlign")));
            this.m_rbAgentNotInstalled.ImageIndex = ((int)(resources.GetObject("m_rbAgentNotInstalled.ImageIndex")));
            this.m_rbAgentNotInstalled.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_rbAgentNotInstalled.ImeMode")));
            this.m_rbAgentNotInstalled.Location = ((System.Drawing.Point)(resources.GetObject("m_rbAgentNotInstalled.Location")));
            this.m_rbAgentNotInstalled.Name = "m_rbAgentNotInstalled";
            this.m_rbAgentNotInstalled.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_rbAgentNotInstalled.RightToLeft")));
            this.m_rbAgentNotInstalled.Size = ((System.Drawing.Size)(resources.GetObject("m_rbAgentNotInstalled.Size")));
            this.m_rbAgentNotInstalled.TabIndex = ((int)(resources.GetObject("m_rbAgentNotInstalled.TabIndex")));
            this.m_rbAgentNotInstalled.Text = resources.GetString("m_rbAgentNotInstalled.Text");
            this.m_rbAgentNotInstalled.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rbAgentNotInstalled.TextAlign")));
            this.m_ToolTip.SetToolTip(this.m_rbAgentNotInstalled, resources.GetString("m_rbAgentNotInstalled.ToolTip"));
            this.m_rbAgentNotInstalled.Visible = ((bool)(resources.GetObject("m_rbAgentNotInstalled.Visible")));
            // 
            // m_gbResultsFilter
            // 
            this.m_gbResultsFilter.AccessibleDescription = ((string)(resources.GetObject("m_gbResultsFilter.AccessibleDescription")));
            this.m_gbResultsFilter.AccessibleName = ((string)(resources.GetObject("m_gbResultsFilter.AccessibleName")));
            this.m_gbResultsFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_gbResultsFilter.Anchor")));
            this.m_gbResultsFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_gbResultsFilter.BackgroundImage")));
            this.m_gbResultsFilter.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.m_rbAgentInstalled,
                                                                                            this.m_rbAgentNotInstalled,
                                                                                            this.m_rbShowAll});
            this.m_gbResultsFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_gbResultsFilter.Dock")));
            this.m_gbResultsFilter.Enabled = ((bool)(resources.GetObject("m_gbResultsFilter.Enabled")));
            this.m_gbResultsFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_gbResultsFilter.Font = ((System.Drawing.Font)(resources.GetObject("m_gbResultsFilter.Font")));
            this.m_gbResultsFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_gbResultsFilter.ImeMode")));
            this.m_gbResultsFilter.Location = ((System.Drawing.Point)(resources.GetObject("m_gbResultsFilter.Location")));
            this.m_gbResultsFilter.Name = "m_gbResultsFilter";
            this.m_gbResultsFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_gbResultsFilter.RightToLeft")));
            this.m_gbResultsFilter.Size = ((System.Drawing.Size)(resources.GetObject("m_gbResultsFilter.Size")));
            this.m_gbResultsFilter.TabIndex = ((int)(resources.GetObject("m_gbResultsFilter.TabIndex")));
            this.m_gbResultsFilter.TabStop = false;
            this.m_gbResultsFilter.Text = resources.GetString("m_gbResultsFilter.Text");
            this.m_ToolTip.SetToolTip(this.m_gbResultsFilter, resources.GetString("m_gbResultsFilter.ToolTip"));
            this.m_gbResultsFilter.Visible = ((bool)(resources.GetObject("m_gbResultsFilter.Visible")));
            // 
            // ComputerBrowser
            // 
            this.AcceptButton = this.m_btnSearch;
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
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_gbResultsFilter,
                                                                          this.m_lstResults,
                                                                          this.m_btnCancel,
                                                                          this.m_btnSelect,
                                                                          this.m_lblResults,
                                                                          this.m_btnSearch,
                                                                          this.m_lblNameFilter,
                                                                          this.m_txtNameFilter,
                                                                          this.m_lblContext,
                                                                          this.m_txtContext});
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
            this.Name = "ComputerBrowser";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.m_ToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.m_gbResultsFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		private void OnSearchClick(object sender, System.EventArgs e)
		{	
			////////////////////////
			// Reset what the dialog looks like for results
			m_lstResults.Items.Clear();

			// The search runs on the UI thread; Select stays disabled until a row is selected
			// again through OnResultsListSelectedIndexChanged.
			m_btnSearch.Enabled = false;
			m_btnSelect.Enabled = false;

            ArrayList resultsCollection = null;
            ArrayList searchProps = null;
            bool bAgentInstalled = false;
			
			Cursor.Current = Cursors.WaitCursor;
			bool bSearchResult = false;

			////////////////////////
			// Perform LDAP query on search string provided in directory provided

            try
            {
                resultsCollection = new ArrayList();
                searchProps = null;
                PqActiveDirectory.ActiveDirectoryConfig adconfig = new PqActiveDirectory.ActiveDirectoryConfig();

                string sNameFilter = m_txtNameFilter.Text;
                string sSearchAll = "*";
                // Empty input becomes "*", which matches everything.
                if (sNameFilter == "")
                {
                    // if no input then search for anything
                    sNameFilter = sSearchAll;
                }
                // Input with no wildcard is wrapped for a contains match, so "web" becomes
                // "*web*"; "web*" already has one and is passed unchanged.
                if (sNameFilter.IndexOf(sSearchAll) == -1)
                {
                    // append with *
                    sNameFilter = sSearchAll + sNameFilter + sSearchAll;
                }
                // The context box text is used as the place to search; each item returned in
                // resultsCollection is treated as a DirectoryEntry below.
                bSearchResult = adconfig.Search(m_txtContext.Text, null, null, null, sNameFilter, ref resultsCollection, ref searchProps);
            }
            catch (System.Exception )
            {
                // Any exception shows one generic localized error and leaves the list empty.
                System.Windows.Forms.MessageBox.Show(StringTable.GetString(Str.ERR_MSG_SELECT_MACHINES), StringTable.GetString(Str.TITLE_SELECT_MACHINES));
                bSearchResult = false;
            }
            
            if (bSearchResult &&
                 resultsCollection != null)
            {
                System.Windows.Forms.ListViewItem lvi;
                
                string sAgentYes = StringTable.GetString(Str.COMPUTERBROWSER_AGENT_YES);
                string sAgentNo  = StringTable.GetString(Str.COMPUTERBROWSER_AGENT_NO);

                foreach (System.DirectoryServices.DirectoryEntry machine in resultsCollection)
                {
                    bAgentInstalled = false;
                    // The row text is the first value of the account's name property; this text is
                    // what OnSelectClick later returns.
                    lvi = new ListViewItem((string)machine.Properties["name"][0], 0);
                    // StartsWith here is case- and culture-sensitive; an account with no service
                    // principal names is shown as No.
                    foreach (string spn in machine.Properties["serviceprincipalname"])
                    {	
                        if (spn.StartsWith(m_sServicePrincipalName))
                        {
                            bAgentInstalled = true;
                            break;
                        }
                    }	
					if( bAgentInstalled ) 
						lvi.SubItems.Add(sAgentYes);
					else
						lvi.SubItems.Add(sAgentNo);

					// The radio buttons are read only during a search, so changing them does not
					// refilter the list until Search is pressed again.
					if( bAgentInstalled) 
					{
						if( m_rbShowAll.Checked ||
							m_rbAgentInstalled.Checked) 
						{
							m_lstResults.Items.Add( lvi );
						}
					}
					else 
					{
						if( m_rbShowAll.Checked ||
							m_rbAgentNotInstalled.Checked) 
						{
							m_lstResults.Items.Add( lvi );
						}
					}
                }
                // Disposed only after the loop: entries from one search may share a connection.
                foreach (System.DirectoryServices.DirectoryEntry machine in resultsCollection)
                    machine.Dispose();
            }

			Cursor.Current = Cursors.Default;
			
			m_btnSearch.Enabled = true;
			
			////////////////////////
			// Determine what the next default button to press is
			if( m_lstResults.Items.Count > 0 ) 
			{
				// Moving focus to the list fires OnResultsListEnter, which selects the first row
				// and so enables Select.
				this.AcceptButton = m_btnSelect;
				m_lstResults.Focus();
			}
			else
			{
				// With no rows, Enter keeps repeating the search.
				this.AcceptButton = m_btnSearch;
			}
				
		}

        private void OnCancelClick(object sender, System.EventArgs e)
        {
            this.Close();
        }

		private void OnSelectClick(object sender, System.EventArgs e)
		{
			////////////////////////
			// Move results from list into member
			foreach( ListViewItem lvi in m_lstResults.SelectedItems )
			{
                // Only the name column is kept; the agent column is dropped.
                m_selectedMachines.Add(lvi.Text);
			}

            this.Close();
		}

		private void OnEnterDomainText(object sender, System.EventArgs e)
		{
            this.AcceptButton = m_btnSearch;
		}

		private void OnEnterFilterText(object sender, System.EventArgs e)
		{
            this.AcceptButton = m_btnSearch;
		}

		private void OnResultsListSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Select is enabled only while at least one row is selected.
			if( m_lstResults.SelectedItems.Count > 0 ) 
			{
				m_btnSelect.Enabled = true;
			}
			else 
			{
				m_btnSelect.Enabled = false;
			}
		}

		private void OnResultsListEnter(object sender, System.EventArgs e)
		{
			////////////////////////
			// Select first item in list if list contains items but no items is selected
			if( m_lstResults.Items.Count > 0 &&
				m_lstResults.SelectedItems.Count == 0 ) 
			{
				// Selecting the first row gives Enter on the Select button something to return.
				m_lstResults.Items[0].Selected = true;
			}
		}

        /// <summary>
        /// Read after ShowDialog returns; holds name strings and is the same list instance on every
        /// call.
        /// </summary>
        public ArrayList SelectedMachines
        {
            get 
			{ 			
				return m_selectedMachines;
			}
        }

		/// <summary>
		/// Set before showing the dialog; without it, only one name can be returned.
		/// </summary>
		[Description("Whether to allow multi-select in the results list.")]    
        public bool AllowMultiSelect
        {
            get { return m_lstResults.MultiSelect; }
			set { m_lstResults.MultiSelect = value; }
        }
	}
}
