/*
 * Exposes a settable full file path and carries a use-case tag.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using Attributes;

    [UseCase("020-020-010-030-120-060")]
    public interface IFileInformation
    {
        string FullFilePath { get; set; }
    }
}
