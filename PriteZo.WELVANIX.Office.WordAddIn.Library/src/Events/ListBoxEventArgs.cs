/*
 * Event payload naming a source and a destination WinForms ListBox and the text of the selected
 * item; it has no behaviour of its own.
 */
using System;
using System.Windows.Forms;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    [UseCase("020-020-010-030-070-160")]
    public class ListBoxEventArgs : EventArgs
    {
        public ListBox Source { get; set; }
        public ListBox Destination { get; set; }
        public string SelectedItem { get; set; }
    }
}
