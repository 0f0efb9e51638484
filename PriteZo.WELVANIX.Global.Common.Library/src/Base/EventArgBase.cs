using System;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.Global.Common.Library.Base
{
  /// <summary>
  ///   Contains methods and properties designed to be used when deriving event data,
  ///   used for prism event aggregation.
  /// </summary>
  public class EventArgBase : EventArgs, IBasicData
  {
    #region Constructors and Destructors

    #endregion

    #region Public and internal properties

    public object Data { get; set; }

    public object Sender { get; set; }

    public object Tag { get; set; }

    /// <summary>
    /// False for both null and empty.
    /// </summary>
    public bool IsFriendlyMessage => !string.IsNullOrEmpty(FriendlyMessage);

    public bool IsDeveloperMessage => !string.IsNullOrEmpty(DeveloperMessage);

    public string FriendlyMessage { get; set; }

    public string DeveloperMessage { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// A direct cast: a wrong T throws InvalidCastException, and null Data with a value-type T
    /// throws NullReferenceException.
    /// </summary>
    public T GetData<T>()
    {
      return (T)Data;
    }

    public T GetSender<T>()
    {
      return (T)Sender;
    }

    #endregion
  }
}
