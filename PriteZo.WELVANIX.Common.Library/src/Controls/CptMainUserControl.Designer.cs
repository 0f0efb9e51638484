using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.Common.Library.Controls
{
    [UseCase("020-020-010-030-050-030")]
    public class CptMainUserControl : UserControl, IUserControl
    {
        #region Constructor
        public CptMainUserControl()
        {
            InitializeComponent();
        }
        #endregion

        public object DataContext { get; set; }


        private void spcTreeview_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private void CptMainUserControl_Load(object sender, EventArgs e)
        {
            this.lstPayloadData.Items.Clear();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CptMainUserControl));
            this.spcMain = new System.Windows.Forms.SplitContainer();
            this.Panel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLibraries = new System.Windows.Forms.Label();
            this.tsDataSources = new System.Windows.Forms.ToolStrip();
            this.btnLibraryFilter = new System.Windows.Forms.ToolStripButton();
            this.btnLibraryFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnRefreshLibraries = new System.Windows.Forms.ToolStripButton();
            this.tbtnPopout = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAboutLibraries = new System.Windows.Forms.ToolStripButton();
            this.spcTextTree = new System.Windows.Forms.SplitContainer();
            this.ctlInstructionalText = new InstructionalTextControl();
            this.tbcStatusTreeview = new System.Windows.Forms.TabControl();
            this.tbcStatusTreeviewPg2 = new System.Windows.Forms.TabPage();
            this.spcTreeview = new System.Windows.Forms.SplitContainer();
            this.lblAdditionalContent = new System.Windows.Forms.Label();
            this.tlsProcessing = new System.Windows.Forms.ToolStrip();
            this.btnWarning = new System.Windows.Forms.ToolStripButton();
            this.btnUpdateSynopsis = new System.Windows.Forms.ToolStripButton();
            this.lblProgressMessage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.trvLibraryData = new ctrlTreeviewUserControl();
            this.tbcStatusTreeviewPg1 = new System.Windows.Forms.TabPage();
            this.spcProgressImgBar = new System.Windows.Forms.SplitContainer();
            this.pbxMainStatusImage = new System.Windows.Forms.PictureBox();
            this.pgbMainStatusBar = new System.Windows.Forms.ProgressBar();
            this.lstPayloadData = new System.Windows.Forms.ListBox();
            this.chkBullets = new System.Windows.Forms.CheckBox();
            this.chkDiag = new System.Windows.Forms.CheckBox();
            this.chkClearTextBox = new System.Windows.Forms.CheckBox();
            this.chkDeveloperMode = new System.Windows.Forms.CheckBox();
            this.chkStatusOrder = new System.Windows.Forms.CheckBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).BeginInit();
            this.spcMain.Panel1.SuspendLayout();
            this.spcMain.Panel2.SuspendLayout();
            this.spcMain.SuspendLayout();
            this.Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tsDataSources.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcTextTree)).BeginInit();
            this.spcTextTree.Panel1.SuspendLayout();
            this.spcTextTree.Panel2.SuspendLayout();
            this.spcTextTree.SuspendLayout();
            this.tbcStatusTreeview.SuspendLayout();
            this.tbcStatusTreeviewPg2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcTreeview)).BeginInit();
            this.spcTreeview.Panel1.SuspendLayout();
            this.spcTreeview.Panel2.SuspendLayout();
            this.spcTreeview.SuspendLayout();
            this.tlsProcessing.SuspendLayout();
            this.tbcStatusTreeviewPg1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcProgressImgBar)).BeginInit();
            this.spcProgressImgBar.Panel1.SuspendLayout();
            this.spcProgressImgBar.Panel2.SuspendLayout();
            this.spcProgressImgBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMainStatusImage)).BeginInit();
            this.SuspendLayout();
            // 
            // spcMain
            // 
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.Location = new System.Drawing.Point(0, 0);
            this.spcMain.Name = "spcMain";
            this.spcMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcMain.Panel1
            // 
            this.spcMain.Panel1.Controls.Add(this.Panel);
            // 
            // spcMain.Panel2
            // 
            this.spcMain.Panel2.Controls.Add(this.chkBullets);
            this.spcMain.Panel2.Controls.Add(this.chkDiag);
            this.spcMain.Panel2.Controls.Add(this.chkClearTextBox);
            this.spcMain.Panel2.Controls.Add(this.chkDeveloperMode);
            this.spcMain.Panel2.Controls.Add(this.chkStatusOrder);
            this.spcMain.Panel2.Controls.Add(this.txtStatus);
            this.spcMain.Size = new System.Drawing.Size(272, 708);
            this.spcMain.SplitterDistance = 621;
            this.spcMain.TabIndex = 0;
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.panel1);
            this.Panel.Controls.Add(this.spcTextTree);
            this.Panel.Controls.Add(this.lstPayloadData);
            this.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel.Location = new System.Drawing.Point(0, 0);
            this.Panel.Margin = new System.Windows.Forms.Padding(2);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(272, 621);
            this.Panel.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblLibraries);
            this.panel1.Controls.Add(this.tsDataSources);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(272, 27);
            this.panel1.TabIndex = 7;
            // 
            // lblLibraries
            // 
            this.lblLibraries.AutoSize = true;
            this.lblLibraries.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblLibraries.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLibraries.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLibraries.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLibraries.Location = new System.Drawing.Point(207, 0);
            this.lblLibraries.Name = "lblLibraries";
            this.lblLibraries.Size = new System.Drawing.Size(65, 19);
            this.lblLibraries.TabIndex = 5;
            this.lblLibraries.Text = "Libraries";
            // 
            // tsDataSources
            // 
            this.tsDataSources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsDataSources.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsDataSources.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLibraryFilter,
            this.btnLibraryFolder,
            this.toolStripSeparator1,
            this.tbtnRefreshLibraries,
            this.tbtnPopout,
            this.toolStripSeparator2,
            this.btnAboutLibraries});
            this.tsDataSources.Location = new System.Drawing.Point(0, 0);
            this.tsDataSources.Name = "tsDataSources";
            this.tsDataSources.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tsDataSources.Size = new System.Drawing.Size(272, 27);
            this.tsDataSources.TabIndex = 3;
            this.tsDataSources.Text = "toolStrip1";
            // 
            // btnLibraryFilter
            // 
            this.btnLibraryFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLibraryFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnLibraryFilter.Image")));
            this.btnLibraryFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLibraryFilter.Name = "btnLibraryFilter";
            this.btnLibraryFilter.Size = new System.Drawing.Size(24, 24);
            this.btnLibraryFilter.Tag = "LibraryFilter";
            this.btnLibraryFilter.Text = "Library Filter";
            // 
            // btnLibraryFolder
            // 
            this.btnLibraryFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLibraryFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnLibraryFolder.Image")));
            this.btnLibraryFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLibraryFolder.Name = "btnLibraryFolder";
            this.btnLibraryFolder.Size = new System.Drawing.Size(24, 24);
            this.btnLibraryFolder.Tag = "OpenLibraryFolder";
            this.btnLibraryFolder.Text = "Open Library Folder";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator1.Tag = ":Separator";
            this.toolStripSeparator1.Visible = false;
            // 
            // tbtnRefreshLibraries
            // 
            this.tbtnRefreshLibraries.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtnRefreshLibraries.Image = ((System.Drawing.Image)(resources.GetObject("tbtnRefreshLibraries.Image")));
            this.tbtnRefreshLibraries.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnRefreshLibraries.Name = "tbtnRefreshLibraries";
            this.tbtnRefreshLibraries.Size = new System.Drawing.Size(24, 24);
            this.tbtnRefreshLibraries.Tag = "RefreshLibraries";
            this.tbtnRefreshLibraries.Text = "RefreshLibraries Text";
            this.tbtnRefreshLibraries.ToolTipText = "Refresh Libraries ";
            // 
            // tbtnPopout
            // 
            this.tbtnPopout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtnPopout.Image = ((System.Drawing.Image)(resources.GetObject("tbtnPopout.Image")));
            this.tbtnPopout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnPopout.Name = "tbtnPopout";
            this.tbtnPopout.Size = new System.Drawing.Size(24, 24);
            this.tbtnPopout.Tag = "PopOut";
            this.tbtnPopout.Text = "Toggle Instructional Text Pop-out";
            this.tbtnPopout.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // btnAboutLibraries
            // 
            this.btnAboutLibraries.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAboutLibraries.Image = ((System.Drawing.Image)(resources.GetObject("btnAboutLibraries.Image")));
            this.btnAboutLibraries.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAboutLibraries.Name = "btnAboutLibraries";
            this.btnAboutLibraries.Size = new System.Drawing.Size(24, 24);
            this.btnAboutLibraries.Tag = "AboutBuiltInLibraries";
            this.btnAboutLibraries.Text = global::PriteZo.WELVANIX.Common.Library.Properties.Resources.About_BuiltIn_Libraries_Caption;
            // 
            // spcTextTree
            // 
            this.spcTextTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spcTextTree.Location = new System.Drawing.Point(4, 106);
            this.spcTextTree.Margin = new System.Windows.Forms.Padding(2);
            this.spcTextTree.Name = "spcTextTree";
            this.spcTextTree.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcTextTree.Panel1
            // 
            this.spcTextTree.Panel1.Controls.Add(this.ctlInstructionalText);
            // 
            // spcTextTree.Panel2
            // 
            this.spcTextTree.Panel2.Controls.Add(this.tbcStatusTreeview);
            this.spcTextTree.Size = new System.Drawing.Size(263, 513);
            this.spcTextTree.SplitterDistance = 191;
            this.spcTextTree.SplitterWidth = 3;
            this.spcTextTree.TabIndex = 6;
            // 
            // ctlInstructionalText
            // 
            this.ctlInstructionalText.AppSettings = null;
            this.ctlInstructionalText.DataContext = null;
            this.ctlInstructionalText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlInstructionalText.EventAggregator = null;
            this.ctlInstructionalText.IocContainer = null;
            this.ctlInstructionalText.IsInstructionalTextVisible = true;
            this.ctlInstructionalText.IsToolstripVisible = true;
            this.ctlInstructionalText.Location = new System.Drawing.Point(0, 0);
            this.ctlInstructionalText.Logger = null;
            this.ctlInstructionalText.Margin = new System.Windows.Forms.Padding(2);
            this.ctlInstructionalText.Name = "ctlInstructionalText";
            this.ctlInstructionalText.Presenter = null;
            this.ctlInstructionalText.Size = new System.Drawing.Size(263, 191);
            this.ctlInstructionalText.TabIndex = 0;
            // 
            // tbcStatusTreeview
            // 
            this.tbcStatusTreeview.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tbcStatusTreeview.Controls.Add(this.tbcStatusTreeviewPg2);
            this.tbcStatusTreeview.Controls.Add(this.tbcStatusTreeviewPg1);
            this.tbcStatusTreeview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcStatusTreeview.Location = new System.Drawing.Point(0, 0);
            this.tbcStatusTreeview.Margin = new System.Windows.Forms.Padding(2);
            this.tbcStatusTreeview.Name = "tbcStatusTreeview";
            this.tbcStatusTreeview.SelectedIndex = 0;
            this.tbcStatusTreeview.Size = new System.Drawing.Size(263, 319);
            this.tbcStatusTreeview.TabIndex = 2;
            // 
            // tbcStatusTreeviewPg2
            // 
            this.tbcStatusTreeviewPg2.Controls.Add(this.spcTreeview);
            this.tbcStatusTreeviewPg2.Location = new System.Drawing.Point(4, 25);
            this.tbcStatusTreeviewPg2.Margin = new System.Windows.Forms.Padding(2);
            this.tbcStatusTreeviewPg2.Name = "tbcStatusTreeviewPg2";
            this.tbcStatusTreeviewPg2.Padding = new System.Windows.Forms.Padding(2);
            this.tbcStatusTreeviewPg2.Size = new System.Drawing.Size(255, 290);
            this.tbcStatusTreeviewPg2.TabIndex = 1;
            this.tbcStatusTreeviewPg2.Text = "Treeview";
            // 
            // spcTreeview
            // 
            this.spcTreeview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcTreeview.IsSplitterFixed = true;
            this.spcTreeview.Location = new System.Drawing.Point(2, 2);
            this.spcTreeview.Margin = new System.Windows.Forms.Padding(2);
            this.spcTreeview.Name = "spcTreeview";
            this.spcTreeview.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcTreeview.Panel1
            // 
            this.spcTreeview.Panel1.Controls.Add(this.lblAdditionalContent);
            this.spcTreeview.Panel1.Controls.Add(this.tlsProcessing);
            // 
            // spcTreeview.Panel2
            // 
            this.spcTreeview.Panel2.Controls.Add(this.trvLibraryData);
            this.spcTreeview.Size = new System.Drawing.Size(251, 286);
            this.spcTreeview.SplitterDistance = 25;
            this.spcTreeview.SplitterWidth = 3;
            this.spcTreeview.TabIndex = 8;
            this.spcTreeview.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.spcTreeview_SplitterMoved);
            // 
            // lblAdditionalContent
            // 
            this.lblAdditionalContent.AutoSize = true;
            this.lblAdditionalContent.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAdditionalContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAdditionalContent.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblAdditionalContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdditionalContent.Location = new System.Drawing.Point(126, 0);
            this.lblAdditionalContent.Name = "lblAdditionalContent";
            this.lblAdditionalContent.Size = new System.Drawing.Size(125, 19);
            this.lblAdditionalContent.TabIndex = 7;
            this.lblAdditionalContent.Text = "Additional Content";
            // 
            // tlsProcessing
            // 
            this.tlsProcessing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlsProcessing.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsProcessing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnWarning,
            this.btnUpdateSynopsis,
            this.lblProgressMessage,
            this.toolStripLabel1});
            this.tlsProcessing.Location = new System.Drawing.Point(0, 0);
            this.tlsProcessing.Name = "tlsProcessing";
            this.tlsProcessing.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tlsProcessing.Size = new System.Drawing.Size(251, 25);
            this.tlsProcessing.TabIndex = 1;
            this.tlsProcessing.Text = "toolStrip1";
            // 
            // btnWarning
            // 
            this.btnWarning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWarning.Image = ((System.Drawing.Image)(resources.GetObject("btnWarning.Image")));
            this.btnWarning.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWarning.Name = "btnWarning";
            this.btnWarning.Size = new System.Drawing.Size(24, 22);
            this.btnWarning.Tag = "UpdateWarning";
            this.btnWarning.Text = "Update Warning";
            this.btnWarning.ToolTipText = "Objective and Endpoints sychronization may be required";
            this.btnWarning.Visible = false;
            // 
            // btnUpdateSynopsis
            // 
            this.btnUpdateSynopsis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUpdateSynopsis.Enabled = false;
            this.btnUpdateSynopsis.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateSynopsis.Image")));
            this.btnUpdateSynopsis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdateSynopsis.Name = "btnUpdateSynopsis";
            this.btnUpdateSynopsis.Size = new System.Drawing.Size(24, 22);
            this.btnUpdateSynopsis.Tag = "UpdateSynopsis";
            this.btnUpdateSynopsis.Text = "Update Synopsis";
            // 
            // lblProgressMessage
            // 
            this.lblProgressMessage.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblProgressMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblProgressMessage.Name = "lblProgressMessage";
            this.lblProgressMessage.Size = new System.Drawing.Size(33, 22);
            this.lblProgressMessage.Text = "Busy";
            this.lblProgressMessage.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 22);
            // 
            // trvLibraryData
            // 
            this.trvLibraryData.BackColor = System.Drawing.Color.White;
            this.trvLibraryData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvLibraryData.Location = new System.Drawing.Point(0, 0);
            this.trvLibraryData.Margin = new System.Windows.Forms.Padding(2);
            this.trvLibraryData.Name = "trvLibraryData";
            this.trvLibraryData.SelectedNode = null;
            this.trvLibraryData.ShowNodeToolTips = false;
            this.trvLibraryData.Size = new System.Drawing.Size(251, 258);
            this.trvLibraryData.TabIndex = 4;
            // 
            // tbcStatusTreeviewPg1
            // 
            this.tbcStatusTreeviewPg1.Controls.Add(this.spcProgressImgBar);
            this.tbcStatusTreeviewPg1.Location = new System.Drawing.Point(4, 25);
            this.tbcStatusTreeviewPg1.Margin = new System.Windows.Forms.Padding(2);
            this.tbcStatusTreeviewPg1.Name = "tbcStatusTreeviewPg1";
            this.tbcStatusTreeviewPg1.Padding = new System.Windows.Forms.Padding(2);
            this.tbcStatusTreeviewPg1.Size = new System.Drawing.Size(255, 290);
            this.tbcStatusTreeviewPg1.TabIndex = 0;
            this.tbcStatusTreeviewPg1.Text = "StatusBarImage";
            this.tbcStatusTreeviewPg1.UseVisualStyleBackColor = true;
            // 
            // spcProgressImgBar
            // 
            this.spcProgressImgBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcProgressImgBar.Location = new System.Drawing.Point(2, 2);
            this.spcProgressImgBar.Margin = new System.Windows.Forms.Padding(2);
            this.spcProgressImgBar.Name = "spcProgressImgBar";
            this.spcProgressImgBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcProgressImgBar.Panel1
            // 
            this.spcProgressImgBar.Panel1.Controls.Add(this.pbxMainStatusImage);
            // 
            // spcProgressImgBar.Panel2
            // 
            this.spcProgressImgBar.Panel2.Controls.Add(this.pgbMainStatusBar);
            this.spcProgressImgBar.Size = new System.Drawing.Size(251, 286);
            this.spcProgressImgBar.SplitterDistance = 250;
            this.spcProgressImgBar.SplitterWidth = 3;
            this.spcProgressImgBar.TabIndex = 1;
            // 
            // pbxMainStatusImage
            // 
            this.pbxMainStatusImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxMainStatusImage.Location = new System.Drawing.Point(0, 0);
            this.pbxMainStatusImage.Margin = new System.Windows.Forms.Padding(2);
            this.pbxMainStatusImage.Name = "pbxMainStatusImage";
            this.pbxMainStatusImage.Size = new System.Drawing.Size(251, 250);
            this.pbxMainStatusImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxMainStatusImage.TabIndex = 0;
            this.pbxMainStatusImage.TabStop = false;
            // 
            // pgbMainStatusBar
            // 
            this.pgbMainStatusBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgbMainStatusBar.Location = new System.Drawing.Point(0, 0);
            this.pgbMainStatusBar.Margin = new System.Windows.Forms.Padding(2);
            this.pgbMainStatusBar.Name = "pgbMainStatusBar";
            this.pgbMainStatusBar.Size = new System.Drawing.Size(251, 33);
            this.pgbMainStatusBar.TabIndex = 0;
            // 
            // lstPayloadData
            // 
            this.lstPayloadData.AllowDrop = true;
            this.lstPayloadData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPayloadData.FormattingEnabled = true;
            this.lstPayloadData.Location = new System.Drawing.Point(5, 32);
            this.lstPayloadData.Name = "lstPayloadData";
            this.lstPayloadData.Size = new System.Drawing.Size(264, 69);
            this.lstPayloadData.TabIndex = 1;
            // 
            // chkBullets
            // 
            this.chkBullets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBullets.AutoSize = true;
            this.chkBullets.Checked = true;
            this.chkBullets.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBullets.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBullets.Location = new System.Drawing.Point(184, 50);
            this.chkBullets.Margin = new System.Windows.Forms.Padding(2);
            this.chkBullets.Name = "chkBullets";
            this.chkBullets.Size = new System.Drawing.Size(47, 14);
            this.chkBullets.TabIndex = 3;
            this.chkBullets.Text = "Bullets";
            this.chkBullets.UseVisualStyleBackColor = true;
            this.chkBullets.Visible = false;
            // 
            // chkDiag
            // 
            this.chkDiag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDiag.AutoSize = true;
            this.chkDiag.Checked = true;
            this.chkDiag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDiag.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDiag.Location = new System.Drawing.Point(142, 50);
            this.chkDiag.Margin = new System.Windows.Forms.Padding(2);
            this.chkDiag.Name = "chkDiag";
            this.chkDiag.Size = new System.Drawing.Size(40, 14);
            this.chkDiag.TabIndex = 9;
            this.chkDiag.Tag = "btnDeveloperMode";
            this.chkDiag.Text = "Diag";
            this.chkDiag.UseVisualStyleBackColor = true;
            // 
            // chkClearTextBox
            // 
            this.chkClearTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkClearTextBox.AutoSize = true;
            this.chkClearTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClearTextBox.Location = new System.Drawing.Point(7, 51);
            this.chkClearTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.chkClearTextBox.Name = "chkClearTextBox";
            this.chkClearTextBox.Size = new System.Drawing.Size(43, 14);
            this.chkClearTextBox.TabIndex = 7;
            this.chkClearTextBox.Tag = "btnClearTextBox";
            this.chkClearTextBox.Text = "Clear";
            this.chkClearTextBox.UseVisualStyleBackColor = true;
            this.chkClearTextBox.Visible = false;
            // 
            // chkDeveloperMode
            // 
            this.chkDeveloperMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDeveloperMode.AutoSize = true;
            this.chkDeveloperMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDeveloperMode.Location = new System.Drawing.Point(93, 51);
            this.chkDeveloperMode.Margin = new System.Windows.Forms.Padding(2);
            this.chkDeveloperMode.Name = "chkDeveloperMode";
            this.chkDeveloperMode.Size = new System.Drawing.Size(38, 14);
            this.chkDeveloperMode.TabIndex = 8;
            this.chkDeveloperMode.Tag = "btnDeveloperMode";
            this.chkDeveloperMode.Text = "Dev";
            this.chkDeveloperMode.UseVisualStyleBackColor = true;
            this.chkDeveloperMode.Visible = false;
            // 
            // chkStatusOrder
            // 
            this.chkStatusOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkStatusOrder.AutoSize = true;
            this.chkStatusOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStatusOrder.Location = new System.Drawing.Point(51, 51);
            this.chkStatusOrder.Margin = new System.Windows.Forms.Padding(2);
            this.chkStatusOrder.Name = "chkStatusOrder";
            this.chkStatusOrder.Size = new System.Drawing.Size(40, 14);
            this.chkStatusOrder.TabIndex = 5;
            this.chkStatusOrder.Text = "Order";
            this.chkStatusOrder.UseVisualStyleBackColor = true;
            this.chkStatusOrder.Visible = false;
            // 
            // txtStatus
            // 
            this.txtStatus.AcceptsReturn = true;
            this.txtStatus.AcceptsTab = true;
            this.txtStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStatus.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(0, 0);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtStatus.Size = new System.Drawing.Size(272, 83);
            this.txtStatus.TabIndex = 0;
            this.txtStatus.Visible = false;
            // 
            // CptMainUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spcMain);
            this.Name = "CptMainUserControl";
            this.Size = new System.Drawing.Size(272, 708);
            this.Load += new System.EventHandler(this.CptMainUserControl_Load);
            this.spcMain.Panel1.ResumeLayout(false);
            this.spcMain.Panel2.ResumeLayout(false);
            this.spcMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).EndInit();
            this.spcMain.ResumeLayout(false);
            this.Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tsDataSources.ResumeLayout(false);
            this.tsDataSources.PerformLayout();
            this.spcTextTree.Panel1.ResumeLayout(false);
            this.spcTextTree.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcTextTree)).EndInit();
            this.spcTextTree.ResumeLayout(false);
            this.tbcStatusTreeview.ResumeLayout(false);
            this.tbcStatusTreeviewPg2.ResumeLayout(false);
            this.spcTreeview.Panel1.ResumeLayout(false);
            this.spcTreeview.Panel1.PerformLayout();
            this.spcTreeview.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcTreeview)).EndInit();
            this.spcTreeview.ResumeLayout(false);
            this.tlsProcessing.ResumeLayout(false);
            this.tlsProcessing.PerformLayout();
            this.tbcStatusTreeviewPg1.ResumeLayout(false);
            this.spcProgressImgBar.Panel1.ResumeLayout(false);
            this.spcProgressImgBar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcProgressImgBar)).EndInit();
            this.spcProgressImgBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxMainStatusImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        public SplitContainer spcMain;
        public TextBox txtStatus;

        private Panel Panel;
        public SplitContainer spcTextTree;
        public CheckBox chkStatusOrder;
        public ToolStripButton btnLibraryFilter;
        public ToolStripButton btnLibraryFolder;
        public ListBox lstPayloadData;
        public CheckBox chkClearTextBox;
        public CheckBox chkDeveloperMode;
        public ToolTip toolTip1;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStrip tsDataSources;
        private ToolStripSeparator toolStripSeparator2;
        public ToolStripButton btnAboutLibraries;

        private SplitContainer spcProgressImgBar;
        public PictureBox pbxMainStatusImage;
        public ProgressBar pgbMainStatusBar;
        public TabPage tbcStatusTreeviewPg1;
        public TabPage tbcStatusTreeviewPg2;
        public TabControl tbcStatusTreeview;
        private ToolStrip tlsProcessing;
        public ToolStripButton btnUpdateSynopsis;
        public ToolStripButton tbtnRefreshLibraries;
        public CheckBox chkBullets;
        public ToolStripButton tbtnPopout;
        public InstructionalTextControl ctlInstructionalText;
        public ctrlTreeviewUserControl trvLibraryData;
        public CheckBox chkDiag;
        private Label lblAdditionalContent;
        private Label lblLibraries;
        private SplitContainer spcTreeview;
        private Panel panel1;
        private ToolStripLabel toolStripLabel1;
        public ToolStripLabel lblProgressMessage;
        public ToolStripButton btnWarning;
    }
}
