/*
 * Plain classes that stand in for form controls, holding only state and events with no drawing or
 * Windows Forms base type. Each protected virtual On method raises its event with EventArgs.Empty
 * and does nothing when no handler is attached. Setting a property never raises the matching
 * change event, so a subclass has to call the On method itself.
 */
using System;
using System.Windows.Forms;



namespace PriteZo.WELVANIX.Common.Library.Controls
{
    public class LblProcessMessage
    {
        public event EventHandler VisibleChanged;

        /// <summary>
        /// Assigning Visible does not raise VisibleChanged; OnVisibleChanged must be called for
        /// that.
        /// </summary>
        public bool Visible { get; set; }

        protected virtual void OnVisibleChanged()
        {
            VisibleChanged?.Invoke(this, EventArgs.Empty);
        }

    }

    public class LstPayloadData    {

       
        /// <summary>
        /// A stored number that is not computed from any list; nothing in this class updates it.
        /// </summary>
        public int Count { get; set; }

        public event EventHandler DoubleClick;

        public event EventHandler DragDrop;

        public event EventHandler DragEnter;

        public event EventHandler SelectedIndexChanged;

        protected virtual void OnDoubleClick1()
        {
            DoubleClick?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnDragDrop()
        {
            DragDrop?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnDragEnter()
        {
            DragEnter?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void OnSelectedIndexChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class CtlInstructionalText
    {


        public void Initialize()
        {

        }

        /// <summary>
        /// Left null, as is rtbInstructionalText; txtInstructional is the only member created along
        /// with the object.
        /// </summary>
        public System.Windows.Controls.TabControl tb_InstructionalText;

        public TxtInstructional txtInstructional { get; set; } = new TxtInstructional();
        public System.Windows.Controls.RichTextBox rtbInstructionalText { get; set; }
        public bool IsInstructionalTextVisible { get; set; }
        public bool IsToolstripVisible { get; set; }

        public event EventHandler<EventArgs> ButtonClick;
        protected virtual void OnButtonClick()
        {
            ButtonClick?.Invoke(this, EventArgs.Empty);
        }
     
    }

    public class TxtInstructional
    {
       

        public event EventHandler TextChanged;

        /// <summary>
        /// Assigning Text does not raise TextChanged; OnTextChanged1 must be called for that.
        /// </summary>
        public string Text { get; set; }

        protected virtual void OnTextChanged1()
        {
            TextChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
