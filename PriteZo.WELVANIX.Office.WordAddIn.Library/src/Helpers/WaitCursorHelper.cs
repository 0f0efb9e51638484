/*
 * Shows the wait cursor on a user control while the helper is alive. The constructor switches the
 * cursor, and Dispose resets it to the arrow and releases the control. Wrapping slow work in a
 * using block restores the arrow even if that work throws.
 */
using System.Windows.Forms;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Helpers
{
    [UseCase("020-020-010-030-090-040")]
    public class WaitCursorHelper : System.IDisposable
    {
        #region CONSTRUCTOR
        public WaitCursorHelper(UserControl userControl)
        {
            _userControl = userControl;
            _userControl.Cursor = Cursors.WaitCursor;
        }
        #endregion CONSTRUCTOR

        #region PUBLIC METHODS
        /// <summary>
        /// NA
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion PUBLIC METHODS

        #region PROTECTED METHODS
        /// <summary>
        /// Allow derived classes to extend
        /// </summary>
        /// <param name="PbIsDisposing"></param>
        protected virtual void Dispose(bool PbIsDisposing)
        {
            // The flag turns a second Dispose into a no-op. Without it, the second call would
            // touch the control reference already set to null.
            if (!_isDisposed)
            {
                // Resets to the arrow rather than to whatever cursor the control had before.
                _userControl.Cursor = Cursors.Arrow;
                _userControl = null;
                _isDisposed = true;
            }
        }
        #endregion PROTECTED METHODS

        #region PRIVATE MEMBERS
        private bool _isDisposed = false;
        private UserControl _userControl;
        #endregion PRIVATE MEMBERS
    }
}
