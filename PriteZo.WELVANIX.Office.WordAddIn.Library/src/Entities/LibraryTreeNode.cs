using System;
using System.Windows.Forms;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.SharePointConnector.Library;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Entities
{
    /// <summary>
    /// The data assigned to this extension of the treeview's TreeNode. It is convenient to have the
    ///data directly available with each node.
    /// </summary>
    [UseCaseAttribute("020-020-010-030-060-080")]
    [Serializable()]
    public class LibraryTreeNode :TreeNode
    {
        /// <summary>
        /// <para>Gets or sets the data information across screens as the user selects nodes.</para>
        /// </summary>
        /// <value>The <see cref="WordParaData"/> (this library's; 016 holds a copy).</value>
        public WordParaData Data { get; set; }

        /// <summary>Default Constructor</summary>
        public LibraryTreeNode()
        {
        }

        /// <summary>Serialization Constructor</summary>
        /// <param name="PobjInfo">The serializatrion info.</param>
        /// <param name="PobjContext">The serializatrion context.</param>
        protected LibraryTreeNode(System.Runtime.Serialization.SerializationInfo PobjInfo, System.Runtime.Serialization.StreamingContext PobjContext)
        : base(PobjInfo, PobjContext)
        {
        }

    }
}
