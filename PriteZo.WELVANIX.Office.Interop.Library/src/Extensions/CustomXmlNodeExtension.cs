using Microsoft.Office.Core;
using System.Collections.Generic;
using System.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using static PriteZo.WELVANIX.Office.Interop.Library.Constant;

namespace PriteZo.WELVANIX.Office.Interop.Library.Extensions
{
    /// <summary>
    /// Logger is fetched from IocContainer on first use and can be replaced through the setter.
    /// </summary>
    public static class CustomXmlNodeExtension
    {
        private static ILogger _logger;

        public static ILogger Logger
        {
            get { return _logger ?? (_logger = IocContainer.Current.Logger); }
            set { _logger = value; }
        }

        public static string Name => nameof(CustomXmlNodeExtension);

        /// <summary>
        /// Adds the node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="name">The name.</param>
        /// <param name="ns">The ns.</param>
        public static CustomXMLNode AddNode(this CustomXMLNode node, string name, string ns)
        {
            // AppendChildNode returns nothing, so the node just added is read back as LastChild.
            node.AppendChildNode(name, ns, MsoCustomXMLNodeType.msoCustomXMLNodeElement, Ms_EmptyString);

            return node.LastChild;
        }

        /// <summary>
        /// Deletes the selected node.
        /// </summary>
        /// <param name="mappedNode">The mapped node.</param>
        public static void DeleteXmlBinding(this CustomXMLNode mappedNode)
        {
            // Deletes the parent of the mapped node, not the node itself, together with everything
            // below that parent.
            int index;
            CustomXMLNode parentNode;

            const string methodName = nameof(DeleteXmlBinding);

            Logger.Log("{0}.{1} >> ENTER", Name, methodName);

            parentNode = mappedNode.ParentNode;

            // A parent with no element children is left untouched.
            if (parentNode.IsNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement))
            {
                Logger.Log("{0}.{1}: Section I ", Name, methodName);

                // The index only confirms that the parent is listed, by BaseName and XPath, among
                // its own parent's element children. If it is not listed, the method returns
                // without deleting and without the exit log.
                index = parentNode.ParentNode.GetNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement)
                    .ToList().GetNodeIndex(parentNode);
                if (index < 0)
                {
                    return;
                }

                Logger.Log(Ms_Deleting_CustomXmlNode, Name, nameof(DeleteXmlBinding), parentNode.BaseName, parentNode.XPath);
                parentNode.Delete();

                Logger.Log(Ms_EXIT, Name, methodName);
            }
        }

        /// <summary>
        /// Retrieve a node  matching the specified name.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        /// <param name="baseName">The mapped node.</param>
        public static CustomXMLNode GetNodeFor(this CustomXMLNode nodes, string baseName)
        {
            // Returns the first element child whose BaseName matches, or null when none does.
            return nodes.ChildNodes.OfType<CustomXMLNode>().FirstOrDefault(node => node.NodeType == MsoCustomXMLNodeType.msoCustomXMLNodeElement && node.BaseName.Matches(baseName));
        }

        /// <summary>
        /// Retrieve nodes matching the specified node type.
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="type">The type.</param>
        public static IEnumerable<CustomXMLNode> GetNodesFor(this CustomXMLNode nodes, MsoCustomXMLNodeType type)
        {
            // Deferred: ChildNodes is read again from the document each time the result is
            // enumerated.
            return nodes.ChildNodes.OfType<CustomXMLNode>().Where(node => node.NodeType == type);
        }

        /// <summary>
        /// Retrieves the index of a specified node instance in a list of nodes.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        /// <param name="nodeToRetrieveIndexFor">The node to retrieve index for.</param>
        public static int GetNodeIndex(this IEnumerable<CustomXMLNode> nodes, CustomXMLNode nodeToRetrieveIndexFor)
        {
            // The index counts positions in the sequence passed in, so after GetNodesFor it is an
            // element index, not a ChildNodes index. Nodes count as equal when both BaseName and
            // XPath agree. An empty sequence or no match gives -1.
            var index = 0;
            foreach (var node in nodes)
            {
                if (node.BaseName.Matches(nodeToRetrieveIndexFor.BaseName) && node.XPath.Equals(nodeToRetrieveIndexFor.XPath))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// Determines whether the node has any element child nodes.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="type">The type.</param>
        public static bool IsNodesFor(this CustomXMLNode node, MsoCustomXMLNodeType type)
        {
            return node.ChildNodes.OfType<CustomXMLNode>().Any(n => n.NodeType == MsoCustomXMLNodeType.msoCustomXMLNodeElement);
        }
    }
}
