/*
 * Removes one entry of a repeating XML section together with its content control, then re-binds
 * the later controls so each points one entry earlier. It also provides lookups that pair content
 * controls with stored references and XPaths. The delete method relies on BindControlToXml from
 * CustomXmlPartExtension for the rebinding. GetReferences returns an empty
 * ContentControlReferences when the document has no part for the namespace.
 */
namespace PriteZo.WELVANIX.Common.Library.Extensions
{
    #region USING DIRECTIVES

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Entities;
    using Global.Common.Library.Base;
    using Global.Common.Library.Extensions;
    using Global.Common.Library.Interfaces;
    using JetBrains.Annotations;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Word;
    using Office.Interop.Library.Extensions;
    using Office.WordAddIn.Library.Extensions;
    using Utils;
    using CustomXmlNodeExtension = Office.Interop.Library.Extensions.CustomXmlNodeExtension;
    using CustomXmlPartExtension = Common.Library.Extensions.CustomXmlPartExtension;
    using Variable = Entities.Variable;

    #endregion

    /// <summary>
    ///     Extension methods for Content Controls
    /// </summary>
    public static class ContentControlExtension
    {
        /// <summary>
        /// Resolved from the IoC container when the class is first used, and settable so it can be
        /// replaced. The delete method logs through it without a null check, so it must not be set
        /// to null.
        /// </summary>
        public static ILogger Logger { get; set; } = IocContainer.Current.Logger;

        public static string Name { [UsedImplicitly] get; set; } = "ContentControlExtension";

        public static void DeleteContentControlBoundToRepeatingSectionNode(this ContentControl contentControl, Document wordDocument, Variable variable, CustomXMLNode mappedNode)
        {
            Logger.Log("{0}.DeleteContentControlBoundToRepeatingSectionNode", Name);
            //Get parent 
            var eventsRepeatingNode = mappedNode.ParentNode;

            // Only element children are counted, so other node kinds between entries do not shift
            // the positions used below.
            var eventsNodes = eventsRepeatingNode.GetNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement).ToList();

            // A result of -1 means the node was not found among its siblings, and then nothing is
            // deleted or rebound.
            var nodeIndex = CustomXmlNodeExtension.GetNodeIndex(eventsNodes, mappedNode);

            if (nodeIndex != -1)
            {
                // The last entry's path is read before the delete. Afterwards the list is one
                // shorter and that path belongs to no node, yet controls still bound to it must be
                // moved.
                var lastCcPath = eventsNodes[eventsNodes.Count - 1].XPath.GetUpdatedXPath();

                //delete the node
                mappedNode.Delete();

                //Delete from document
                contentControl.DeleteContentControl();

                // Collected once, before rebinding. Candidates are controls whose title Matches
                // the variable name and that still have an XPath. Rebinding changes their mappings
                // in place, so later passes see the new paths.
                var controls = wordDocument.GetContentControls().Where(control =>
                                 !string.IsNullOrEmpty(control.Title)
                                   && !string.IsNullOrEmpty(control.XMLMapping?.XPath)
                                   && control.Title.Matches(variable.VariableName)
                                ).ToList();


                eventsNodes = eventsRepeatingNode.GetNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement).ToList();
                // Example: with four entries and the second deleted, the loop covers the second
                // and third of the three left. Controls on the third's path are rebound to the
                // second's path. Then controls on the saved path of the old fourth entry are
                // rebound to the third's path. Going upward means a control moved in one pass
                // never matches the path sought in the next.
                for (int i = nodeIndex; i < eventsNodes.Count; i++)
                {
                    //Replace path with path from index i and index i + 1
                    var pathOfCurrentNode = eventsNodes[i].XPath.GetUpdatedXPath();
                    var pathOfNextNode = (i != eventsNodes.Count() - 1) ? eventsNodes[i + 1].XPath.GetUpdatedXPath() : lastCcPath;

                    var controlsForReplacement = controls
                    .Where(control => control.XMLMapping.XPath.Matches(pathOfNextNode)).ToList();

                    foreach (var control in controlsForReplacement)
                    {
                        // A failed binding only shows a warning. The remaining controls are still
                        // processed and nothing is rolled back.
                        if (!wordDocument.BindControlToXml(control, variable, pathOfCurrentNode))
                        {
                            MessageBox.Show("Content Control Binding Failure",
                                                "ERROR",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Return the Content Control Reference for the specified Content Control
        /// </summary>
        public static ContentControlReference FindBy(this ContentControlReferences contentControlReferences,
            ContentControl contentControl)
        {
            // Both the ID and the title must agree, with the title compared to VariableName
            // without case. Null is returned when no reference matches.
            return contentControlReferences.ContentControlReference.FirstOrDefault(controlRef => controlRef.ID.Equals(contentControl.ID) &&
            controlRef.VariableName.Equals(contentControl.Title, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        ///     Returns list of ContentControls with Title and XPath that matches those of the specified Content 
        ///     Control based. If XPath is the same, we know that this is only one that we should replicate
        /// </summary>
        public static IEnumerable<ContentControl> FindMatchingXPath(this ContentControls contentControls, ContentControl contentControl)
        {
            // The given control must have an XML mapping, since its XPath is read without a null
            // check.
            var mappedPath = contentControl.XMLMapping.XPath;

            IEnumerable<ContentControl> list = null;
            // Title and XPath are both compared without case. The query is lazy, so it is
            // evaluated against the live collection each time the result is enumerated.
            list = contentControls.OfType<ContentControl>().Where(control =>
                                          !String.IsNullOrEmpty(control.Title)
                                          && control.Title.Equals(contentControl.Title, StringComparison.CurrentCultureIgnoreCase)
                                          && control.XMLMapping != null
                                          && !string.IsNullOrEmpty(control.XMLMapping.XPath)
                                          && control.XMLMapping.XPath.Equals(mappedPath, StringComparison.CurrentCultureIgnoreCase)
);

            return list;
        }

        /// <summary>
        ///     Returns list of ContentControls with XPath that starts with that of the specified path 
        /// </summary>
        public static IEnumerable<ContentControl> FindMatchingXPathStart(this IEnumerable<ContentControl> nonRichTextLinkedVariable, string pathRepeatingNode)
        {
            // The prefix test is made case-insensitive by lower-casing both sides, and controls
            // without an XPath are skipped. The result is evaluated lazily.
            var list = nonRichTextLinkedVariable.Where(ctrl =>
                           !String.IsNullOrEmpty(ctrl.XMLMapping?.XPath)
                           && ctrl.XMLMapping.XPath.ToLower().StartsWith(pathRepeatingNode.ToLower())
            );

            return list;
        }

        /// <summary>
        ///     Gets and deserializes the Custom XML Part based on the specified Namespace
        /// </summary>
        public static ContentControlReferences GetReferences(this Document wordDocument, string ns)
        {
            var currentReferences = new ContentControlReferences();

            var customXmlPart = wordDocument.GetCustomXmlPart(ns);
            // When no part has that namespace, the new empty instance created above is returned,
            // so callers get an object rather than null.
            if (customXmlPart != null) currentReferences = customXmlPart.XML.Deserialize<ContentControlReferences>();

            return currentReferences;
        }

        /// <summary>
        ///     Gets the XPath of the ContentControlReference
        /// </summary>
        public static string GetXPath(this ContentControlReference contentControlReference)
        {
            // if no content control reference
            if (contentControlReference == null)
            {
                // EXIT
                return string.Empty;
            }
            return contentControlReference.XPath;
        }
    }
}
