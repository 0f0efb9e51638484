using System.Collections.ObjectModel;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// One row of the wizard's tree: a variable (root), an item of it, or a linked sub-item.
    /// </summary>
    public class WizardData
    {
        public bool IsRoot { get; set; }
        public int Level { get; set; }
        public bool Parent { get; set; }
        public string VariableName { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public bool MarkAsKey { get; set; }
        public int Index { get; set; }
        public bool IsCustomItem { get; set; }
        public string ContentControlTitle { get; set; }
        public string OldContentControlTitle { get; set; }
        public string OpenXmlFileName { get; set; }
        public string ParagraphStyle { get; set; }
        public ObservableCollection<WizardData> LinkedVariables { get; set; }
    }
}
