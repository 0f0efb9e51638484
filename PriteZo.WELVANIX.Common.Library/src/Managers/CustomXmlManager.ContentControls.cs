namespace PriteZo.WELVANIX.Common.Library.Managers
{
    using Variable = Entities.Variable;
    using Microsoft.Office.Interop.Word;

    /// <summary>
    /// The custom XML manager: adding the content control a variable is bound to.
    /// </summary>
    public partial class CustomXmlManager
    {
        /// <summary>
        /// Adds a content control of the given type at the current selection, named for the
        /// variable (Title = variable name, Tag = variable tags) so that the lookups by title find
        /// it. Binding to the XML is left to the caller.
        /// </summary>
        private ContentControl AddContentControlByType(Document wordDocument, Variable variable, WdContentControlType contentControlType)
        {
            Logger.Log("{0}.AddContentControlByType ", Name);

            var control = wordDocument.ContentControls.Add(contentControlType);
            control.Title = variable.VariableName;
            control.Tag = variable.Tags;
            // Controls of repeating variables, and of variables that may not be deleted, are locked.
            control.LockContentControl = variable.AllowMultiple || !variable.AllowCCDeletion;
            if (variable.ShowPlaceholderText && !string.IsNullOrEmpty(variable.PlaceholderText))
            {
                control.SetPlaceholderText(Text: variable.PlaceholderText);
            }

            return control;
        }
    }
}
