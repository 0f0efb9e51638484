using System;
using System.Collections.Generic;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    /// <summary>
    /// Custom event arguments for Tree Events.
    /// </summary>
    [UseCase("020-020-010-030-070-270")]
    public class TreeEventArgs : EventArgs
    {
        /// <summary>
        /// This property shares its name with System.EventArgs, so inside this class the bare name
        /// means the property.
        /// </summary>
        public ContentControlEventArgs EventArgs { get; set; }

        public List<LibraryTreeParent> LibraryTreeData { get; set; }

        /// <summary>
        /// Uses LegacyId and the DERIVED_OBJECTIVE_IND fields to match the compound objective for use with the tree.
        /// </summary>
        public bool IsOnlyObjectiveAndEndpoints { get; set; }
    }
}
