/*
 * A serializable record that pairs an identifier with display text, an optional data string and
 * bytes, and tags it with a DataRecordType.
 */
using System.Runtime.Serialization;

namespace PriteZo.WELVANIX.Global.Common.Library.Entities
{
    /// <summary>
    /// Class to hold a key value pair for use with list boxes and combo boxes
    /// </summary>
    [DataContract(Namespace = "http://PriteZo.WELVANIX.Global.Common.Library.Entities/2015/09/")]
    public class DataRecord
    {
        public DataRecord()
        {
        }

        public DataRecord(string id, string text)
        {
            this.Id = id;
            this.Text = text;
            this.Type = DataRecordType.Text;
        }

        /// <summary>
        /// Copies only the serialized members. UserData is not copied, and the ByteStream array is
        /// shared with the source record rather than duplicated.
        /// </summary>
        public DataRecord(DataRecord record)
        {
            Id = record.Id;
            Type = record.Type;
            Text = record.Text;
            Data = record.Data;
            ByteStream = record.ByteStream;
        }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public DataRecordType Type { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string Data { get; set; }

        [DataMember]
        public byte[] ByteStream { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so data contract serialization leaves it out.
        /// </summary>
        public object UserData { get; set; }

        public override string ToString()
        {
            // Joins the values with pipes. For example, Type Text, Id "7", Text "Red" and Data
            // null give "Text|7|Red|".
            return string.Format("{0}|{1}|{2}|{3}", Type, Id, Text, Data);
        }
    }
}
