/*
 * Holds a button event from either a Windows Forms button or a WPF button, along with its content,
 * data, tag, text and the original event args.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    [UseCase("020-020-010-030-070-040")]
    public class ButtonEventArgs : EventArgs
    {
        /// <summary>
        /// This class does not link Button and WpfButton, so either, both or neither may be set.
        /// </summary>
        public System.Windows.Forms.Button Button { get; set; }
        public System.Windows.Controls.Button WpfButton { get; set; }
        public ButtonEventType ButtonType { get; set; }
        public object Content { get; set; }
        public string Data { get; set; }
        public EventArgs EventArgs { get; set; }
        public object Tag { get; set; }
        public String Text { get; set; }

    }
}
