/*
 * Plain record pairing a key and text with a boolean value and an integer display order.
 */
namespace PriteZo.WELVANIX.Common.DataContracts.Models
{
    public class UserPreference
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public bool Value { get; set; }
        public int DisplayOrder { get; set; }
    }
}
