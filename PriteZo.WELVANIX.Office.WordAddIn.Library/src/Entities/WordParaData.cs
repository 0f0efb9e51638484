/*
 * A mutable property bag for one Word element: its tags, style, title, text values, check-box
 * state and Open XML. Its only behaviour is a short debug string.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Entities
{
    [UseCase("020-020-010-030-060-120")]
    public class WordParaData
    {
        #region class PROPERTIES
        public string ParentDocument { get; set; }
        public string BulletNumber { get; set; }

        /// <summary>
        /// Backing field for Title, which reads and writes it unchanged.
        /// </summary>
        private string _title;

        public  string Title
        {
            get => _title;
            set => _title = value;
        }

        public  string Tag       { get; set; }
        public  string ParentTag { get; set; }
        public  string Column    { get; set; }
        public  string Value     { get; set; }
        public  string Style     { get; set; }
        public  string Data      { get; set; }
        public  bool   IsCheckBoxVisible      { get; set; }
        public  bool   IsCheckBoxChecked      { get; set; }
        public  string InstructionalText      { get; set; }
        public  string WordOpenXml { get; set; }
        #endregion
        #region IMPLEMENTED METHODS
        public override string ToString()
        {
            // Null parts concatenate as empty strings, so a new instance gives ":  [".
            return Tag + ":" + ParentTag + " " + Style + " " + Title + " [" + Data;
        }

        #endregion
    }
}
