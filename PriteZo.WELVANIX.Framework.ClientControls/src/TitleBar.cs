/*
 * Title bar control that drives its parent form. The close icon closes the form. The max/min icon
 * switches between Maximized and Normal, recentring on restore, and the icon image and tooltip
 * follow the form's window state. Mouse moves over the title label are passed on through
 * TitleMouseMoved, so the host form can drag itself. The click and hover handlers use ParentForm
 * without a null check, so the control must sit on a form, and only UpdateMaxMinButtonImage guards
 * against null.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.ClientControls.Properties;

namespace PriteZo.WELVANIX.Framework.ClientControls
{
    public partial class TitleBar : UserControl
    {
        #region Declarations

        /// <summary>
        /// This is kept apart from the designer's ttltitlebar and supplies only the max/min
        /// tooltip, which is reset on each hover.
        /// </summary>
        ToolTip MobjTooltip = new ToolTip();

        #endregion

        #region Constructors

        public TitleBar()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void pbnExit_Click(object sender, System.EventArgs e)
        {
            // This closes the whole hosting form, not just this control.
            ParentForm.Close();
        }

        private void pbMaxMinWindow_Click(object sender, System.EventArgs e)
        {
            // A maximized form returns to Normal. Any other state, Minimized included, goes to
            // Maximized.
            if (ParentForm.WindowState == FormWindowState.Maximized)
            {
                ParentForm.WindowState = FormWindowState.Normal;
                // The state is set to Normal before centring, so the new location applies to the
                // restored window.
                CenterForm(ParentForm);
            }
            else
                ParentForm.WindowState = FormWindowState.Maximized;

            // The icon is refreshed after the state change so it shows the action the next click
            // will take.
            UpdateMaxMinButtonImage();
        }

        /// <summary>
        /// Centres on the primary screen using PreferredSize. For example, a 1920x1080 screen and
        /// an 800x600 preferred size give (1920-800)/2=560 and (1080-600)/2=240. Integer division
        /// drops an odd pixel, and a form larger than the screen gets negative coordinates.
        /// </summary>
        private void CenterForm(Form PobjForm)
        {
            int left = Screen.PrimaryScreen.Bounds.Width;
            int top = Screen.PrimaryScreen.Bounds.Height;
            
            left -= PobjForm.PreferredSize.Width;
            top -= PobjForm.PreferredSize.Height;
            
            left = left/2;
            top = top/2;

            PobjForm.Location = new Point(left,top);
        }

        /// <summary>
        /// Form Mouse Move, this function is triggered when Title Bar is draged to give smooth title bar dragging
        /// </summary>
        /// <param name="PobjSender"></param>
        /// <param name="PobjMouseEventArgs"></param>
        private void lblTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            // With no subscriber the move is ignored. The sender and coordinates are the label's,
            // relative to the label.
            if (this.TitleMouseMoved != null)
            {
                this.TitleMouseMoved(PobjSender, PobjMouseEventArgs);
            }
        }

        private void titleBar_SizeChanged(object sender, System.EventArgs e)
        {
            // The icon is also resynced when the title label resizes, not only on clicks.
            UpdateMaxMinButtonImage();
        }

        private void UpdateMaxMinButtonImage()
        {
            // ParentForm is null until the control is placed on a form, and then the current image
            // is kept.
            if (ParentForm != null)
            {
                if (ParentForm.WindowState == FormWindowState.Maximized)
                    pbMaxMinWindow.Image = Resources.restore14x14;
                else
                    pbMaxMinWindow.Image = Resources.FullScreen14x14;
            }
        }

        #endregion

        #region Properities

        /// <summary>
        /// Property: Title
        /// </summary>
        [Browsable(true)]
        [Category(Constants.Ms_Title_Bar)]
        [Description(Constants.Ms_Enter_a_title_to_be_displayed_)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label Title
        {
            // Setting swaps only the field, while the layout keeps the original label and its
            // event wiring.
            set { lblTitle = value; }
            get { return lblTitle; }
        }
        #endregion

        #region Events

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public event MouseEventHandler TitleMouseMoved;
        #endregion

        [Browsable(true)]
        [Category(Constants.Ms_Title_Bar)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PictureBox MinMaxButton
        {
            get { return this.pbMaxMinWindow; }
            set 
            {
                this.pbMaxMinWindow = value;
            }
        }

        [Browsable(true)]
        [Category(Constants.Ms_Title_Bar)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PictureBox CancelButton
        {
            get { return this.pbnExit ; }
            set
            {
                this.pbnExit= value;
            }
        }
        /// <summary>
        /// The text is chosen at hover time, so it matches the state even after a change made
        /// elsewhere.
        /// </summary>
        private void pbMaxMinWindow_MouseHover(object sender, System.EventArgs e)
        {
            if (ParentForm.WindowState == FormWindowState.Maximized)
            {
                MobjTooltip.SetToolTip(pbMaxMinWindow, Constants.Ms_Minimize);
            }
            else
            {
                MobjTooltip.SetToolTip(pbMaxMinWindow, Constants.Ms_Maximize);
            }
        }
    }
}
