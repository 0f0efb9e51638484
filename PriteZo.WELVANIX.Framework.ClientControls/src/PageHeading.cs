/*
 * Page heading control that shows a title, step text, an icon and a name/value pair. LabelName and
 * LabelValue read and write the texts of the two labels in the nested profile table. Clicking the
 * help icon launches whatever string its Tag holds, so callers set Tag to enable it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace PriteZo.WELVANIX.Framework.ClientControls
{
    public partial class PageHeading : UserControl
    {
        #region Declarations

        public Microsoft.Office.Interop.Word.Application MobjWordApplication;

        #endregion

        #region Constructors

        public PageHeading()
        {
            InitializeComponent();
            
        }

        #endregion

        #region Methodss

        private void PageHeading_Load(object sender, System.EventArgs e)
        {            
        }

        #endregion

        #region Properities

        /// <summary>
        /// Property: Title
        /// </summary>
        [Browsable(true)]
        [Category(Constants.Ms_Page_Heading)]
        [Description(Constants.Ms_Enter_a_title_to_be_displayed_)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label Title
        {
            // Setting swaps only the field reference, while the control tree keeps the label that
            // InitializeComponent added.
            set { lblTitle = value; }
            get { return lblTitle; }
        }

        /// <summary>
        /// Passes straight through to the name label's Text, with no extra storage.
        /// </summary>
        public string LabelName
        {
            get
            {
                return this.lblLabelName.Text;
            }
            set
            {
                this.lblLabelName.Text = value;
            }
        }
        public string LabelValue
        {
            get
            {
                return this.lblLabelValue.Text;
            }
            set
            {
                this.lblLabelValue.Text = value;
            }
        }

        #endregion

        private void pbHelp_Click(object sender, System.EventArgs e)
        {
            // The null check must come before ToString, and a null or empty Tag makes the click do
            // nothing.
            if (pbHelp.Tag!=null && !string.IsNullOrEmpty(pbHelp.Tag.ToString()))
            {
                // Process.Start receives the Tag's text as given, with no check that it names a
                // file or link.
                Process.Start(pbHelp.Tag.ToString());
                
            }
        }
    }
}
