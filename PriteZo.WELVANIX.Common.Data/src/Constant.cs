using System;

namespace PriteZo.WELVANIX.Common.Data
{
    /// <summary>
    /// Combined constants - based on best usage and visibility scope
    /// </summary>
    internal class Constant
    {
        #region delegate strings
        /// <summary>
        /// ** Delegate strings
        /// </summary>
        public const string Ms_EventArgs = nameof(EventArgs);
        public const string Ms_e = "e";
        public const string Ms_sender = "sender";
        public const string Ms_dataEvent = "dataEvent";
        public const string Ms_CloseCurlybrace = "}";
        /// <summary>
        /// This is a plain constant, so the braces are literal text and nothing inside them is
        /// evaluated.
        /// </summary>
        public const string Ms_Ms_Translate_Generic = "POPULATE CONTAINER: {populateContainer.TranslateGeneric() ?? ";
        #endregion

        #region facade strings
        /// <summary>
        /// ** Facade strings
        /// </summary>
        public const string Ms_container = "container";

        /// <summary>
        /// Facade class
        /// </summary>
        public const string Ms_IocFacade = "IocFacade";

        /// <summary>
        /// Held as a verbatim literal; no escape sequences are processed.
        /// </summary>
        public const string Ms_Pritezo_BioPharma_Inc_ = @"Pritezo BioPharma Inc.";

        public const string Ms_IocFacade_cs = "IocFacade.cs";
        #endregion
    }
}
