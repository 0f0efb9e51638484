/*
 * Finds the tracked document wrapper for a Word document and hands it to a caller's action,
 * showing a warning box when the list is null or nothing matches. It also lists the document's
 * content controls and variable names. It keeps filter settings in a document variable:
 * StoreFilterInformation writes the string form of a LibraryFilterEventArgs, and
 * GetFilterInformation builds a new one from the value GetVariableValue returns.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.Interop.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using static PriteZo.WELVANIX.Office.Interop.Library.Constant;

namespace PriteZo.WELVANIX.Office.Interop.Library.Extensions
{
    [UseCase(Ms_020_020_010_010_030_030)]
    public static partial class DocumentExtension
    {
        /// <summary>
        /// Evaluates to "LibraryFilter", the variable name shared by GetFilterInformation and
        /// StoreFilterInformation.
        /// </summary>
        private const string LibraryFilter = nameof(LibraryFilter);

        private const string WordDocUniqueId = nameof(WordDocUniqueId);

        public static void ProcessActiveDoc(
            this List<IWordDocument> documentList,
            Microsoft.Office.Interop.Word.Document document,
            System.Action<IWordDocumentImplementation> action,
            EventArgs e)
        {
            if (documentList == null)
            {
                MessageBox.Show(Ms_Feature_not_available, Ms_Not_Applicable, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A wrapper matches only if both its UniqueId equals GetCreateDocumentId(document, e)
            // and its document name equals the full path; GetCreateDocumentId runs again for each
            // element tested.
            var appDocument = documentList.FirstOrDefault(d => (d.UniqueId == GetCreateDocumentId(document, e) && d.GetDocumentName() == document.FullName));
            if (appDocument == null)
            {
                MessageBox.Show(Ms_Supported_Document, Ms_Not_Applicable, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A matching wrapper that does not implement IWordDocumentImplementation returns
            // silently, without the message boxes used above.
            if ((appDocument as IWordDocumentImplementation) is not IWordDocumentImplementation docImplimintation)
            {
                return;
            }

            action(docImplimintation);
        }

        public static void ProcessActiveDoc(
            this List<IWordDocument> documentList,
            string activeDocId,
            System.Action<IWordDocumentImplementation> action,
            EventArgs e)
        {
            if (documentList == null)
            {
                MessageBox.Show(Ms_Feature_not_available, Ms_Not_Applicable, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // This overload matches on the wrapped document's FullName, so activeDocId must be a
            // full path; the cast throws InvalidCastException if WordDocumentInstance is not a
            // Word Document.
            var appDocument = documentList.FirstOrDefault((IWordDocument d) => (((Microsoft.Office.Interop.Word.Document)d.WordDocumentInstance).FullName == activeDocId));
            if (appDocument == null)
            {
                MessageBox.Show(Ms_Supported_Document, Ms_Not_Applicable, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if ((appDocument as IWordDocumentImplementation) is not IWordDocumentImplementation docImplimintation)
            {
                return;
            }

            action(docImplimintation);
        }

        public static IEnumerable<ContentControl> GetContentControls(this Microsoft.Office.Interop.Word.Document wordDocument)
        {
            return wordDocument.ContentControls.OfType<ContentControl>();
        }

        public static List<string> GetVariableList(this Microsoft.Office.Interop.Word.Document wordDocument)
        {
            if (wordDocument == null)
            {
                return null;
            }

            // Names come back in the collection's order; a document with no variables gives an
            // empty list, while a null document gives null.
            return wordDocument.Variables.Cast<Variable>().Select(variable => variable.Name).ToList();
        }

        public static LibraryFilterEventArgs GetFilterInformation(this Microsoft.Office.Interop.Word.Document wordDocument)
        {
            // A null document still yields an args object, built from null rather than from a
            // stored value.
            return new LibraryFilterEventArgs(wordDocument == null ? null : GetVariableValue(wordDocument, LibraryFilter));
        }

        public static string StoreFilterInformation(this Microsoft.Office.Interop.Word.Document wordDocument, LibraryFilterEventArgs args)
        {
            if (wordDocument == null)
            {
                // With no document nothing is stored, args is never read, and the string form of a
                // default args is returned.
                return new LibraryFilterEventArgs().ToString();
            }

            var filterInfo = args.ToString();

            // The returned string is the same one stored, so callers see exactly what was written.
            SetVariableValue(wordDocument, LibraryFilter, filterInfo);
            return filterInfo;
        }

        public static void CheckIsTaskpaneDisposed(this List<IWordDocument> documentList, PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces.IWordDocument PobjDocument, Action<IWordDocumentImplementation> action, EventArgs e)
        {
            // Runs the action on the given document only when it implements
            // IWordDocumentImplementation; otherwise nothing happens.
            var docImplimintation = PobjDocument as IWordDocumentImplementation;

            if (docImplimintation is null)
                return;

            action(docImplimintation);
        }
    }
}
