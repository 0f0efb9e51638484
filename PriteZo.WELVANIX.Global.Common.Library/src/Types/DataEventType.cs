namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    /// <summary>
    /// This is an enumeration of Crudl - Create, Read, Update, Delete, List.
    /// </summary>
    /// <value>
    /// NotDefined = 0
    /// Create = 1
    /// Read = 2
    /// Update = 3
    /// Delete = 4
    /// List = 5
    /// </value>
    public enum DataEventType
    {
        /// <summary>
        /// The summary lists only up to List = 5; the later members continue implicitly:
        /// DataArrived = 6 through TransferComplete = 10.
        /// </summary>
        NotDefined = 0,
        Create,
        Read,
        Update,
        Delete,
        List,
        DataArrived,
        DataSaved,
        DataDeleted,
        DataListed,
        TransferComplete,
        DataRead,
        ExtendedTransfer,
        // the company file transfer: the folder facade raises ExtendedTransfer, the WinForms and WPF presenters wait for
        // PackageUpdated and Success
        PackageUpdated = ExtendedTransfer,
        Save,
        Success = ExtendedTransfer
    }
}
