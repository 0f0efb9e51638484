/*
 * Result type that adds one settable flag, IsDataBoundControls, to ResultBase; nothing here sets
 * or reads it.
 */
namespace PriteZo.WELVANIX.Common.Library.Results
{
    #region USING DIRECTIVES
    using Office.WordAddIn.Library.Base;
    using BaseBll = Global.Common.Library.Base.ClassBase;
    using ListItemResult = Office.WordAddIn.Library.Base.ResultBase;
    #endregion USING DIRECTIVES

    public class ControlXmlResult : ResultBase
    {
        public bool IsDataBoundControls { get; set; }
    }
}
