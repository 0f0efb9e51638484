namespace PriteZo.WELVANIX.Common.Library.Interfaces
{
    using System;
    using Global.Common.Library.Interfaces;

    /// <summary>
    /// Presenter of the instructional text control: the text shown and its Edit/Save/Undo buttons.
    /// </summary>
    public interface IInstructionalTextPresenter : IPresenter
    {
        void SetInstructionalText(string instructionalText);

        void ButtonClick(object sender, EventArgs e);
    }
}
