#region USING DIRECTIVES
using System.IO;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Base;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
#endregion USING DIRECTIVES

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Results
{
    /// <summary>
    /// NA
    /// </summary>
    [UseCase("020-020-010-030-170-020")]
    public class StreamResult : ResultBase
    {
        /// <summary>
        /// NA
        /// </summary>
        public string FullFilePath { get; set; }

        /// <summary>
        /// NA
        /// </summary>
        public Stream StreamPayload { get; set; }

        /// <summary>
        /// NA |use::> when reading the image to be imported
        /// </summary>
        public byte[] StreamBytes { get; set; }

        /// <summary>
        /// NA |use::> Returns the applicable PayLoadMessage
        /// </summary>
        public string PayLoadMessage
        {
            // The getter returns FriendlyMessage until a message is set. Setting null brings that
            // fallback back.
            get => _payLoadMessage ?? FriendlyMessage;
            set => _payLoadMessage = value;
        }

        /// <summary>
        /// NA
        /// </summary>
        public EmbeddedStateType State { get; set; }

        #region PRIVATE FIELDS

        /// <summary>
        /// This field stays null until PayLoadMessage is assigned, and null means "use
        /// FriendlyMessage".
        /// </summary>
        private string _payLoadMessage;

        #endregion PRIVATE FIELDS
    }
}
