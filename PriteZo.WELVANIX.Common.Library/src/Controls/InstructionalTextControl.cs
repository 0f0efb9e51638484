namespace PriteZo.WELVANIX.Common.Library.Controls {
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows;
    using System.Windows.Forms;

    using Microsoft.Office.Interop.Word;
    using Microsoft.Practices.Prism.PubSubEvents;
    using Microsoft.Practices.Unity;

    using PriteZo.WELVANIX.Common.Library.Interfaces;
    using PriteZo.WELVANIX.Global.Common.Library.Configuration;
    using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
    using PriteZo.WELVANIX.SharePointConnector.Library;
    using Application = Microsoft.Office.Interop.Word.Application;
    using DataFormats = System.Windows.Forms.DataFormats;
    using Font = System.Drawing.Font;
    using FontStyle = System.Drawing.FontStyle;
    using Size = System.Drawing.Size;
    using UserControl = System.Windows.Forms.UserControl;

    /// <summary>
    /// Side panel with a plain-text page and a rich-text page. The tab headers are hidden, so only
    /// code chooses which page is shown.
    /// </summary>
    public class InstructionalTextControl : UserControl, IView {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.TextBox txtInstructional;
        public System.Windows.Forms.RichTextBox rtbInstructionalText;
        public System.Windows.Forms.TabControl tb_InstructionalText;
        public System.Windows.Forms.TabPage tbpgTextBox;
        public System.Windows.Forms.TabPage tbpgRichTextBox;
        public System.Windows.Forms.ToolStrip ts_Main;
        public System.Windows.Forms.ToolStripButton tsbtnBiggerFont;
        public System.Windows.Forms.ToolStripButton tsbtnSmallerFont;
        public System.Windows.Forms.ToolStripButton tsbtnBoldFont;
        private System.Windows.Forms.Label lblInstructionalText;
        private System.Windows.Forms.SplitContainer spcMain;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.TabPage tbpgEditor;
        private System.Windows.Forms.ToolStripButton tsbtnUndo;
        public System.Windows.Forms.ToolStripButton tsbtnEdit;

        #region Public Properties

        public bool IsToolstripVisible {
            get { return this.ts_Main.Visible; }
            set { this.ts_Main.Visible = value; }
        }
        public bool IsInstructionalTextVisible {
            get { return this.lblInstructionalText.Visible; }
            set { this.lblInstructionalText.Visible = value; }
        }

        #endregion

        [Dependency]
        public IUnityContainer IocContainer { get; set; }

        [Dependency]
        public IAppSettings AppSettings { get; set; }

        [Dependency]
        public IEventAggregator EventAggregator { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }

        #region Public Events

        public event EventHandler<EventArgs> ButtonClick;

        public event RoutedEventHandler Loaded;

        #endregion

        public object DataContext { get; set; }

        public InstructionalTextControl() {
            this.InitializeComponent();
        }

        #region Public Methods

        /// <summary>
        /// Opens the file in a Word Application created here, saves it as filtered HTML beside the
        /// original, then closes it and quits that instance. If the file does not exist, nothing is
        /// written and the input path is returned unchanged.
        /// </summary>
        public string ConvertDocxtoHtm(string PsfilePath) {
            if (File.Exists(PsfilePath)) {
                var wordInterop = new Application();
                Documents wordDocuments = wordInterop.Documents;
                object filePath = PsfilePath;
                object WordMissing = Type.Missing;
                object ReadOnly = false;
                Object writepassword = Type.Missing;
                #region Missing
                Object OpenConflictDocument = Type.Missing;
                Object OpenFormat = Type.Missing;
                #endregion
                // Every optional Open argument is passed by ref as Type.Missing so Word applies
                // its defaults. Only the path and ReadOnly = false are given.
                _Document doc = wordDocuments.Open(ref filePath, ref ReadOnly, ref WordMissing, ref writepassword, ref WordMissing,
                                                   ref WordMissing, ref WordMissing, ref WordMissing, ref WordMissing,
                                                   ref WordMissing, ref WordMissing, ref WordMissing, ref WordMissing,
                                                   ref WordMissing, ref OpenConflictDocument, ref OpenFormat);
                // For example, C:\Lib\Guide.docx becomes C:\Lib\Guide.htm, which is both the save
                // target and the return value.
                PsfilePath = Path.ChangeExtension(PsfilePath, ".htm");
                object pendPath = PsfilePath;
                object pendFileFormat = WdSaveFormat.wdFormatFilteredHTML;
                #region Missing
                var pendLockComments = Type.Missing;
                var pendPassword = Type.Missing;
                var pendAddToRecentFiles = Type.Missing;
                var pendWritePassword = Type.Missing;
                var pendReadOnlyRecommended = Type.Missing;
                var pendEmbedTrueTypeFonts = Type.Missing;
                var pendSaveNativePictureFormat = Type.Missing;
                var pendSaveFormsData = Type.Missing;
                var pendSaveAsAOCELetter = Type.Missing;
                var pendEncoding = Type.Missing;
                var pendInsertLineBreaks = Type.Missing;
                var pendAllowSubstitutions = Type.Missing;
                var pendLineEnding = Type.Missing;
                var pendAddBiDiMarks = Type.Missing;
                #endregion               
                doc.SaveAs2(ref pendPath, ref pendFileFormat,
                           ref pendLockComments, ref pendPassword,
                           ref pendAddToRecentFiles, ref pendWritePassword,
                           ref pendReadOnlyRecommended, ref pendEmbedTrueTypeFonts,
                           ref pendSaveNativePictureFormat, ref pendSaveFormsData,
                           ref pendSaveAsAOCELetter, ref pendEncoding,
                           ref pendInsertLineBreaks, ref pendAllowSubstitutions,
                           ref pendLineEnding, ref pendAddBiDiMarks);

                var pclDocCloseFalse = Type.Missing;
                var pclOriginalFormat = Type.Missing;
                var pclRoutingSlip = Type.Missing;
                doc.Close(ref pclDocCloseFalse, ref pclOriginalFormat, ref pclRoutingSlip);

                var p1LackSaveFalse = Type.Missing;
                var p1OriginalFormat = Type.Missing;
                var p1RoutingSlip = Type.Missing;
                // Quit is called on the Application created at the start of this method.
                wordInterop.Quit(ref p1LackSaveFalse, ref p1OriginalFormat, ref p1RoutingSlip);
            }

            return PsfilePath;
        }

        #endregion
        public IInstructionalTextPresenter Presenter { get; set; }

        /// <summary>
        /// This is stored separately from the public Presenter, so setting one does not set the
        /// other.
        /// </summary>
        IPresenter IView.Presenter { get; set; }

        string IView.Name {
            get { return this.Name; }
            set { this.Name = value; }
        }

        public object FindName(string name) {
            // As in CptLibraryAuthoringShell: no name lookup in this Windows Forms control.
            throw new NotSupportedException();
        }

        public void Initialize(bool isPresenterWireUp = true) {
            // The Edit button is shown only when a presenter is wired, because its click goes to
            // Presenter.ButtonClick.
            this.tsbtnEdit.Visible = isPresenterWireUp;
            // Runs before the early return, so tab headers are hidden in both modes.
            this.HideTabs(this.tb_InstructionalText);

            if (!isPresenterWireUp) {
                return;
            }
            this.Presenter = this.IocContainer.Resolve<IInstructionalTextPresenter>();
            this.Presenter.Initialize(this, EventArgs.Empty);
            this.Presenter.ViewModel.PropertyChanged += (s, e) => {
                if (e.PropertyName == "InstructionalText") {
                    // The text shown comes from the sender's ToString(), not from a property read.
                    this.txtInstructional.Text = s.ToString();
                }
            };
            EventAggregator.GetEvent<InstructionalTextEvent>().Subscribe((args) => {
                Logger.Log("HANDLED<InstructionalTextEvent>: handled by {0}.Initialize()", GetType().FullName);

                Configurations configurations = this.IocContainer.Resolve<Configurations>(new ResolverOverride[] { });
                if (args.ParentDocument != null && args.RtfPath == null) {
                    var getContentControlTag = args.ContentControlTag.Replace(":", "-");
                    var libraryLocation = (configurations != null && configurations.IsSharePoint) ? AppSettings.GetSetting("SPLibraryDataFolderPath") : AppSettings.GetSetting("LibraryLocation");
                    var parentDocument = Path.GetFileNameWithoutExtension(args.ParentDocument);
                    var localRtfPath = libraryLocation + "RichText\\" + parentDocument + "\\" + getContentControlTag + ".rtf";
                    // RtfPath is set only when the file exists. Otherwise it stays null.
                    if (File.Exists(localRtfPath)) {
                        args.RtfPath = localRtfPath;
                    }
                }
                // With no parent document, the file name from the MasterCpt setting is used as the
                // folder instead.
                if (args.ParentDocument == null && args.RtfPath == null && args.ContentControlTag != null) {
                    var getContentControlTag = args.ContentControlTag.Replace(":", "-");
                    var libraryLocation = (configurations != null && configurations.IsSharePoint) ? AppSettings.GetSetting("SPLibraryDataFolderPath") : AppSettings.GetSetting("LibraryLocation");
                    var parentDocument = Path.GetFileNameWithoutExtension(AppSettings.GetSetting("MasterCpt"));
                    var localRtfPath = libraryLocation + "RichText\\" + parentDocument + "\\" + getContentControlTag + ".rtf";
                    if (File.Exists(localRtfPath)) {
                        args.RtfPath = localRtfPath;
                    }
                }

                this.SetInstructionalToRtf(args);

                if (args.IsRtf) {
                    this.rtbInstructionalText.LoadFile(args.RtfPath);
                    // The zoom is applied again after loading, so new content shows at the same
                    // 0.8 as the designer setting.
                    this.rtbInstructionalText.ZoomFactor = 0.8F;
                } else {
                    // Clears earlier rich text so it does not remain on the hidden page.
                    this.rtbInstructionalText.Text = "";
                }

                if (this.Presenter != null) {
                    // A multiline TextBox breaks lines only on CRLF, so "a\nb" becomes "a\r\nb".
                    this.Presenter.SetInstructionalText(args.Text.Replace("\n", "\r\n").Trim());
                }
            });

        }

        #region Private Methods

        public void SetInstructionalToRtf(InstructionalTextEventArgs args)
        {
            var isRtf = args.IsRtf;

            // Off the UI thread, BeginInvoke reruns this method on the control's thread and
            // returns at once. The tab change therefore happens after the caller continues.
            if (this.tb_InstructionalText.InvokeRequired) {
                this.BeginInvoke((Action)(() => { this.SetInstructionalToRtf(args); }));
                return;
            }

            this.tb_InstructionalText.SelectedTab = isRtf ? this.tbpgRichTextBox : this.tbpgTextBox;
        }

        private void HideTabs(TabControl tabControl) {
            // Flat buttons at a fixed 0×1 item size collapse the headers. The user cannot switch
            // pages, and only SelectedTab does.
            tabControl.Appearance = TabAppearance.FlatButtons;
            tabControl.ItemSize = new Size(0, 1);
            tabControl.SizeMode = TabSizeMode.Fixed;
        }

        private void tbtnBiggerFont_Click(object sender, System.EventArgs e) {
            // The family comes from the control's Font, while size and bold come from the text
            // box. Styles other than bold are dropped. Each click changes the size by one point,
            // for example 9 to 10.
            var fontFamilyName = this.Font.FontFamily.Name;
            var fontSize = this.txtInstructional.Font.Size;
            var isBoldFont = this.txtInstructional.Font.Bold;
            var nextFontSize = fontSize + 1;

            Logger.Log("BIGGER: Font size was [{0}] now [{1}]", fontSize, nextFontSize);

            if (isBoldFont) {
                this.txtInstructional.Font = new Font(fontFamilyName, nextFontSize, FontStyle.Bold);

                return;
            }

            this.txtInstructional.Font = new Font(fontFamilyName, nextFontSize);
        }

        private void tbnSmallerFont_Click(object sender, System.EventArgs e) {
            // This mirrors the bigger-font handler with one point less, for example 9 to 8.
            var fontFamilyName = this.Font.FontFamily.Name;
            var fontSize = this.txtInstructional.Font.Size;
            var isBoldFont = this.txtInstructional.Font.Bold;
            var nextFontSize = fontSize - 1;

            Logger.Log("SMALLER: Font size was [{0}] now [{1}]", fontSize, nextFontSize);

            if (isBoldFont) {
                this.txtInstructional.Font = new Font(fontFamilyName, nextFontSize, FontStyle.Bold);

                return;
            }

            this.txtInstructional.Font = new Font(fontFamilyName, nextFontSize);
        }

        private void tbtnBoldFont_Click(object sender, System.EventArgs e) {
            var fontFamilyName = this.Font.FontFamily.Name;
            var fontSize = this.txtInstructional.Font.Size;

            // Toggles bold at the current size. The family again comes from the control's Font.
            this.txtInstructional.Font = this.txtInstructional.Font.Bold
                                           ? new Font(fontFamilyName, fontSize)
                                           : new Font(fontFamilyName, fontSize, FontStyle.Bold);
        }

        private void tbnPopout_Click(object sender, System.EventArgs e) {
            this.ButtonClick?.Invoke(sender, e);
        }

        private void spcMain_SplitterMoved(object sender, SplitterEventArgs e) {
            // Any move snaps back to 27. The inequality check stops the assignment from raising
            // SplitterMoved again once the distance already matches.
            const int WHEREYOUWANTTHESPLITTER = 27;

            if (this.spcMain.SplitterDistance != WHEREYOUWANTTHESPLITTER) {
                this.spcMain.SplitterDistance = WHEREYOUWANTTHESPLITTER;
            }
        }
        private void toolStripButton_Click(object sender, System.EventArgs e) {
            // Undo, Save and Edit share this handler. Their Tags are "Undo", "Save" and "Edit".
            this.Presenter.ButtonClick(sender, e);
        }

        #endregion

        protected virtual void OnLoaded(RoutedEventArgs e) {
            this.Loaded?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstructionalTextControl));
            this.tb_InstructionalText = new System.Windows.Forms.TabControl();
            this.tbpgTextBox = new System.Windows.Forms.TabPage();
            this.txtInstructional = new System.Windows.Forms.TextBox();
            this.tbpgRichTextBox = new System.Windows.Forms.TabPage();
            this.rtbInstructionalText = new System.Windows.Forms.RichTextBox();
            this.tbpgEditor = new System.Windows.Forms.TabPage();
            this.ts_Main = new System.Windows.Forms.ToolStrip();
            this.tsbtnBiggerFont = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSmallerFont = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBoldFont = new System.Windows.Forms.ToolStripButton();
            this.tsbtnUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.lblInstructionalText = new System.Windows.Forms.Label();
            this.spcMain = new System.Windows.Forms.SplitContainer();
            this.tb_InstructionalText.SuspendLayout();
            this.tbpgTextBox.SuspendLayout();
            this.tbpgRichTextBox.SuspendLayout();
            this.ts_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).BeginInit();
            this.spcMain.Panel1.SuspendLayout();
            this.spcMain.Panel2.SuspendLayout();
            this.spcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_InstructionalText
            // 
            this.tb_InstructionalText.Controls.Add(this.tbpgTextBox);
            this.tb_InstructionalText.Controls.Add(this.tbpgRichTextBox);
            this.tb_InstructionalText.Controls.Add(this.tbpgEditor);
            this.tb_InstructionalText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_InstructionalText.Location = new System.Drawing.Point(0, 0);
            this.tb_InstructionalText.Margin = new System.Windows.Forms.Padding(2);
            this.tb_InstructionalText.Name = "tb_InstructionalText";
            this.tb_InstructionalText.SelectedIndex = 0;
            this.tb_InstructionalText.Size = new System.Drawing.Size(253, 396);
            this.tb_InstructionalText.TabIndex = 4;
            // 
            // tbpgTextBox
            // 
            this.tbpgTextBox.Controls.Add(this.txtInstructional);
            this.tbpgTextBox.Location = new System.Drawing.Point(4, 22);
            this.tbpgTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.tbpgTextBox.Name = "tbpgTextBox";
            this.tbpgTextBox.Padding = new System.Windows.Forms.Padding(2);
            this.tbpgTextBox.Size = new System.Drawing.Size(245, 370);
            this.tbpgTextBox.TabIndex = 0;
            this.tbpgTextBox.Text = "TextBox";
            this.tbpgTextBox.UseVisualStyleBackColor = true;
            // 
            // txtInstructional
            // 
            this.txtInstructional.AcceptsReturn = true;
            this.txtInstructional.AcceptsTab = true;
            this.txtInstructional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInstructional.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInstructional.ForeColor = System.Drawing.Color.Black;
            this.txtInstructional.Location = new System.Drawing.Point(2, 2);
            this.txtInstructional.Multiline = true;
            this.txtInstructional.Name = "txtInstructional";
            this.txtInstructional.ReadOnly = true;
            this.txtInstructional.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtInstructional.Size = new System.Drawing.Size(241, 366);
            this.txtInstructional.TabIndex = 2;
            // 
            // tbpgRichTextBox
            // 
            this.tbpgRichTextBox.Controls.Add(this.rtbInstructionalText);
            this.tbpgRichTextBox.Location = new System.Drawing.Point(4, 22);
            this.tbpgRichTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.tbpgRichTextBox.Name = "tbpgRichTextBox";
            this.tbpgRichTextBox.Padding = new System.Windows.Forms.Padding(2);
            this.tbpgRichTextBox.Size = new System.Drawing.Size(245, 370);
            this.tbpgRichTextBox.TabIndex = 1;
            this.tbpgRichTextBox.Text = "RichTextBox";
            this.tbpgRichTextBox.UseVisualStyleBackColor = true;
            // 
            // rtbInstructionalText
            // 
            this.rtbInstructionalText.AcceptsTab = true;
            this.rtbInstructionalText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbInstructionalText.Location = new System.Drawing.Point(2, 2);
            this.rtbInstructionalText.Margin = new System.Windows.Forms.Padding(2);
            this.rtbInstructionalText.Name = "rtbInstructionalText";
            this.rtbInstructionalText.Size = new System.Drawing.Size(241, 366);
            this.rtbInstructionalText.TabIndex = 0;
            this.rtbInstructionalText.Text = "";
            this.rtbInstructionalText.ZoomFactor = 0.8F;
            // 
            // tbpgEditor
            // 
            this.tbpgEditor.Location = new System.Drawing.Point(4, 22);
            this.tbpgEditor.Margin = new System.Windows.Forms.Padding(2);
            this.tbpgEditor.Name = "tbpgEditor";
            this.tbpgEditor.Padding = new System.Windows.Forms.Padding(2);
            this.tbpgEditor.Size = new System.Drawing.Size(245, 370);
            this.tbpgEditor.TabIndex = 2;
            this.tbpgEditor.Text = "Editor";
            this.tbpgEditor.UseVisualStyleBackColor = true;
            // 
            // ts_Main
            // 
            this.ts_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ts_Main.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ts_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBiggerFont,
            this.tsbtnSmallerFont,
            this.tsbtnBoldFont,
            this.tsbtnUndo,
            this.tsbtnSave,
            this.tsbtnEdit});
            this.ts_Main.Location = new System.Drawing.Point(0, 0);
            this.ts_Main.Name = "ts_Main";
            this.ts_Main.Size = new System.Drawing.Size(136, 26);
            this.ts_Main.TabIndex = 5;
            this.ts_Main.Text = "toolStrip1";
            // 
            // tsbtnBiggerFont
            // 
            this.tsbtnBiggerFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnBiggerFont.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBiggerFont.Image")));
            this.tsbtnBiggerFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBiggerFont.Name = "tsbtnBiggerFont";
            this.tsbtnBiggerFont.Size = new System.Drawing.Size(24, 23);
            this.tsbtnBiggerFont.Text = "Increase font size";
            this.tsbtnBiggerFont.ToolTipText = "Increase font size";
            this.tsbtnBiggerFont.Click += new System.EventHandler(this.tbtnBiggerFont_Click);
            // 
            // tsbtnSmallerFont
            // 
            this.tsbtnSmallerFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSmallerFont.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSmallerFont.Image")));
            this.tsbtnSmallerFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSmallerFont.Name = "tsbtnSmallerFont";
            this.tsbtnSmallerFont.Size = new System.Drawing.Size(24, 23);
            this.tsbtnSmallerFont.Text = "Decrease Font Size";
            this.tsbtnSmallerFont.Click += new System.EventHandler(this.tbnSmallerFont_Click);
            // 
            // tsbtnBoldFont
            // 
            this.tsbtnBoldFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnBoldFont.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBoldFont.Image")));
            this.tsbtnBoldFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBoldFont.Name = "tsbtnBoldFont";
            this.tsbtnBoldFont.Size = new System.Drawing.Size(24, 23);
            this.tsbtnBoldFont.Text = "Bold font";
            this.tsbtnBoldFont.Click += new System.EventHandler(this.tbtnBoldFont_Click);
            // 
            // tsbtnUndo
            // 
            this.tsbtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnUndo.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnUndo.Image")));
            this.tsbtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUndo.Name = "tsbtnUndo";
            this.tsbtnUndo.Size = new System.Drawing.Size(24, 23);
            this.tsbtnUndo.Tag = "Undo";
            this.tsbtnUndo.Text = "Edit";
            this.tsbtnUndo.ToolTipText = "Undo editing";
            this.tsbtnUndo.Visible = false;
            this.tsbtnUndo.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSave.Image")));
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(24, 23);
            this.tsbtnSave.Tag = "Save";
            this.tsbtnSave.Text = "Edit";
            this.tsbtnSave.ToolTipText = "Save edited content";
            this.tsbtnSave.Visible = false;
            this.tsbtnSave.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // tsbtnEdit
            // 
            this.tsbtnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnEdit.Image")));
            this.tsbtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEdit.Name = "tsbtnEdit";
            this.tsbtnEdit.Size = new System.Drawing.Size(24, 23);
            this.tsbtnEdit.Tag = "Edit";
            this.tsbtnEdit.Text = "Save|Undo";
            this.tsbtnEdit.ToolTipText = "Edit Instructional Text";
            this.tsbtnEdit.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // lblInstructionalText
            // 
            this.lblInstructionalText.AutoSize = true;
            this.lblInstructionalText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblInstructionalText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInstructionalText.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblInstructionalText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstructionalText.Location = new System.Drawing.Point(136, 0);
            this.lblInstructionalText.Name = "lblInstructionalText";
            this.lblInstructionalText.Size = new System.Drawing.Size(117, 19);
            this.lblInstructionalText.TabIndex = 7;
            this.lblInstructionalText.Text = "Instructional Text";
            // 
            // spcMain
            // 
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.IsSplitterFixed = true;
            this.spcMain.Location = new System.Drawing.Point(0, 0);
            this.spcMain.Margin = new System.Windows.Forms.Padding(2);
            this.spcMain.Name = "spcMain";
            this.spcMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spcMain.Panel1.Controls.Add(this.ts_Main);
            this.spcMain.Panel1.Controls.Add(this.lblInstructionalText);
            this.spcMain.Panel2.Controls.Add(this.tb_InstructionalText);
            this.spcMain.Size = new System.Drawing.Size(253, 425);
            this.spcMain.SplitterDistance = 26;
            this.spcMain.SplitterWidth = 3;
            this.spcMain.TabIndex = 8;
            this.spcMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.spcMain_SplitterMoved);
            // 
            // InstructionalTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spcMain);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "InstructionalTextControl";
            this.Size = new System.Drawing.Size(253, 425);
            this.tb_InstructionalText.ResumeLayout(false);
            this.tbpgTextBox.ResumeLayout(false);
            this.tbpgTextBox.PerformLayout();
            this.tbpgRichTextBox.ResumeLayout(false);
            this.ts_Main.ResumeLayout(false);
            this.ts_Main.PerformLayout();
            this.spcMain.Panel1.ResumeLayout(false);
            this.spcMain.Panel1.PerformLayout();
            this.spcMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).EndInit();
            this.spcMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
