namespace PriteZo.WELVANIX.PAU.Contracts
{
    /// <summary>
    /// Result of a prerequisite check.
    /// </summary>
    public enum Status
    {
        Success,
        Error
    }
}
