/*
 * Exposes one settable string holding a full path name.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    public interface IFilename
    {
        string FullPathname { get; set; }
    }
}
