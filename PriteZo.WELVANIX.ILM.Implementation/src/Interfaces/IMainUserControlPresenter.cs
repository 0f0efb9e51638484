using System;
using System.Windows.Forms;

namespace PriteZo.WELVANIX.Common.Library.Interfaces
{
    /// <summary>
    /// Presenter of the library pane (WinForms or WPF). Initialize wires the pane's controls;
    /// GenericEvent is raised after each pane button has been handled.
    /// </summary>
    public interface IMainUserControlPresenter
    {
        event EventHandler<EventArgs> GenericEvent;

        bool PbIsPopInClicked { get; set; }

        void Initialize();

        void ProcessNode(TreeNode treeNode);

        void PopOutInInstText(string PsTag);
    }
}
