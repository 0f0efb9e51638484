/*
 * Exposes the main control's tree view, status tabs and text, option checkboxes, pop-out and
 * refresh buttons, progress bar, progress label and instructional text control as read-only
 * properties, with a splitter-height setter.
 */
namespace PriteZo.WELVANIX.Common.Library.Interfaces
{
    using System.Windows.Controls;
    using Controls;

    /// <summary>
    /// The main (WPF hosted) user control as its presenter and handlers read it.
    /// </summary>
    public interface ICptMainUserControl
    {
        ctrlTreeviewUserControl trvLibraryData { get; }
        TabControl tbcStatusTreeview { get; }
        TextBox txtStatus { get; }
        TextBlock txtAvailableContent { get; }
        CheckBox chkDiag { get; }
        CheckBox chkDeveloperMode { get; }
        CheckBox chkStatusOrder { get; }
        CheckBox chkClearTextBox { get; }
        Button btnPopOutEdit { get; }
        Button btnPopOutSave { get; }
        Button btnPopOutUndo { get; }
        Button btnUpdateSynopsis { get; }
        Button tbtnRefreshLibraries { get; }
        Button tbtnPopout { get; }
        ProgressBar extProgress { get; }
        LblProcessMessage lblProgressMessage { get; }
        CtlInstructionalText ctlInstructionalText { get; }
        /// <summary>
        /// Tag is the only member with a setter, so callers can attach an object of their own to
        /// the control.
        /// </summary>
        object Tag { get; set; }

        void SetGridSplitter(int height);
    }
}
