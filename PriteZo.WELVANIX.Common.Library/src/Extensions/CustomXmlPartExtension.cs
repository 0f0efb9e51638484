/*
 * Links Word content controls to custom XML parts and inspects the controls tagged
 * ObjectivesAndEndpoints. BindControlToXml and GetCustomXmlNode both register the prefix "ns" for
 * the part's namespace before using an XPath, so paths passed in may be written with that prefix.
 * OrphanControlsWithXml detaches tagged controls from their XML data. DataTableStructuresMatch and
 * DataControlInfo compare a list of objectives and endpoints with the document and fill in control
 * IDs.
 */
namespace PriteZo.WELVANIX.Common.Library.Extensions
{
    #region USING DIRECTIVES

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Entities;
    using DataContracts;
    using Global.Common.Library.Base;
    using Global.Common.Library.Extensions;
    using Global.Common.Library.Interfaces;
    using JetBrains.Annotations;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Word;
    using Office.Interop.Library.Extensions;
    using Office.WordAddIn.Library.Extensions;
    using Utils;
    using static Office.Interop.Library.Extensions.CustomXmlPartExtension;
    using Variable = Entities.Variable;
    using Variables = Entities.Variables;

    #endregion

    /// <summary>
    ///     Extension methods for <see cref="Document"/>
    /// </summary>
    public static class CustomXmlPartExtension
    {
        /// <summary>
        /// Resolved from the IoC container on first use. Calls in this class go through ?., so
        /// setting it to null turns logging off instead of causing a failure.
        /// </summary>
        public static ILogger Logger { get; set; } = IocContainer.Current.Logger;

        public static string Name { [UsedImplicitly] get; set; } = "CustomXmlPartExtension";

