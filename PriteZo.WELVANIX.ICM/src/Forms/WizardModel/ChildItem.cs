namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// To ICM Window Child treeview item object and includes the Custom Treeview Item enhancements
    /// </summary>
    public class ChildItem : TreeGridElement
    {        
        /// <summary>
        /// Preview Text Property
        /// </summary>
        public string PreviewTextValue { get;  private set; }
        /// <summary>
        /// Instructions Property
        /// </summary>
        public string InstructionsValue { get;  private set; }
        /// <summary>
        /// Name Property
        /// </summary>
        public string Name { get;  private set; }
        /// <summary>
        /// Has Last Child Property
        /// </summary>
        public bool HasLastChildren { get; set; }
        /// <summary>
        /// Variable Name Property
        /// </summary>
        public string VariableName { get; set; }
        /// <summary>
        /// IsLinked Property
        /// </summary>
        public bool IsLinked { get; set; }
        /// <summary>
        /// Key Property
        /// </summary>
        public bool Key { get; set; }
        /// <summary>
        /// Open Xml Property
        /// </summary>
        public string OpenXmlFile { get; set; }
        /// <summary>
        /// Is Formatted Text Present Property
        /// </summary>
        public bool IsFormattedTextPresent { get; set; }
        /// <summary>
        /// Is Instructional Text Present Property
        /// </summary>
        public bool IsInstructionalTextPresent{ get; set; }
        /// <summary>
        /// is Enabled  In Current Context (Preview or Author)
        /// </summary>
        public bool EnabledInView { get; set; }
        /// <summary>
        /// Item Tool Tip For Disabled ( Not In Current Context )
        /// </summary>
        public string ItemToolTip { get; set; }

        /// <summary>
        /// Child Item Constructor for Wizard Child Item Treeview
        /// </summary>
        /// <param name="PsName">Node Text</param>
        /// <param name="PsPreviewTextValue">Preview Text Value</param>
        /// <param name="PsInstructionsValue">Instructions Value</param>
        /// <param name="PbHasChildren">Has Children</param>
        /// <param name="PbHasLastChildren">Has Last Children</param>
        /// <param name="PsVariableName">Variable Name</param>
        /// <param name="PobjKey">Key</param>
        /// <param name="PbIsLinked">Is Linked</param>
        /// <param name="PsOpenXmlFile">Open Xml File</param>
        /// <param name="PbIsFormattedTextPresent">Is rich formatted text Present</param>
        /// <param name="PbIsInstructionalTextPresent">Is rich instruction Present</param>
        /// <param name="PbItemToolTip">Item Tool Tip</param>
        public ChildItem( string PsName
                        , string PsPreviewTextValue
                        , string PsInstructionsValue
                        , bool PbHasChildren
                        , bool PbHasLastChildren
                        , string PsVariableName = null
                        , bool PobjKey = false
                        , bool PbIsLinked = false
                        , string PsOpenXmlFile = ""
                        , bool PbIsFormattedTextPresent = false
                        , bool PbIsInstructionalTextPresent = false
                        , bool PbEnabledInView=true
                        , string PbItemToolTip ="")
        {
            // Name, PreviewTextValue and InstructionsValue have private setters, so this
            // constructor is the only place they are assigned; changing them later means building
            // a new ChildItem.
            Name = PsName;
            PreviewTextValue = PsPreviewTextValue;
            InstructionsValue = PsInstructionsValue;
            // HasChildren belongs to the base TreeGridElement and is set here with this class's
            // own flags; HasLastChildren is a separate flag of this class.
            HasChildren = PbHasChildren;
            HasLastChildren = PbHasLastChildren;
            // VariableName stays null unless given, while OpenXmlFile and ItemToolTip default to
            // empty strings, so code reading them must allow for both null and empty.
            VariableName = PsVariableName;
            Key = PobjKey;
            IsLinked = PbIsLinked;
            OpenXmlFile = PsOpenXmlFile;
            IsFormattedTextPresent = PbIsFormattedTextPresent;
            IsInstructionalTextPresent = PbIsInstructionalTextPresent;
            // EnabledInView defaults to true, so an item is disabled only when the caller passes
            // false; ItemToolTip holds the text meant for that case.
            EnabledInView = PbEnabledInView;
            ItemToolTip = PbItemToolTip;
        }
    }
}
