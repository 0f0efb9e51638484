namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// Used for filling Treenode Tag
    /// </summary>
    public class LibraryParaData
    {
        /// <summary>
        /// Sets or Retrieves the Bullet Number for the Treeview.
        /// </summary>
        public string BulletNumber
        { get; set; }

        /// <summary>
        /// Sets or Retrieves the Parent Document for the Treeview.
        /// </summary>
        public string ParentDocument
        { get; set; }
        /// <summary>
        /// Sets or Retrieves the Title for the Treeview.
        /// </summary>
        public string Title
        { get; set; }
        /// <summary>
        /// Sets or Retrieves the Tag for the Treeview.
        /// </summary>
        public string Tag
        { get; set; }
        /// <summary>
        /// Sets or Retrieves the ParentTag for the Treeview.
        /// </summary>
        public string ParentTag
        { get; set; }
        /// <summary>
        /// Sets or Retrieves the Column Name that needs to be inserted into variable header while inserting variable.
        /// </summary>
        public string Column
        { get; set; }
        /// <summary>
        /// Sets or Retrieves the Value that needs to be inserted into variable value while inserting variable.
        /// </summary>
        public string Value
        { get; set; }
        /// <summary>
        /// Sets or Retrieves the NodeStyle for the Treeview.
        /// </summary>
        public string Style
        { get; set; }
        /// <summary>
        /// Sets or Retrieves the Data for the Treeview.
        /// </summary>
        public string Data
        { get; set; }
        /// <summary>
        /// Sets or Retrieves the Value if the Tree node requires a checkbox mark.
        /// </summary>
        public bool IsCheckBoxVisible
        { get; set; }
        /// <summary>
        /// Sets or Retrieves the value if the tree node is checked or not.
        /// </summary>
        public bool IsCheckBoxChecked
        { get; set; }
        /// <summary>
        /// Sets or Retrieves the  InstructionalText corresponding to treeview node.
        /// </summary>
        public string InstructionalText
        {get; set;}
        /// <summary>
        /// Sets or Retrieves the  wordopenxml corresponding to the treeview node.
        /// </summary>
        public string WordOpenXml
        {get; set;}
        
        /// <summary>
        /// Sets or Retrieves the tooltip corresponding to treeview node.
        /// </summary>
        ///<returns></returns>
        public override string ToString()
        {
            // Builds a one-line summary, and null parts come out as empty text. With Tag "T2",
            // ParentTag "T1", Style "Body", Title "Scope" and Data "x" it returns "T2:T1 Body
            // Scope [x", with no closing bracket.
            return Tag + ":" + ParentTag + " " + Style + " " + Title + " [" + Data;
        }
    }
}
