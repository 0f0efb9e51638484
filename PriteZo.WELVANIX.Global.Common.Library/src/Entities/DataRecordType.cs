namespace PriteZo.WELVANIX.Global.Common.Library.Entities
{
    /// <summary>
    /// Should uniquely categorize the data into different bins.
    /// This might be useful for specialized logic situations.
    /// </summary>
    /// <value>
    /// NotDefined = 0
    /// AltChunk = 1
    /// Table = 2
    /// Paragraph = 3
    /// ParagraphList = 4
    /// Image = 5
    /// Variable = 6
    /// File = 7
    /// Text = 8
    /// </value>
    public enum DataRecordType
    {
        /// <summary>
        /// Values are implicit, so inserting a member shifts every later number; the list in the
        /// summary has to match.
        /// </summary>
        NotDefined = 0,
        AltChunk,
        Table,
        Paragraph,
        ParagraphList,
        Image,
        Variable,
        File,
        Text
    }
}