        public static bool BindControlToXml(this Document wordDocument, ContentControl contentControl,
                                                        Variable variable, string xPath)
        {
            Logger?.Log("{0}.BindCCToDataXML ", Name);
            bool result = false;

            // The part is looked up by the ID stored on the variable. If it is missing, a warning
            // is shown and false is returned.
            var xmlPart = wordDocument.CustomXMLParts.SelectByID(variable.CustomXMLPartID);

            if (xmlPart != null)
            {
                // Declares the same prefix in the form SetMapping expects for its prefix-mapping
                // argument, so xPath may use ns:.
                var xmlns = "xmlns:ns='" + xmlPart.NamespaceURI + "'";

                xmlPart.NamespaceManager.AddNamespace("ns", xmlPart.NamespaceURI);
                // The result is SetMapping's own success flag.
                result = contentControl.XMLMapping.SetMapping(xPath, xmlns, xmlPart);
            }
            else
            {
                MessageBox.Show("Custom XML Part Not Found",
                                                "ERROR",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
            }
            return result;
        }

        /// <summary>
        ///     Custom Extension which deserializes the XML of the Custom Part
        /// </summary>
        public static Variables Deserialize(this CustomXMLPart customXmlPart)
        {
            return customXmlPart.XML.Deserialize<Variables>();
        }

        /// <summary>
        /// Gets the Custom XML node
        /// </summary>
        public static CustomXMLNode GetCustomXmlNode(this Document wordDocument, string customXmlPartId, string xPath)
        {
            var part = wordDocument.CustomXMLParts.SelectByID(customXmlPartId);
            CustomXMLNode customNodeToRtn = null;
            if (part != null)
            {
                // The prefix must be registered before selecting, otherwise an xPath written with
                // ns: cannot be resolved.
                part.NamespaceManager.AddNamespace("ns", part.NamespaceURI);
                customNodeToRtn = part.SelectSingleNode(xPath);
            }
            // Null when the part is missing or no node matches xPath.
            return customNodeToRtn;
        }

        /// <summary>
        ///     Get and return the Custom XML Part based on the incoming namespace
        /// </summary>
        public static CustomXMLPart GetCustomXmlPart(this Document wordDocument, string ns, ILogger logger = null)
        {
            CustomXMLPart xmlPart = null;
            CustomXMLParts parts = wordDocument.CustomXMLParts.SelectByNamespace(ns);
            if (parts.Count > 0)
            {
                // Office collections are indexed from 1, so this is the first part with the
                // namespace. If several parts share it, the rest are ignored, and null is returned
                // when none exists.
                xmlPart = parts[1];
            }
            return xmlPart;
        }

        public static void OrphanControlsWithXml(this Document wordDocument, IEnumerable<Variable> variables)
        {

          
            string funcName = "OrphanControlsWithXml";
            // Only controls with this tag that also pass IsCptControl are included. ToList takes a
            // snapshot before the loop changes those controls.
            var controlsToOrphan = wordDocument.ContentControls
                .Cast<ContentControl>()
                .Where(ctrl => ctrl.Tag == "ObjectivesAndEndpoints"
                               && ctrl.IsCptControl()).ToList();
            Logger?.Log("{0}.{1}: >> ENTER ", Name, funcName);

            foreach (ContentControl objectiveControl in controlsToOrphan)
            {
                //Step 1. remove binding
                Logger?.Log("{0}.{1} SECTION I  - REMOVING control with the following Title: {2}", Name, funcName, objectiveControl.Title);

                if (objectiveControl.XMLMapping != null)
                {
                    // The path is read now because step 3 deletes the mapping it comes from.
                    var xPath = objectiveControl.XMLMapping.XPath.GetUpdatedXPath();
                    // The first variable whose name Matches the title is used. Without one, the
                    // XML binding step is skipped, but the prefix removal and mapping reset below
                    // still run.
                    var variableForControl =
                        variables.FirstOrDefault(item => item.VariableName.Matches(objectiveControl.Title));

                    if (!string.IsNullOrEmpty(variableForControl?.VariableName))
                    {
                        Logger?.Log("{0}.{1}: SECTION II  << GetCustomNode << PartId=[{2}] xPath=[{3}] ", Name, funcName, variableForControl.CustomXMLPartID, xPath);
                        var customNodeToDelete = wordDocument.GetCustomXmlNode(variableForControl.CustomXMLPartID, xPath);

                        // A node that cannot be found is skipped silently.
                        if (customNodeToDelete != null)
                        {
                            Logger?.Log("{0}.{1}: SECTION III - DELETE XML BINDING -  PartId=[{2}] xPath=[{3}] ", Name, funcName, variableForControl.CustomXMLPartID, xPath);
                            customNodeToDelete.DeleteXmlBinding();
                        }
                    }
                }

                //Step 2. Remove "Orphan" text from tag
                objectiveControl.RemoveCptPrefix("ORPHAN:");

                //STEP 3 Reset Xpath mapping
                objectiveControl.XMLMapping?.Delete();
            }
        }

        public static bool DataTableStructuresMatch(this IEnumerable<ObjectivesEndpoints> sourceTable, IEnumerable<ObjectivesEndpoints> targetTable)
        {
            // A null source counts as an empty list, so it matches only an empty target.
            var sourceData = (sourceTable ?? new List<ObjectivesEndpoints>()).ToList();
            var targetData = targetTable.ToList();

            if (sourceData.Count != targetData.Count)     //Objectives Count
            {
                return false;
            }
            // Only counts are compared, position by position; titles and text are ignored.
            // Example: sources with 2 and 1 endpoints match targets with 2 and 1, but not targets
            // with 1 and 2.
            for (int loop = 0; loop < sourceData.Count; loop++)
            {
                if (sourceData[loop].Endpoints.Count != targetData[loop].Endpoints.Count)  //Endpoints Count
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///     Returns the DataTable reflecting variable info
        /// </summary>
        public static DataControlInfoResult DataControlInfo(this Document wordDocument, IEnumerable<Variable> variables, IEnumerable<ObjectivesEndpoints> dataTable)
        {
            List<Tuple<string, string, string, string>> controlOccurrencesList = new List<Tuple<string, string, string, string>>();
            // Materialized once so the Id values written below land on the same items that are
            // returned.
            var localDataTable = dataTable.ToList();
            foreach (ContentControl contentControl in wordDocument.ContentControls)
            {
                if (contentControl.Tag != null && contentControl.Tag == "ObjectivesAndEndpoints")
                {
                    foreach (var objective in localDataTable)
                    {
                        // An objective or endpoint receives the control's ID when both its title
                        // and its text equal the control's title and range text. If several
                        // controls match, the one visited last wins.
                        if (objective.Title == contentControl.Title && objective.Text == contentControl.Range.Text)
                        {
                            objective.Id = contentControl.ID;
                        }
                        foreach (var endpoint in objective.Endpoints)
                        {
                            if (endpoint.Title == contentControl.Title && endpoint.Text == contentControl.Range.Text)
                            {
                                endpoint.Id = contentControl.ID;
                            }
                        }
                    }

                    // Tagged controls are assumed to have an XML mapping here, since its XPath is
                    // read without a null check.
                    if (!string.IsNullOrEmpty(contentControl.XMLMapping.XPath))
                    {
                        controlOccurrencesList.Add(Tuple.Create(contentControl.ID, contentControl.Title,
                            contentControl.Range.Text, contentControl.XMLMapping.XPath));
                    }
                }
            }
            // IsDataBoundControls is true when at least one tagged control has a non-empty XPath.
            // The collected tuples are used only for that count.
            return new DataControlInfoResult { DataTable = localDataTable, IsDataBoundControls = controlOccurrencesList.Count > 0 };
        }
    }
}
