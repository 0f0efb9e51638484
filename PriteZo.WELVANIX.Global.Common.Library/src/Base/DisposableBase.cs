/*
 * Implements the dispose pattern once for derived classes: an explicit Dispose runs the public
 * callback and then the DisposeHandler override, while finalization only marks the instance
 * disposed.
 */
using System;

namespace PriteZo.WELVANIX.Global.Common.Library.Base
{
  /// <summary>
  ///   The disposable base.
  /// </summary>
  public class DisposableBase : IDisposable
  {
    private bool _isDisposed;
    public Action DisposeHandlerCallBack;

    #region Public and internal properties

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion

    #region Methods

    private void Dispose(bool isDisposing)
    {
      if (_isDisposed)
      {
        return;
      }

      // The flag is set before any callback runs, so a second Dispose, including one triggered
      // from inside a callback, returns at once.
      _isDisposed = true;

      if (isDisposing)
      {
        if (DisposeHandlerCallBack != null)
        {
          // The external callback runs before DisposeHandler, so it can still use resources the
          // derived class releases.
          DisposeHandlerCallBack.Invoke();
        }

        DisposeHandler();
      }
    }

    protected virtual void DisposeHandler()
    {
    }

    /// <summary>
    ///   Finalizes an instance of the <see cref="DisposableBase" /> class.
    /// </summary>
    ~DisposableBase()
    {
      Dispose(false);
    }

    #endregion
  }
}
