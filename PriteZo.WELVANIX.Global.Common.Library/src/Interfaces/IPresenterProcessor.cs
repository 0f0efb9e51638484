/*
 * Command processor with an extra Initialize step. PresenterBase forwards ControlEvent to its
 * Execute.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using System;

    public interface IPresenterProcessor : ICommandProcessor
    {
        void Initialize(object sender, System.EventArgs e);
    }
}
