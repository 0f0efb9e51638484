/*
 * Base for processors. It adds to ClassBase a LibraryTreeData list, which ContentControlBase
 * copies onto the args it sends to its BLL and checks afterwards before publishing tree data.
 */
namespace PriteZo.WELVANIX.Common.Library.Processors
{
    #region USING DIRECTIVES
    using global::System.Collections.Generic;
    using global::System.Linq;
    using Global.Common.Library.Base;
    using Global.Common.Library.Attributes;

    using Office.WordAddIn.Library.Base;
    using Office.WordAddIn.Library.Entities;
    using BaseBll = Global.Common.Library.Base.ClassBase;
    using ListItemResult = Office.WordAddIn.Library.Base.ResultBase;
    #endregion USING DIRECTIVES
 
    [UseCase("020-010-010-070-110")]
    public class ProcessorBase : ClassBase
    {
        public List<LibraryTreeParent> LibraryTreeData { get; set; }
    }
}
