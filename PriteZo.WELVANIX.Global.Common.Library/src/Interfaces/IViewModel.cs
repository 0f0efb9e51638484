/*
 * View model contract combining INotifyPropertyChanged with a Status string. ViewModelBase
 * implements both.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using System.ComponentModel;

    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/gg405484(v=pandp.40).aspx
    /// </summary>
    public interface IViewModel : INotifyPropertyChanged
    {
        string Status { get; set; }

    }
}
