using System;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Results
{
    #region USING DIRECTIVES
    using System;
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Base;
    #endregion USING DIRECTIVES

    /// <summary>
    /// The ResultBase's Id property (string) is used to link to this class Guid
    /// </summary>
    [UseCase("020-020-010-030-170-010")]
    public class ContentControlResult : ResultBase
    {
        /// <summary>
        /// This is the payload
        /// </summary>
        public object PayLoad { get; set; }

        /// <summary>
        /// Generic used for getting the payload of type [T]
        /// </summary>
        /// <typeparam name="T">Type used to cast the payload</typeparam>
        /// <returns>An object of type [T]</returns>
        public T GetPayload<T>()
        {
            // This throws InvalidCastException when PayLoad is not a T. A null PayLoad comes back
            // as null for a reference type and throws NullReferenceException for a value type.
            var result = (T)PayLoad;
            return result;
        }
    }
}
