namespace PriteZo.WELVANIX.ILM.Implementation.Entities
{
    using Microsoft.Office.Core;

    /// <summary>
    /// Holds a reference to the Ribbon used in CustomUI
    /// </summary>
    public class RibbonUI
    {
        /// <summary>
        /// Gets or sets the ribbon.
        /// </summary>
        /// <value>
        /// The ribbon.
        /// </value>
        public IRibbonUI Ribbon { get; set; }
    }
}
