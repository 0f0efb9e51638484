using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// Basic Data Event Args
    /// </summary>
    public class BasicDataEventArgs : EventArgBase
    {
        /// <summary>
        /// Initialize EventArgs
        /// </summary>
        /// <param name="data">data to pass back as an object</param>
        public BasicDataEventArgs(object data)
        {
            this.Data = data;
        }
        /// <summary>
        /// Returns string data value
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Data must be non-null; it is dereferenced here.
            return Data.ToString();
        }
    }
}
