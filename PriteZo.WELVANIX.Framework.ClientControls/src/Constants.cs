/*
 * String constants shared by the controls: designer category and description text for the Title
 * properties, and the tooltip texts for the title bar's maximize button.
 */
namespace PriteZo.WELVANIX.Framework.ClientControls
{
    internal class Constants
    {
        public const string Ms_Title_Bar = "Title Bar";

        public const string Ms_PobjMouseEventArgs = "PobjMouseEventArgs";
        public const string Ms_PobjSender = "PobjSender";
        
        public const string Ms_e = "e";
        public const string Ms_sender = "sender";
        public const string Ms_Enter_a_title_to_be_displayed_ = "Enter a title to be displayed.";
        public const string Ms_Page_Heading = "Page Heading";
        public const string Ms_PsStatus = "PsStatus";

        /// <summary>
        /// Shown as the tooltip while the parent form is maximized, when a click restores it.
        /// </summary>
        public const string Ms_Minimize = "Restore";
        public const string Ms_Maximize = "Maximize";
    }
}
