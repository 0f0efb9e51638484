/*
 * Extension helpers that read a Word document's Variable entries and tie them to custom XML parts
 * and content controls. GetVariables deserializes the collection from a namespace's custom XML
 * part, and the FindBy and FindMany overloads search it by name or by linked name.
 * GetCustomXmlByTag resolves a control tag to its variable and mapped node.
 * RemoveControlCustomXmlMapping takes such a node and unmaps the controls of linked variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using Serializer = PriteZo.WELVANIX.Common.Library.Utils.Serializer;
using Variable = PriteZo.WELVANIX.Common.Library.Entities.Variable;
using Variables = PriteZo.WELVANIX.Common.Library.Entities.Variables;

namespace PriteZo.WELVANIX.Common.Library.Extensions
{
    public static class VariablesExtension
    {
        /// <summary>
        /// Expects a tag of the form name::id; for example "Dose::n1" gives the name "Dose" and the
        /// node id "n1". Any other count of non-empty pieces, such as "a::b::c" or "Dose::", leaves
        /// both empty, and the method returns null. The name match is exact and case-sensitive, and
        /// the node is looked up in the part given by the variable's CustomXMLPartID.
        /// </summary>
        public static Tuple<Variable, CustomXMLNode> GetCustomXmlByTag(this List<Variable> variables, Document wordDocument, string tagToSplit)
        {
            var variableName = string.Empty;
            var partId = string.Empty;
            if (!string.IsNullOrEmpty(tagToSplit))
            {
                var split = tagToSplit.Split(new[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Count() == 2)
                {
                    variableName = split[0];
                    partId = split[1];
                }
            }

            var allVariables = variables.ToList();
            Variable variableMatched = null;
            if (allVariables.Count != 0 && !string.IsNullOrEmpty(variableName))
            {
                variableMatched = allVariables.FirstOrDefault(x => x.VariableName.Equals(variableName));
            }
            // Null is also returned when no variable has that name; a found variable always yields
            // a tuple, whatever GetCustomXmlNode returns.
            if (variableMatched != null && !string.IsNullOrEmpty(partId))
            {
                var mappedNode = wordDocument.GetCustomXmlNode(variableMatched.CustomXMLPartID, partId);
                return new Tuple<Variable, CustomXMLNode>(variableMatched, mappedNode);
            }
            return null;
        }

        /// <summary>
        /// Returns the first variable whose name equals the given one under a current-culture,
        /// case-insensitive comparison, skipping null names; returns null when none match.
        /// </summary>
        public static Variable FindBy(this Variables variables, string name)
        {
            return variables.Variable.FirstOrDefault(v => {
                   return v.VariableName != null && v.VariableName.Equals(name, StringComparison.CurrentCultureIgnoreCase);
               });
        }

        public static Variable FindBy(this IEnumerable<Variable> variables, string name)
        {
            return variables.FirstOrDefault(v => {
                return v.VariableName != null && v.VariableName.Equals(name, StringComparison.CurrentCultureIgnoreCase);
            });
        }

        /// <summary>
        /// Unlike FindBy, this matches on LinkedVariable and returns every variable linked to the
        /// name, evaluated lazily.
        /// </summary>
        public static IEnumerable<Variable> FindMany(this Variables variables, string name)
        {
            return variables.Variable.Where(v => {
                return v.LinkedVariable != null && v.LinkedVariable.Equals(name, StringComparison.CurrentCultureIgnoreCase);
            });
        }

        public static IEnumerable<Variable> FindMany(this IEnumerable<Variable> variables, string name)
        {
            return variables.Where(v => {
                return v.LinkedVariable != null && v.LinkedVariable.Equals(name, StringComparison.CurrentCultureIgnoreCase);
            });
        }

        /// <summary>
        /// Keeps only controls that have a title and an XML mapping with a non-empty XPath, then
        /// compares the title with the variable's name through Matches.
        /// </summary>
        public static IEnumerable<ContentControl> FindMany(this IEnumerable<ContentControl> contentControls, Variable variable)
        {
            return contentControls.Where(control =>
            {
                if (!string.IsNullOrEmpty(control.Title))
                {
                    if (!string.IsNullOrEmpty(control.XMLMapping?.XPath))
                    {
                        return control.Title.Matches(variable.VariableName);
                    }
                }
                return false;
            });
        }

        /// <summary>
        /// Yields an empty Variables object when the document has no custom XML part for the
        /// namespace.
        /// </summary>
        public static Variables GetVariables(this Document wordDocument, string ns)
        {
            Logger?.Log($"{Name}.GetVariables - calling GetCustomXMLPart for namespace [{ns}] ");
            var variables = new Variables();
           
            var variablesXmlPart = wordDocument.GetCustomXmlPart(ns);
            if (variablesXmlPart != null)
            {
                variables = Serializer.Deserialize<Variables>(variablesXmlPart.XML);
            }
            return variables;
        }
        /// <summary>
        /// Gathers the variables linked to the given variable, then the CPT controls whose titles
        /// match those linked names. The mapped node's parent XPath, passed through
        /// GetUpdatedXPath, picks which of those controls lose their prefix and mapping. Nothing
        /// changes unless the parent is an element node, and mappedNode and its parent must be
        /// non-null because both are dereferenced.
        /// </summary>
        public static void RemoveControlCustomXmlMapping(this IEnumerable<Variable> variables, Document wordDocument, Variable variable, CustomXMLNode mappedNode)
        {

            var linkedVariables = variables.Where(item => item.LinkedVariable.Matches(variable.VariableName)).ToList();

            var contentControls = wordDocument.GetContentControls()
                                            .Where(ctrl => ctrl.IsCptControl() && linkedVariables.Any(itm => itm.VariableName.Matches(ctrl.Title))).ToList();

            
            var parentNode = mappedNode.ParentNode;
            var updatedXPath = parentNode.XPath.GetUpdatedXPath(); 

            if (parentNode.IsNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement))
            {
                foreach (var contentControl in contentControls.FindMatchingXPathStart(updatedXPath))
                {
                    Logger.Log($"{Name}.RemoveControlXmlMapping for [{ contentControl.Tag }] ({ contentControl.Title})");
                    contentControl.RemoveCptPrefix("");
                    contentControl.XMLMapping?.SetMapping(null, "", null); // Must apply for custom content controls to show the instructional text.
                }
            }
        }
        /// <summary>
        /// Applies the list overload to the collection's Variable items.
        /// </summary>
        public static void RemoveControlCustomXmlMapping(this Variables variables, Document wordDocument, Variable variable, CustomXMLNode mappedNode)
        {
            variables.Variable.RemoveControlCustomXmlMapping(wordDocument, variable, mappedNode);
        }
        /// <summary>
        /// Settable so it can be replaced; it defaults to the logger of IocContainer.Current, read
        /// at type initialization.
        /// </summary>
        public static ILogger Logger { get; set; } = PriteZo.WELVANIX.Global.Common.Library.Base.IocContainer.Current.Logger;
        /// <summary>
        /// Prefix for this class's log messages.
        /// </summary>
        public static string Name { get; set; } = nameof(VariablesExtension);
    }
}
