namespace PriteZo.WELVANIX.Common.Library.Extensions
{
    /// <summary>
    /// Columns of the delete-variable grid read by <see cref="DataTableExtension.GetColumnValue{T}"/>.
    /// </summary>
    public enum Column
    {
        ControlId,
        Linked,
        ClearContent
    }
}
