using System;
using System.Linq;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.Office.Interop.Library.Extensions
{
    /// <summary>
    /// Document variables: the rest of DocumentExtension (the filter information and the document id
    /// are kept in variables stored inside the Word file).
    /// </summary>
    public static partial class DocumentExtension
    {
        /// <summary>
        /// The id kept in the WordDocUniqueId variable; a document without one gets a new one, except
        /// while it is being saved or closed (IsClosing), where null is returned.
        /// </summary>
        public static string GetCreateDocumentId(this Microsoft.Office.Interop.Word.Document wordDocument, EventArgs e)
        {
            var id = GetVariableValue(wordDocument, WordDocUniqueId);
            if (id != null || (e as WordDocumentEventArgs)?.IsClosing == true)
            {
                return id;
            }

            id = Guid.NewGuid().ToString();
            SetVariableValue(wordDocument, WordDocUniqueId, id);
            return id;
        }

        /// <summary>
        /// The value of the named variable, null when the document has none of that name.
        /// </summary>
        public static string GetVariableValue(this Microsoft.Office.Interop.Word.Document wordDocument, string name)
        {
            return wordDocument.Variables.Cast<Variable>().FirstOrDefault(variable => variable.Name == name)?.Value;
        }

        /// <summary>
        /// Sets the named variable, adding it when the document has none of that name.
        /// </summary>
        public static void SetVariableValue(this Microsoft.Office.Interop.Word.Document wordDocument, string name, string value)
        {
            var variable = wordDocument.Variables.Cast<Variable>().FirstOrDefault(v => v.Name == name);
            if (variable == null)
            {
                wordDocument.Variables.Add(name, value);
                return;
            }

            variable.Value = value;
        }
    }
}
