namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    /// <summary>
    /// Exposes a version as a plain string, with no parsing or comparison.
    /// </summary>
    public interface IVersion
    {
        /// <summary>
        ///  Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        string Version { get; set; }
    }
}
