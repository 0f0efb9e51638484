using System;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Common.DataContracts.Utils;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Wraps a content-control title and reads its parent and child indexes from it once, at
    /// construction.
    /// </summary>
    public class TitleDetails
    {
        int MiParentIndex;
        int MiChildIndex;
        string MsContentControlTitle;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="PsContentControlTitle">Title of content control.</param>
        public TitleDetails(string PsContentControlTitle)
        {
            this.MsContentControlTitle = PsContentControlTitle;
            // The title has no setter, so these indexes stay in step with it for the object's
            // lifetime.
            Utility.GetNodeIndexFromTitle(MsContentControlTitle, out MiParentIndex, out MiChildIndex);
        }

        /// <summary>
        /// Parent Index.
        /// </summary>
        public int ParentIndex
        {
            get { return MiParentIndex; }
        }

        /// <summary>
        /// Child Index.
        /// </summary>
        public int ChildIndex
        {
            get { return MiChildIndex; }
        }

        /// <summary>
        /// Content Control Title.
        /// </summary>
        public string ContentControlTitle
        {
            get { return MsContentControlTitle; }
        }

        /// <summary>
        /// Indicate whether content data is to be set as key
        /// </summary>
        public bool IsMarkedAsKey
        {
            get
            {
                // This is parsed from the title on every read rather than cached.
                return Utility.GetKeyAttributeValueFromTitle(MsContentControlTitle);
            }
        }

        /// <summary>
        /// Gets or sets the preview text for temp controls
        /// </summary>
        public string PreviewText
        {
            // This is separate from the title and starts as null until a caller sets it.
            get; set;
        }
    }
}
