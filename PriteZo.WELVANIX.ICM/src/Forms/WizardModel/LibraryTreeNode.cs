using System;
using System.Windows.Forms;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// Class to put the data into tree node
    /// </summary>
    [System.Serializable]
    public class LibraryTreeNode : TreeNode
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public LibraryTreeNode() : base() { }
        /// <summary>
        /// To Handle serialization
        /// </summary>
        /// <param name="PobjSerializationInfo"></param>
        /// <param name="PobjStreamingContext"></param>
        protected LibraryTreeNode(System.Runtime.Serialization.SerializationInfo PobjSerializationInfo,
                                    System.Runtime.Serialization.StreamingContext PobjStreamingContext)
                                    : base(PobjSerializationInfo, PobjStreamingContext)
        {

        }
        /// <summary>
        /// Sets or Retrieves the treeview node data 
        /// </summary>
        public LibraryParaData Data { get; set; }
    }
    
}
