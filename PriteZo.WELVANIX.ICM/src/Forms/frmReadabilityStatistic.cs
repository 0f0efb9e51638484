/*
 * Shows a borderless dialog that lists the Word readability statistics in the
 * ReadabilityStatistics property, grouped under Readability, Counts and Averages. On load it adds
 * tooltips to both close controls and then fills the list, so the property must be assigned before
 * the form is shown. Each background paint reloads the Office theme colours from the host Word
 * application and draws a gradient with them. Because the window has no standard border, dragging
 * the title bar is handed to Windows as a caption drag. The window closes through the Close
 * button, Escape (via CancelButton) or Alt+C.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.NativeClass;

namespace PriteZo.WELVANIX.ICM.Forms
{
    /// <summary>
    /// This class is use to show readablity statistics window
    /// </summary>
    public partial class frmReadabilityStatistic : Form
    {
        #region Attribute(s)

        /// <summary>
        /// Enumerated once, when the form loads; statistics whose names are not matched in
        /// AddStatisticsToList are not shown.
        /// </summary>
        public Microsoft.Office.Interop.Word.ReadabilityStatistics ReadabilityStatistics { get; set; }

        /// <summary>
        /// Window class style that makes Windows draw a drop shadow around the borderless form.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        /// <summary>
        /// WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat a click as a press on the caption,
        /// which starts a native window move.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        #endregion

        #region Method(s)
        /// <summary>
        /// Constructor to initialize window
        /// </summary>
        public frmReadabilityStatistic()
        {
            // Builds the controls and wires every event handler, so it has to run before any
            // control is touched.
            InitializeComponent();
        }

        /// <summary>
        /// Function to get createparams
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Lobjparams = base.CreateParams;
                // ORs the shadow bit into the base class style, so the other styles the base form
                // sets are kept.
                Lobjparams.ClassStyle |= CS_DROPSHADOW;
                return Lobjparams;
            }
        }

        /// <summary>
        /// Function to paint the background  
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // Runs on every background paint, so the gradient and heading colours follow any
            // change to the host Word theme.
            OfficeThemeUtils.Instance.InitLook(Globals.ThisAddIn.Application);

            //Fill the color for back ground               
            using (LinearGradientBrush Lobjbrush = new LinearGradientBrush(ClientRectangle, OfficeThemeUtils.Instance.MobjBackColor, OfficeThemeUtils.Instance.MobjForeColorLight, 90.0f))
            {
                // A 90 degree angle gives a vertical gradient, from the theme back colour at the
                // top to the light fore colour at the bottom.
                PobjPointEventArgs.Graphics.FillRectangle(Lobjbrush, ClientRectangle);
                // Gives the heading title and its separator the same dark theme colour while the
                // background is painted.
                this.ucPageHead.lblTitle.ForeColor = this.ucPageHead.pnlSeperator.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }

        /// <summary>
        /// This function use to move the current windows when user drag the title bar
        /// </summary>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            // Only a left-button drag moves the window.
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // Releases the mouse capture held by the title bar so that the next message starts
                // the system move loop for this form.
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        /// <summary>
        /// This load of the form
        /// </summary>
        private void frmReadabilityStatistic_Load(object sender, EventArgs e)
        {
            ttip.ToolTipTitle = "Close";
            ttip.SetToolTip(this.btnExit, "Close the Readability Statistics window.");
            // Looks inside the title bar's first child control for the PictureBox named "pbnExit",
            // the name the designer gives the title bar's cancel button, comparing the name
            // without regard to case.
            PictureBox close = ucTitleBar.Controls.OfType<Control>().FirstOrDefault().Controls.OfType<PictureBox>().FirstOrDefault(x => x.Name.Equals("pbnExit", StringComparison.OrdinalIgnoreCase));
            if (close != null)
            {
                // ToolTipTitle belongs to the shared ToolTip component, so both close controls
                // show the same "Close" title.
                ttip.ToolTipTitle = "Close";
                ttip.SetToolTip(close, "Close the Readability Statistics window.");
            }
            AddStatisticsToList();
        }

        /// <summary>
        /// This function use to display the tooltip for the list view items
        /// </summary>
        private void lstView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // The hover event can fire without an item.
            if (e.Item != null)
            {
                // A new ToolTip is created for each hover, titled with the item text trimmed so
                // its five-space indent is dropped, and shown over the list for 5000 ms.
                System.Windows.Forms.ToolTip tooltip = new ToolTip { ShowAlways = true, ToolTipTitle = e.Item.Text.Trim() };
                tooltip.Show(e.Item.ToolTipText, e.Item.ListView, 5000);
            }
        }

        /// <summary>
        /// This function use to close the window when user click on close button
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This function use resize the colomn width
        /// </summary>
        private void lstView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Cancelling the change and keeping the current width together lock both columns, so
            // the user cannot drag the column dividers.
            e.Cancel = true;
            e.NewWidth = lstView.Columns[e.ColumnIndex].Width;
        }

        /// <summary>
        /// This function use to close the window when user press alt + c
        /// </summary>
        private void frmReadabilityStatistic_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+C matches the &Close mnemonic; because KeyPreview is true, the form sees the
            // keystroke before the focused control does.
            if (e.Alt && e.KeyCode == Keys.C)
            {
                // Marks the key as handled so no other control processes it.
                e.Handled = true;
                this.Close();
            }
        }

        /// <summary>
        /// This function use to add statistics value in list
        /// </summary>
        private void AddStatisticsToList()
        {
            // Right-aligns the Value column at run time, overriding the Center alignment set in
            // the designer.
            lstView.Columns[1].TextAlign = HorizontalAlignment.Right;
            //Create ListViewGroup for Readability
            ListViewGroup ReadabilityHeader = new ListViewGroup("Readability", HorizontalAlignment.Left);

            //Create ListViewGroup for Counts
            ListViewGroup CountsHeader = new ListViewGroup("Counts", HorizontalAlignment.Left);

            //Create ListViewGroup for Averages
            ListViewGroup AveragesHeader = new ListViewGroup("Averages", HorizontalAlignment.Left);

            // Reused for each row; every case in the switch creates a fresh item before adding it.
            ListViewItem item = null;
            lstView.ShowItemToolTips = true;
            foreach (Microsoft.Office.Interop.Word.ReadabilityStatistic RS in ReadabilityStatistics)
            {
                string Lstrstatistics = RS.Name;
                string Lstrvalue = string.Empty;
                // Negative values are shown as "0.0"; other values are rounded to one decimal
                // place, so 63.47 becomes "63.5" and 120 stays "120", using the current culture's
                // number format.
                if (RS.Value < 0)
                {
                    Lstrvalue = "0.0";
                }
                else
                {
                    Lstrvalue = Math.Round(RS.Value, 1).ToString();
                }
                // Names are matched exactly and with case; a name not listed here falls through to
                // default and gets no row.
                switch (Lstrstatistics)
                {
                    case "Flesch Reading Ease":
                        // The five leading spaces indent each title under its group header, and
                        // the constructor ties the item to its group.
                        item = new ListViewItem(new string[] { "     " + Lstrstatistics, Lstrvalue }, ReadabilityHeader);
                        item.ToolTipText = "This is a rating of the content on a scale up to 100 points. A higher value indicates that the content is easier to understand.";
                        lstView.Items.Add(item);
                        break;
                    case "Flesch-Kincaid Grade Level":
                        item = new ListViewItem(new string[] { "     " + Lstrstatistics, Lstrvalue }, ReadabilityHeader);
                        item.ToolTipText = "This is a rating of the content based on a U.S. school grade level. For example, a value of 9.0 means a ninth grader can understand the content.";
                        lstView.Items.Add(item);
                        break;
                    case "Passive Sentences":
                        // Only this statistic gets a " %" suffix, so 12.3 is shown as "12.3 %".
                        item = new ListViewItem(new string[] { "     " + Lstrstatistics, Lstrvalue + " %" }, ReadabilityHeader);
                        item.ToolTipText = "This is the ratio of passive voice sentences to active voice sentences in the content.";
                        lstView.Items.Add(item);
                        break;
                    case "Words":
                        item = new ListViewItem(new string[] { "     " + Lstrstatistics, Lstrvalue }, CountsHeader);
                        item.ToolTipText = "This is the number of words in the content.";
                        lstView.Items.Add(item);
                        break;
                    case "Characters":
                        item = new ListViewItem(new string[] { "     " + Lstrstatistics, Lstrvalue }, CountsHeader);
                        item.ToolTipText = "This is the number of characters in the content.";
                        lstView.Items.Add(item);
                        break;
                    case "Paragraphs":
                        item = new ListViewItem(new string[] { "     " + Lstrstatistics, Lstrvalue }, CountsHeader);
                        item.ToolTipText = "This is the number of paragraphs in the content.";
                        lstView.Items.Add(item);
                        break;
                    case "Sentences":
                        item = new ListViewItem(new string[] { "     " + Lstrstatistics, Lstrvalue }, CountsHeader);
                        item.ToolTipText = "This is the number of sentences in the content.";
                        lstView.Items.Add(item);
                        break;
                    case "Sentences per Paragraph":
                        item = new ListViewItem(new string[] { "     " + Lstrstatistics, Lstrvalue }, AveragesHeader);
                        item.ToolTipText = "This is the average number of sentences per paragraph in the content.";
                        lstView.Items.Add(item);
                        break;
                    case "Words per Sentence":
                        item = new ListViewItem(new string[] { "     " + Lstrstatistics, Lstrvalue }, AveragesHeader);
                        item.ToolTipText = "This is the average number of words per sentence in the content.";
                        lstView.Items.Add(item);
                        break;
                    case "Characters per Word":
                        item = new ListViewItem(new string[] { "     " + Lstrstatistics, Lstrvalue }, AveragesHeader);
                        item.ToolTipText = "This is the average number of characters per word in the content.";
                        lstView.Items.Add(item);
                        break;
                    default:
                        break;
                }
            }

            //Insert group into ListView
            lstView.Groups.Add(ReadabilityHeader);
            // Groups are added after their items; the order of these Add calls sets the display
            // order Readability, Counts, Averages.
            lstView.Groups.Add(CountsHeader);
            lstView.Groups.Add(AveragesHeader);

            // Sizes the columns to fit their cell text first.
            lstView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            // The second pass sizes each column to its header text, and the last column is
            // stretched to fill the rest of the list's width.
            lstView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        #endregion
    }
}
