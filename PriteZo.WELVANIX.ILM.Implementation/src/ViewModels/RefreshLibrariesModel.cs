namespace PriteZo.WELVANIX.ILM.Implementation.ViewModels
{
    /// <summary>
    /// Status model for refreshing the library list
    /// </summary>
    public class RefreshLibrariesModel
    {
        #region public properties

        /// <summary>
        /// A plain property with no change notice.
        /// </summary>
        public string ProcessStatus { get; set; }

        #endregion
    }
}
