/*
 * Fills XML export-profile elements with values from a Word document for variables that are
 * single-valued and not linked, then rewrites each element according to its marker attributes. The
 * main loop matches template elements to each checked variable by their Variable attribute. It
 * reads the value from a remote add-in or from the document's content controls. It then either
 * substitutes the "{CPT:Value}" placeholder or runs the element through the formatting, removal,
 * All/Yes and split helpers in a fixed order. MobjAssociatedValues is shared state: text from
 * dependent-variable elements is added there and later decides how IsAllValue and IsYesNoValue
 * elements are written, so processing order matters.
 */
using System;
using System.Xml.Linq;
using System.Linq;
using PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Microsoft.Office.Interop.Word;
using System.Collections.Generic;
using PriteZo.WELVANIX.Common.Library.Utils;
using Utils = PriteZo.WELVANIX.Framework.Client.Utils;
using LogLevel = PriteZo.WELVANIX.Framework.Client.Utils.LogLevel;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmExportProfiles
    {
        #region Private Methods
        /// <summary>
        /// Edits the elements of PobjAllElements in place and returns nothing, so the changes land
        /// in whatever tree those elements belong to. Status lines go to MobjBackgroundWorker, and
        /// errors are logged without stopping the loop.
        /// </summary>
        private void ExportTextDateImageChoiceVariables(Document PobjDocument, bool PbIncludeFormating, List<Model.Variable> PobjCheckedActiveVariables, List<XElement> PobjAllElements)
        {
            // Variables that allow multiple values or are linked are skipped; ToList materialises
            // the filter before the loop body runs.
            foreach (Model.Variable LobjCheckedVariable in PobjCheckedActiveVariables.Where(LobjVar => LobjVar.AllowMultiple == false && LobjVar.Linked == false).ToList())
            {
                UpdateProgress(string.Format(Properties.Resources.frmExportProfile_Export_Variable_ProgressBar, MiCurrentSelectedOptionIndex, MiSelectedOptionCount), true, true);
                try
                {
                    List<string> lsContentControlTitles = null;

                    //ICPTPREMAL-374 : introducing new parameter to use it to exclude some profiles echo if any of the content controls are empty
                    bool exportProfileEcho = true;

                    List<string> attributesWithVarValue = new List<string>();

                    // Matching ignores case, so a template attribute "Title" is picked up for a
                    // variable named "TITLE", and an element without a Variable attribute never
                    // matches. Several elements can match one variable, and each gets its own
                    // value pass.
                    List<XElement> lstXelementCollection = PobjAllElements.Where(LobjAttribute => LobjAttribute.Attribute(XName.Get("Variable")) != null && string.Equals(LobjAttribute.Attribute(XName.Get("Variable")).Value, LobjCheckedVariable.VariableName, StringComparison.OrdinalIgnoreCase)).ToList();

                    if (lstXelementCollection != null && lstXelementCollection.Count > 0)
                    {
                        foreach (XElement LobjXElement in lstXelementCollection)
                        {

                            // Rewrites the attribute with the variable's exact spelling, so the
                            // exported XML carries that name rather than the template's casing.
                            LobjXElement.Attribute(XName.Get("Variable")).Value = LobjCheckedVariable.VariableName;

                            // sXML is a text snapshot used for the placeholder check, and it is
                            // refreshed whenever the element changes in a way that check must see.
                            string sXML = LobjXElement.ToString();
                            // Child elements are captured before any value is written, because the
                            // Value setter and ReplaceNodes discard all child nodes; they are
                            // added back after the value step.
                            List<XElement> lsXelementList = LobjXElement.Elements().ToList();
                            if (string.IsNullOrEmpty(sXML))
                            {
                                continue;
                            }
                            // These three values start as empty, null and false for every element,
                            // so an element whose lookup fails is written with an empty value as
                            // plain text.
                            string strTextData = string.Empty;
                            ContentControl objContentControl = null;
                            bool isCdataContent = false;

                            // A variable bound to a remote add-in takes its value only from that
                            // add-in and never reads content controls, so objContentControl stays
                            // null on this path.
                            if (!string.IsNullOrEmpty(LobjCheckedVariable.RemoteAddin))
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Addin_Loading, LobjCheckedVariable.VariableName)));
                                try
                                {
                                    // Any exception from finding, checking or calling the add-in
                                    // lands in the outer catch below, which turns off the status
                                    // echo for the rest of this variable.
                                    Common.DataContracts.Utils.ICPTRemoteAddin addinInterfaceObject = ICPTRemoteAddinUtility.GetAddinInterfaceObject(MobjWordTopicApplication, LobjCheckedVariable.RemoteAddin);
                                    if (addinInterfaceObject != null)
                                    {
                                        //Call remote Addin - do not proceed if it is not compatible
                                        if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(addinInterfaceObject, 6))
                                        {
                                            object objData = addinInterfaceObject.GetDataForExport(PobjDocument.FullName, LobjCheckedVariable.VariableName, PbIncludeFormating, -1);
                                            try
                                            {
                                                //Check if the return value is a string.
                                                if (objData is string)
                                                {
                                                    strTextData = objData as string;

                                                    // CDATA output is chosen only when formatting was
                                                    // requested and the type is exactly
                                                    // "Variable_DataType_RichText"; string.Equals here
                                                    // is ordinal and case-sensitive.
                                                    if (PbIncludeFormating)
                                                    {
                                                        //Check if the stored variable is of Rich text format, then Content will be CDATA
                                                        if (LobjCheckedVariable.Type.Equals("Variable_DataType_RichText"))
                                                        {
                                                            isCdataContent = true;
                                                        }
                                                    }
                                                    // An empty string is still accepted, so the element
                                                    // is written with an empty value and the echo later
                                                    // reports empty content.
                                                    if (string.IsNullOrEmpty(strTextData))
                                                    {
                                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName, LobjCheckedVariable.RemoteAddin)));
                                                    }
                                                }
                                                else if (objData is List<string>)
                                                {
                                                    // A list of strings gets its own message, distinct
                                                    // from the one for any other type. Both are caught
                                                    // just below, so strTextData stays empty and the
                                                    // echo flag stays on.
                                                    throw new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Expected, LobjCheckedVariable.VariableName));
                                                }
                                                else
                                                {
                                                    throw new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                }
                                            }
                                            catch (InvalidOperationException invalidOperationEx)
                                            {
                                                // Reports and logs only; the element is still
                                                // written with the empty value.
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, invalidOperationEx.Message));
                                                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Export_Text_Date_Image_Choice_Variables, invalidOperationEx.ToString(), LogLevel.Error, false);
                                            }
                                        }
                                        else
                                        {
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, addinInterfaceObject.Name)));
                                        }
                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Addin_Not_Found, LobjCheckedVariable.RemoteAddin)));
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Unlike the incompatible and not-found cases, this path
                                    // clears exportProfileEcho. No exported or empty line is then
                                    // reported for this element or for later elements of the same
                                    // variable.
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Addin_Error, LobjCheckedVariable.RemoteAddin)));
                                    Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Export_Text_Date_Image_Choice_Variables, e.ToString(), LogLevel.Error, false);
                                    exportProfileEcho = false;
                                }
                            }
                            else
                            {
                                // With several titles, strTextData and isCdataContent come from
                                // the last title whose control was found. objContentControl holds
                                // the lookup result of the last title, which may be null.
                                lsContentControlTitles = Utility.GetDistinctContentControlTitlesInAscendingOrder(LobjCheckedVariable.VariableName);
                                if (lsContentControlTitles != null && lsContentControlTitles.Count > 0)
                                {
                                    foreach (string title in lsContentControlTitles)
                                    {
                                        // Only the first control carrying a title is read, and any
                                        // other controls with the same title are ignored.
                                        objContentControl = Utility.GetContentControlsByTitle(PobjDocument, title).FirstOrDefault();

                                        if (objContentControl != null)
                                        {
                                            strTextData = GetTextNode(PobjDocument, LobjXElement, objContentControl, PbIncludeFormating, out isCdataContent);

                                            // When DependentVariable is "true", the text is
                                            // recorded once in MobjAssociatedValues, as both key
                                            // and value. ContainsKey avoids the duplicate-key
                                            // exception Add would throw, and these keys steer
                                            // ExportWithAllAndyesValue for this and later
                                            // elements.
                                            if (LobjXElement.Attribute(XName.Get("DependentVariable")) != null && Convert.ToBoolean(LobjXElement.Attribute(XName.Get("DependentVariable")).Value) && !MobjAssociatedValues.ContainsKey(strTextData))
                                            {
                                                MobjAssociatedValues.Add(strTextData, strTextData);
                                            }

                                            // Date handling applies only to a non-empty value from
                                            // a date control. GetDateContentIfAny may change the
                                            // element, which is why sXML is rebuilt right after.
                                            if (!string.IsNullOrEmpty(strTextData) && objContentControl.Type == Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlDate)
                                            {
                                                strTextData = GetDateContentIfAny(LobjXElement, strTextData);
                                                sXML = LobjXElement.ToString();
                                            }
                                        }
                                        else
                                        {
                                            // A title with no control in the document, or no
                                            // titles at all (below), reports missing content and
                                            // silences the later echo for this variable.
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, LobjCheckedVariable.VariableName)));
                                            exportProfileEcho = false;
                                        }
                                    }
                                }
                                else
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, LobjCheckedVariable.VariableName)));
                                    exportProfileEcho = false;
                                }

                            }

                            // The search runs on the whole serialised element, attributes and
                            // descendants included, so a placeholder held in an attribute selects
                            // the attribute path below.
                            if (sXML.Contains("{CPT:Value}"))
                            {
                                XAttribute attributeBasedonValue = GetXElementAttributeBasedOnValue(LobjXElement, "{CPT:Value}");
                                if (attributeBasedonValue != null)
                                {
                                    // The attribute's entire value is replaced by the content, and
                                    // the element's text is left as it is.
                                    attributeBasedonValue.Value = strTextData;
                                    attributesWithVarValue.Add(attributeBasedonValue.Name.ToString());
                                    sXML = LobjXElement.ToString();
                                }
                                else if (isCdataContent)
                                {
                                    // All child nodes, the placeholder text included, are replaced
                                    // by one CDATA section holding the content.
                                    LobjXElement.ReplaceNodes(new XCData(strTextData));
                                }
                                else
                                {
                                    // Reads the element's concatenated text, replaces each
                                    // placeholder and writes it back as one text node. For
                                    // example, "Age: {CPT:Value}" with content "42" becomes "Age:
                                    // 42".
                                    LobjXElement.Value = LobjXElement.Value.Replace("{CPT:Value}", strTextData);
                                }
                            }
                            else
                            {
                                // Without a placeholder, the element goes through four helpers in
                                // this order, and each one sees the earlier changes. RemoveElement
                                // can detach the element, which is why ExportWithAllAndyesValue
                                // checks Parent before its own removal.
                                ExportFormattedData(LobjXElement, strTextData, objContentControl, isCdataContent);

                                RemoveElement(LobjXElement, strTextData);
                                ExportWithAllAndyesValue(LobjXElement, strTextData);
                                ExportWithSplitValue(LobjXElement, strTextData);
                            }

                            // Puts back the child elements captured before the value was written.
                            // If the element was detached above, they go onto the detached element
                            // and do not reach the tree.
                            LobjXElement.Add(lsXelementList);

                            // Attributes named in MsDefaultAttributes are dropped only for
                            // unformatted export of elements that had no child elements.
                            if (PbIncludeFormating == false && lsXelementList.Count == 0)
                            {
                                RemoveAttributesOfElement(LobjXElement, MsDefaultAttributes);
                            }

                            //If exportProfileEcho is true output of proflie variable will be print in logs or if it is false No echo will be there in logs.
                            if (exportProfileEcho)
                            {
                                if (string.IsNullOrEmpty(strTextData))
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_EmptyContent, LobjCheckedVariable.VariableName)));
                                }
                                else
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName)));
                                }

                                exportProfileEcho = true;
                            }
                        }
                    }
                    else
                    {
                        // No template element names this variable, so nothing is written for it.
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Not_Included, LobjCheckedVariable.VariableName)));
                    }
                }
                catch (Exception exception)
                {
                    // Any failure for one variable, including FormatException from a malformed
                    // boolean or split attribute, ends that variable's work. It is reported with
                    // its message and logged, and the loop moves on.
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Export_Fail, LobjCheckedVariable.VariableName, exception.Message)));
                    Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Export_Text_Date_Image_Choice_Variables, exception.ToString(), LogLevel.Error, false);
                }
                // Runs after the try/catch, so the counter advances once per variable whether it
                // succeeded, failed or had no elements.
                MiCurrentSelectedOptionIndex++;
            }
        }

        /// <summary>
        /// XName.ToString gives the bare local name for attributes without a namespace and
        /// "{namespace}local" for namespaced ones, so list entries must use that form. The Remove
        /// extension snapshots the matches before detaching them, so removal does not disturb the
        /// query.
        /// </summary>
        private void RemoveAttributesOfElement(XElement PobjXElement, List<string> LsDefaultAttributes)
        {
            PobjXElement.Attributes().Where(LobjAttribute => LsDefaultAttributes.Contains(LobjAttribute.Name.ToString())).Remove();
        }

        /// <summary>
        /// Runs only when both SplitElement and IsYesNoValue are present; the IsYesNoValue value
        /// itself is not read here.
        /// </summary>
        private static void ExportWithSplitValue(XElement PobjXElement, string PsContentControlData)
        {
            if (PobjXElement.Attribute(XName.Get("SplitElement")) != null && PobjXElement.Attribute(XName.Get("IsYesNoValue")) != null)
            {
                // Convert.ToChar accepts only a one-character string and throws FormatException
                // for any other length.
                char splitBy = Convert.ToChar(PobjXElement.Attribute(XName.Get("SplitElement")).Value);
                // The local name is cut at that character, and the first and last pieces are
                // looked for in the lowercased content. For name "single_married", split "_" and
                // content "Married", the content becomes "married", which matches, so the element
                // gets "Yes"; content "Widowed" gives "No". A name without the character yields
                // the whole name for both pieces.
                if (PsContentControlData.ToLower().Contains(PobjXElement.Name.LocalName.Split(splitBy).LastOrDefault()) ||
                    PsContentControlData.ToLower().Contains(PobjXElement.Name.LocalName.Split(splitBy).FirstOrDefault()))
                {
                    PobjXElement.SetValue("Yes");
                }
                else
                {
                    PobjXElement.SetValue("No");
                }
            }
        }
        /// <summary>
        /// Picks a value from IsAllValue, IsYesNoValue and whether MobjAssociatedValues holds "Male
        /// or Female", a key the main loop adds when a dependent element's text is exactly that. At
        /// most one branch applies, and an element with neither flag true is left unchanged.
        /// </summary>
        private void ExportWithAllAndyesValue(XElement PobjXElement, string PsContentControlData)
        {
            if (PobjXElement != null && PobjXElement.Attribute(XName.Get("IsAllValue")) != null && Convert.ToBoolean(PobjXElement.Attribute(XName.Get("IsAllValue")).Value) && MobjAssociatedValues.ContainsKey("Male or Female"))
            {
                // IsAllValue is true and the key is present, so the element reads "All" whatever
                // the content.
                PobjXElement.Value = "All";
            }
            else if (PobjXElement != null && PobjXElement.Attribute(XName.Get("IsAllValue")) != null && Convert.ToBoolean(PobjXElement.Attribute(XName.Get("IsAllValue")).Value) && !MobjAssociatedValues.ContainsKey("Male or Female"))
            {
                // IsAllValue is true without the key, so the element takes the content text.
                PobjXElement.Value = PsContentControlData;
            }
            else if (PobjXElement != null && PobjXElement.Attribute(XName.Get("SplitElement")) == null && PobjXElement.Attribute(XName.Get("IsYesNoValue")) != null && Convert.ToBoolean(PobjXElement.Attribute(XName.Get("IsYesNoValue")).Value) && !MobjAssociatedValues.ContainsKey("Male or Female"))
            {
                // IsYesNoValue is true with no SplitElement and no key, so the element reads "Yes"
                // even for empty content.
                PobjXElement.Value = "Yes";
            }
            else if (PobjXElement != null && PobjXElement.Parent != null && PobjXElement.Attribute(XName.Get("IsYesNoValue")) != null && Convert.ToBoolean(PobjXElement.Attribute(XName.Get("IsYesNoValue")).Value) && MobjAssociatedValues.ContainsKey("Male or Female"))
            {
                // IsYesNoValue is true with the key present, so the element is detached whether or
                // not it has SplitElement. The Parent check skips elements RemoveElement already
                // detached, since Remove throws InvalidOperationException on a node without a
                // parent.
                PobjXElement.Remove();
            }
        }

        /// <summary>
        /// Convert.ToBoolean runs only when the attribute exists, because &amp;&amp; stops early.
        /// Any value other than a case-insensitive true or false throws FormatException.
        /// </summary>
        private static void RemoveElement(XElement PobjXElement, string PsContentControlData)
        {
            if (PobjXElement.Attribute(XName.Get("Removable")) != null && Convert.ToBoolean(PobjXElement.Attribute(XName.Get("Removable")).Value) == true && string.IsNullOrEmpty(PsContentControlData))
            {
                PobjXElement.Remove();
            }
            else if (PobjXElement.Attribute(XName.Get("IsYesNoValue")) != null && PobjXElement.Attribute(XName.Get("SplitElement")) == null && Convert.ToBoolean(PobjXElement.Attribute(XName.Get("IsYesNoValue")).Value) == true && !string.IsNullOrEmpty(PsContentControlData))
            {
                PobjXElement.Value = "Yes";
            }
        }

        /// <summary>
        /// CDATA wins over every attribute. Marker attributes route the element to formatted output
        /// or leave it for the later helpers, and a plain element just gets the text.
        /// </summary>
        private static void ExportFormattedData(XElement PobjXElement, string PsContentControlData, ContentControl PobjContentControl, bool PbIsCDATA)
        {
            if (PbIsCDATA)
            {
                PobjXElement.ReplaceNodes(new XCData(PsContentControlData));
            }
            else if (PobjXElement.Attribute(XName.Get("Formatting")) != null || PobjXElement.Attribute(XName.Get("Removable")) != null || PobjXElement.Attribute(XName.Get("IsYesNoValue")) != null || PobjXElement.Attribute(XName.Get("IsAllValue")) != null)
            {
                // Only Formatting="true" writes here. With only Removable, IsYesNoValue or
                // IsAllValue present, the element keeps its template content for the helpers that
                // follow.
                if (PobjXElement.Attribute(XName.Get("Formatting")) != null && Convert.ToBoolean(PobjXElement.Attribute(XName.Get("Formatting")).Value))
                {
                    // Starting counters are 1 and 'a'; index is passed by reference, so
                    // SetValueToElement can advance it.
                    int index = 1;
                    char paragraphIndex = 'a';
                    XText newXText = new XText(PsContentControlData);
                    SetValueToElement(PobjXElement, newXText, PobjContentControl, ref index, paragraphIndex);

                }
            }
            else
            {
                // Setting Value replaces every child node with one text node; the main loop
                // re-adds the captured child elements afterwards.
                PobjXElement.Value = PsContentControlData;
            }
        }
        #endregion
    }
}
