/*
 * Reads the filter string for a Word document and normalizes it through the injected
 * IConvertString helper. GetFilterInformation takes FilterEventArgs. With no document, it uses the
 * filter carried by the inner ContentControlEventArgs; with a document, it uses the document's
 * filter, with "|||" when that filter is null. The result is stored in FilterString and also
 * copied to the IFilterInformation resolved from the container.
 */
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library.Events;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.Office.Interop.Library.Entities
{
    [UseCase("020-020-010-010-010-050")]
    public class WordFilterInformation : ClassBase, IFilterInformation
    {
        private string _filterString;

        [Dependency]
        public IConvertString Helper { get; set; }

        /// <summary>
        /// The setter runs every value through Helper.ConvertString, so the getter returns the
        /// converted text, never the raw value.
        /// </summary>
        public string FilterString
        {
            get => _filterString;
            set => _filterString = Helper.ConvertString(this, new ConvertStringEventArgs(value));
        }

        /// <summary>
        /// Throws ArgumentException for any other args type.
        /// </summary>
        public LibraryFilterEventArgs GetFilterInformation(object sender, System.EventArgs e)
        {
            var wordFilterEventArgs = e as FilterEventArgs;

            if (wordFilterEventArgs == null)
            {
                throw new System.ArgumentException("Was expecting EventArgs type of FilterEventArgs!");
            }

            LibraryFilterEventArgs result;

            if (wordFilterEventArgs.WordDocument == null)
            {
                // GetEventArgs casts the inner args, so without a document the inner args must be
                // ContentControlEventArgs or the cast throws.
                result = new LibraryFilterEventArgs(
                    wordFilterEventArgs.GetEventArgs<ContentControlEventArgs>().FilterInformation.ToString());
            }
            else
            {
                result = wordFilterEventArgs.WordDocument.GetFilterInformation();
                // A null filter becomes "|||" before conversion, so the helper always gets a
                // string.
                result.FilterInfo = result.FilterInfo == null ? "|||" : result.FilterInfo;
                result = new LibraryFilterEventArgs(Helper.ConvertString(this,
                    new ConvertStringEventArgs(result.FilterInfo)));
            }

            Logger.Log("{0}.GetFilterInformation: retrieved the following filter from document by invoking Document.GetFilterInformation():\r\n + FILTER INFORMATION => [{1}] ",
                Name, result);

            // Passing through the setter converts the text again, including the document branch's
            // already converted text.
            FilterString = result.ToString();

            // Shares the filter with whichever IFilterInformation the container hands out, which
            // may be a different instance from this one.
            Container.Resolve<IFilterInformation>().FilterString = FilterString;

            return result;
        }
    }
}
