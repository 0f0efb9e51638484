/*
 * Extends ContentControlResult with one LibraryTreeNode and a list of them, so a result can carry
 * single or multiple selections alongside its payload.
 */
#region USING DIRECTIVES
using System.Collections.Generic;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
#endregion USING DIRECTIVES
namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Results
{
    [UseCase("020-020-010-030-170-030")]
    public class TreeNodeResult : ContentControlResult
    {
        public LibraryTreeNode SelectedNode { get; set; }

        public List<LibraryTreeNode> SelectedNodes { get; set; }
    }
}
