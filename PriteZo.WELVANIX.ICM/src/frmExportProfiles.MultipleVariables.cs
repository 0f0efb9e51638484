/*
 * Exports the checked variables that allow multiple values, and are not linked, from a Word
 * document into XML template elements, and reports each outcome through the background worker.
 * ExportAllowMultipleVariables makes two passes. The first expands {name} placeholders held in
 * "Variables" attributes. The second fills each element whose "Variable" attribute names a checked
 * variable, using either a remote add-in or the document's content controls through AddXElements,
 * which hands repeating parents to AddDataToElement. MobjAssociatedValues,
 * MiCurrentSelectedOptionIndex and the element returned by AddXElements carry state between these
 * calls. The first pass runs first because it records which names it exported, so the second pass
 * does not report them as not included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using System.Runtime.InteropServices.ComTypes;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using System.Windows.Forms;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmExportProfiles
    {
        /// <summary>
        /// Changes the template elements in PobjAllElements in place; it returns nothing. Failures
        /// inside the second pass are caught for each variable, so one bad variable is reported and
        /// logged and the remaining variables still export.
        /// </summary>
        private void ExportAllowMultipleVariables(Microsoft.Office.Interop.Word.Document PobjDocument, bool PbIncludeFormating, List<Variable> PobjCheckedActiveVariables,
            List<XElement> PobjAllElements)
        {
            // Only variables with AllowMultiple set and Linked clear take part in either pass;
            // every other checked variable is ignored here.
            List<Variable> LobjCheckedActiveVariable = PobjCheckedActiveVariables.Where(LobjVar => LobjVar.AllowMultiple && !LobjVar.Linked).ToList();
            List<XElement> LobjElements = null;
            XElement LobjElement = null;
            List<string> LobjVariables = null;
            // Collects the names exported by the first pass; the second pass checks it before
            // reporting that a variable was not included.
            List<string> llplAllExportedVariables = new List<string>();
            foreach (XElement LobjAllElement in PobjAllElements)
            {
                if (LobjAllElement.Attribute("Variables") != null)
                {
                    // LiIndex is passed by ref into SetValueToXElement, so numbering runs on
                    // across all placeholders of one element unless a placeholder ends in
                    // RestartNumber; it starts again at 1 for the next element.
                    int LiIndex = 1;
                    char LchRepeatingGroupCharMapping = 'a';
                    Regex LobjVariablesInsideCurlyBrace = new Regex("(?<=\\{)[^}]*(?=\\})", RegexOptions.IgnoreCase);
                    // The lookbehind and lookahead match the text between braces without the
                    // braces. For "{Arm,RestartNumber}{Dose}{Dose}" this gives "Arm,RestartNumber"
                    // and "Dose", because Distinct drops the repeat. The part before the first
                    // comma is the variable name and the last part is an option.
                    LobjVariables = LobjVariablesInsideCurlyBrace.Matches(LobjAllElement.Attribute("Variables").Value).Cast<Match>().Select(m => m.Value).Distinct().ToList();
                    if (LobjVariables.Count > 0)
                    {
                        // A reset element with a dependent variable is emptied when the associated
                        // values hold the key "Male or Female". Its Variables attribute is
                        // removed, so the check after this block skips writing any leftover text
                        // into it.
                        if (LobjAllElement.Attribute("IsReset") != null && Convert.ToBoolean(LobjAllElement.Attribute("IsReset").Value) && LobjAllElement.Attribute("DependentVariable") != null && MobjAssociatedValues.ContainsKey("Male or Female"))
                        {
                            LobjAllElement.Value = "";
                            LobjAllElement.Attribute("Variables").Remove();
                        }
                        else
                        {
                            foreach (string LsVariable in LobjVariables)
                            {
                                // Only the name before the first comma is compared with the
                                // checked variables, and the comparison is case-sensitive, unlike
                                // the lookup in the second pass.
                                if (LobjCheckedActiveVariable.Any(LobjVariable => LobjVariable.VariableName.Equals(LsVariable.Split(',').FirstOrDefault())))
                                {
                                    // A placeholder such as "{Arm,RestartNumber}" restarts the
                                    // shared numbering at 1 before its titles are written.
                                    if (LsVariable.Split(',').LastOrDefault().Equals("RestartNumber", StringComparison.OrdinalIgnoreCase))
                                    {
                                        LiIndex = 1;
                                    }
                                    llplAllExportedVariables.Add(LsVariable.Split(',').FirstOrDefault());
                                    UpdateProgress(string.Format(Properties.Resources.frmExportProfile_Export_Variable_ProgressBar, MiCurrentSelectedOptionIndex, MiSelectedOptionCount), true, true);

                                    // One SetValueToXElement call is made for each title of the
                                    // variable, in the order the utility returns them; LiIndex
                                    // carries across these calls.
                                    List<TitleDetails> LobjTitles = Utility.GetOrderedListOfTitleDetailsForVariable(LsVariable.Split(',').FirstOrDefault(), false);
                                    if (LobjTitles.Count > 0)
                                    {
                                        XElement LobjXElement = null;
                                        foreach (TitleDetails LobjSelectedTitleDetails in LobjTitles)
                                        {
                                            SetValueToXElement(PobjDocument, PbIncludeFormating, LobjXElement, LobjAllElement, LobjSelectedTitleDetails, ref LiIndex, LchRepeatingGroupCharMapping,null, LsVariable.Split(',').FirstOrDefault());
                                        }
                                    }
                                    string LsVariables = LobjAllElement.Attribute("Variables").Value;
                                    // Removes the placeholder text up to its closing brace, then
                                    // every opening brace in the attribute. For "{A}x{B}",
                                    // exporting A leaves "xB}"; handling B later strips "B}" and
                                    // leaves "x".
                                    string LsNewVariables = LsVariables.Replace(LsVariable + "}", string.Empty).Replace("{", string.Empty);
                                    LobjAllElement.SetAttributeValue("Variables", LsNewVariables);
                                    // The progress counter moves on once for each placeholder
                                    // exported here, matching the progress text shown just before.
                                    MiCurrentSelectedOptionIndex++;
                                }
                                else
                                {
                                    // Placeholders for variables that are not exported are removed
                                    // with or without their opening brace (an earlier pass may
                                    // already have removed it), and all single quotes are stripped
                                    // too.
                                    string LsNewVariables = LobjAllElement.Attribute("Variables").Value.Replace("{" + LsVariable + "}", string.Empty).Replace(LsVariable + "}", string.Empty).Replace("'", string.Empty);
                                    LobjAllElement.SetAttributeValue("Variables", LsNewVariables);
                                }
                            }
                        }
                    }
                    if (LobjAllElement.Attribute("Variables") != null)
                    {
                        // Whatever text is left in the attribute after the placeholders are
                        // removed becomes the element's value, and SetValue replaces the element's
                        // current content with it.
                        LobjAllElement.SetValue(LobjAllElement.Attribute("Variables").Value);
                    }
                    // Without formatting, the default attributes listed in MsDefaultAttributes are
                    // stripped from the element.
                    if (!PbIncludeFormating)
                    {
                        RemoveAttributesOfElement(LobjAllElement, MsDefaultAttributes);
                    }
                }
            }

            foreach (Variable LobjCheckedVariable in LobjCheckedActiveVariable)
            {
                try
                {
                    // Matching on the "Variable" attribute ignores case; the next loop then
                    // rewrites that attribute to the variable's own spelling.
                    LobjElements = PobjAllElements.Where(LobjAttribute => LobjAttribute.Attribute("Variable") != null && string.Equals(LobjAttribute.Attribute("Variable").Value, LobjCheckedVariable.VariableName, StringComparison.OrdinalIgnoreCase)).ToList();
                    if (LobjElements != null && LobjElements.Count > 0)
                    {
                        UpdateProgress(string.Format(Properties.Resources.frmExportProfile_Export_Variable_ProgressBar, MiCurrentSelectedOptionIndex, MiSelectedOptionCount), true, true);
                        foreach (XElement LobjXElement in LobjElements)
                        {
                            LobjXElement.Attribute("Variable").Value = LobjCheckedVariable.VariableName;

                            // The descendants are captured before anything is added, so the
                            // attribute stripping at the end of this loop depends on whether the
                            // template element had children to begin with.
                            List<XElement> LobjChilds = LobjXElement.Descendants().ToList();
                            List<string> LobjDefaultAttributesOfChild = new List<string>();
                            string LsContentControlData = string.Empty;

                            // A variable with a remote add-in gets its values from that add-in;
                            // otherwise they are read from the document's content controls.
                            if (!string.IsNullOrEmpty(LobjCheckedVariable.RemoteAddin))
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_Addin_Loading, LobjCheckedVariable.VariableName))); 
                                try
                                {
                                    ICPTRemoteAddin LobjAddin = ICPTRemoteAddinUtility.GetAddinInterfaceObject(MobjWordTopicApplication, LobjCheckedVariable.RemoteAddin);
                                    if (LobjAddin != null)
                                    {
                                        // Only add-ins that pass the version check against 6 are
                                        // asked for data; any others are reported as not
                                        // compatible.
                                        if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjAddin, 6))
                                        {                                             
                                            // The add-in receives the document's full path, the
                                            // variable name and the formatting flag, with -1 as
                                            // its last argument.
                                            object LobjExportedData = LobjAddin.GetDataForExport(PobjDocument.FullName, LobjCheckedVariable.VariableName, PbIncludeFormating, -1);
                                            try
                                            {
                                                // A list of strings is the only accepted result.
                                                // Each entry becomes one child of the template
                                                // element, numbered in the progress text as Name[1],
                                                // Name[2] and so on.
                                                if (LobjExportedData is List<string>)
                                                {
                                                    var LobjDataList = LobjExportedData as List<string>;
                                                    if (LobjDataList != null && LobjDataList.Count() > 0)
                                                    {
                                                        int LiIncrementIndex = 1;
                                                        foreach (string LsDataList in LobjDataList)
                                                        {
                                                            LsContentControlData = LsDataList;
                                                            LsContentControlData = GetDateContentIfAny(LobjXElement, LsContentControlData);
                                                            // The add-in text is escaped before it is inserted
                                                            // into the markup, unless it is wrapped as CDATA,
                                                            // so Parse reads '<' and '&' as text.
                                                            string LsElement = string.Format("<{0}>{1}</{0}>", LobjXElement.Attribute("RepeatingSectionName").Value.Replace(" ", string.Empty), PbIncludeFormating && LobjCheckedVariable.Type.Equals("Variable_DataType_RichText") ? new XCData(LsContentControlData).ToString() : System.Security.SecurityElement.Escape(LsContentControlData));
                                                            LobjXElement.Add(XElement.Parse(LsElement));
                                                            if (!string.IsNullOrEmpty(LsContentControlData))
                                                            {
                                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName + "[" + LiIncrementIndex.ToString() + "]")));
                                                            }
                                                            else
                                                            {
                                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName + "[" + LiIncrementIndex.ToString() + "]", LobjCheckedVariable.RemoteAddin)));
                                                            }
                                                            LiIncrementIndex++;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName, LobjCheckedVariable.RemoteAddin)));
                                                    }
                                                }
                                                else if (LobjExportedData is string)
                                                {
                                                    throw new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                }
                                                else
                                                {
                                                    throw new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                }
                                            }
                                            catch (InvalidOperationException ex)
                                            {
                                                /*Error will be in the message of the exception so no need to prefix with anything*/
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", ex.Message));
                                                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ExportAllowMultipleVariables", ex.ToString(), LogLevel.ERROR, false);
                                            }
                                        }
                                        else
                                        {
                                            /*If not compatible, show some error*/
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjAddin.Name))); 
                                        }
                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_Addin_Not_Found, LobjCheckedVariable.RemoteAddin))); 
                                    }
                                }
                                catch (Exception ox)
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_Addin_Error, LobjCheckedVariable.RemoteAddin))); 
                                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ExportAllowMultipleVariables", ox.ToString(), LogLevel.ERROR, false);
                                }
                            }
                            else
                            {
                                // Title details come back in order. With SetMappedValues on the
                                // element, the out parameter replaces MobjAssociatedValues, which
                                // AddXElements and AddDataToElement read afterwards.
                                List<TitleDetails> LobjTitleDetailsList = Utility.GetOrderedListOfTitleDetailsForVariable(LobjCheckedVariable.VariableName,false);

                                if (LobjXElement.Attribute("SetMappedValues") != null && Convert.ToBoolean(LobjXElement.Attribute("SetMappedValues").Value))
                                {
                                    Utility.SetMappedValues(LobjTitleDetailsList, PobjDocument, out MobjAssociatedValues);
                                }

                                // LsContentControlData is still empty at this point and fills the
                                // PsVariableName parameter; AddXElements uses that name only when
                                // PobjVariable is null. The returned element is kept in
                                // LobjElement and passed into the next call, so a repeated parent
                                // can be reused across elements and variables.
                                LobjElement = AddXElements(PobjDocument, PbIncludeFormating, LobjXElement, LobjTitleDetailsList, LobjElement, LsContentControlData, LobjCheckedVariable); 
                            }

                            if (!PbIncludeFormating && LobjChilds.Count == 0)
                            {
                                RemoveAttributesOfElement(LobjXElement, LobjDefaultAttributesOfChild);
                            }
                        }
                        // The progress counter moves on once for each variable that had matching
                        // elements, however many elements there were.
                        MiCurrentSelectedOptionIndex++;
                    }
                    else if (!llplAllExportedVariables.Contains(LobjCheckedVariable.VariableName))
                    {
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_Not_Included, LobjCheckedVariable.VariableName)));
                    }
                }
                catch (Exception ox)
                {
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_Export_Fail, LobjCheckedVariable.VariableName, ox.Message)));
                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ExportAllowMultipleVariables", ox.ToString(), LogLevel.ERROR, false);
                }
            }
        }

        /// <summary>
        /// Writes the values of a variable's content controls into LobjXElement and returns the
        /// element that the repeating-parent helpers last chose as the next sibling, or the
        /// PobjNextElement it was given if none of them changed it.
        /// </summary>
        private XElement AddXElements(Microsoft.Office.Interop.Word.Document PobjDocument, bool PbIncludeFormating, XElement LobjXElement, List<TitleDetails> PobjTitleDetailsList, XElement PobjNextElement, string PsVariableName = null, Variable PobjVariable = null)
        {
            List<XElement> LobjChilds;
            LobjChilds = new List<XElement>();
            int LiCount = 0;
            string LsContentControlData = string.Empty;
            bool LbContainsFormathandlig = false;
            // An empty title list is reported as missing content, but the Yes/No and
            // removable-parent branches below still run.
            if (PobjTitleDetailsList.Count == 0)
            {
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", PobjVariable != null ? string.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, PobjVariable.VariableName) : string.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, PsVariableName)));
            }
            int LiRepeatingSectionIndex = 1;
            XElement LobjRepeatParentElement = null;
            // A Yes/No element that is not split ignores the titles and writes "Yes" or "No",
            // depending on whether the associated values hold the key "IND".
            if (LobjXElement.Attribute("IsYesNoValue") != null && Convert.ToBoolean(LobjXElement.Attribute("IsYesNoValue").Value) && LobjXElement.Attribute("SplitElement") == null)
            {
                if (MobjAssociatedValues != null && MobjAssociatedValues.ContainsKey("IND"))
                {
                    LobjXElement.SetValue("Yes");
                }
                else
                {
                    LobjXElement.SetValue("No");
                }
            }
            else if (LobjXElement.Attribute("DependantOnVariable") != null && LobjXElement.Attribute("RemovableParent") != null && Convert.ToBoolean(LobjXElement.Attribute("RemovableParent").Value))
            {
                if (MobjAssociatedValues != null && MobjAssociatedValues.ContainsKey("IND"))
                {
                    LobjXElement.SetValue("IND");
                }
                else
                {
                    LobjXElement.Parent.Remove();
                }
            }
            else
            {
                foreach (TitleDetails LobjTitle in PobjTitleDetailsList)
                {
                    // The section index starts at 1 and rises by one for each title, so the loop
                    // stops at the first title whose ParentIndex does not equal its 1-based
                    // position. ParentIndex values 1,2,3 all pass; 1,1,2 stops at the second
                    // title.
                    if (LobjTitle.ParentIndex != LiRepeatingSectionIndex)//break when index changes(one iteration is completed)
                    {
                        break;
                    }

                    // Only the first content control with the title is read; if there is none, the
                    // title is reported as missing content and the counters still advance.
                    var LobjContentControl = Utility.GetContentControlsByTitle(PobjDocument, LobjTitle.ContentControlTitle).FirstOrDefault();
                    if (LobjContentControl != null)
                    {
                        XElement LobjElement = null;
                        // Numbering and the group letter start again for each title and are
                        // advanced only through the ref calls below.
                        int LiIndex = 1;
                        char LchRepeatingGroupCharMapping = 'a';

                        LsContentControlData = GetTextNode(PobjDocument, LobjXElement, LobjContentControl, PbIncludeFormating, out LbContainsFormathandlig);

                        // Date handling is applied to the text after it is read and before it is
                        // placed.
                        LsContentControlData = GetDateContentIfAny(LobjXElement, LsContentControlData);
                      
                        string LsElement = "";
                        // With formatting on a rich-text variable, the text is only wrapped as
                        // CDATA in LsElement so its markup survives serialization; none of the
                        // placement branches below run in that case.
                        if (PbIncludeFormating && PobjVariable.Type.Equals("Variable_DataType_RichText"))
                        {
                            LsElement = new XCData(LsContentControlData).ToString();
                        }
                        else
                        {
                            // The plain case covers elements with no repeating section,
                            // repeat-parent or table-search attribute.
                            if (LobjXElement.Attribute("RepeatingSectionName") == null && LobjXElement.Attribute("RepeatParent") == null && LobjXElement.Attribute("SearchInTable") == null)
                            {
                                if (LobjXElement.HasElements)
                                {
                                    XText LobjTextElement = new XText(LsContentControlData);
                                    LobjChilds = GetChildElement(LobjXElement, LobjChilds);                              

                                    if (LobjChilds.Count != 0)
                                    {

                                        foreach (XElement LobjChildElement in LobjChilds)
                                        {
                                            // A child whose Character attribute is "@" takes the
                                            // value directly when this is the first title
                                            // (ParentIndex 1, ChildIndex 0 or 1).
                                            if (LobjChildElement.Attribute("Character") != null && LobjChildElement.Attribute("Character").Value.Equals("@", StringComparison.OrdinalIgnoreCase) && LobjTitle.ParentIndex == 1 && (LobjTitle.ChildIndex == 1 || LobjTitle.ChildIndex == 0))
                                            {
                                                //need to move value to same element's childs
                                                SetValueToElement(LobjChildElement, LobjTextElement, LobjContentControl, ref LiIndex, LchRepeatingGroupCharMapping);
                                            }
                                            else if (LobjChildElement.Attribute("Character") != null && LobjChildElement.Attribute("Character").Value.Equals("@", StringComparison.OrdinalIgnoreCase))
                                            {
                                                // For later titles, AddElementAtLocation supplies an
                                                // element, which is kept in LobjElement across the
                                                // children of this title, and its first descendant
                                                // with the same name as the "@" child receives the
                                                // value.
                                                LobjElement = AddElementAtLocation(LobjElement, LobjXElement);

                                                XElement LobjEle = LobjElement.Descendants().OfType<XElement>().Where(LobjDescendant => LobjDescendant.Name.Equals(LobjChildElement.Name)).FirstOrDefault();
                                                if (LobjEle != null)
                                                {
                                                    SetValueToElement(LobjEle, LobjTextElement, LobjContentControl, ref LiIndex, LchRepeatingGroupCharMapping);
                                                }
                                            }
                                            else if (!LobjChildElement.HasElements)
                                            {
                                                // Leaf children without the "@" marker send the
                                                // content to the parent element instead; the element
                                                // that AddDataToParentElement returns is kept for
                                                // the next child.
                                                LobjElement = AddDataToParentElement(LobjElement, LobjXElement, LobjTitle, LsContentControlData, LobjContentControl, ref LiIndex, LchRepeatingGroupCharMapping); //if no element then set content to parent of element
                                            }

                                            if (!PbIncludeFormating)
                                            {
                                                RemoveAttributesOfElement(LobjChildElement, MsDefaultAttributes);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    LobjElement = AddDataToParentElement(LobjElement, LobjXElement, LobjTitle, LsContentControlData, LobjContentControl, ref LiIndex, LchRepeatingGroupCharMapping);
                                }
                            }
                            else if (LobjXElement.Attribute("RepeatingSectionName") != null && !string.IsNullOrEmpty(LobjXElement.Attribute("RepeatingSectionName").Value.Replace(" ", string.Empty)))
                            {
                                // The name has its spaces removed; SetValue escapes the text, so
                                // writing it out and parsing it again gives back the same content.
                                XElement LobjSecondaryElement = XElement.Parse(string.Format("<{0}></{0}>", LobjXElement.Attribute("RepeatingSectionName").Value.Replace(" ", string.Empty)));

                                LobjSecondaryElement.SetValue(LsContentControlData);
                                LsElement = LobjSecondaryElement.ToString();
                                LobjXElement.Add(XElement.Parse(LsElement));
                            }
                            else
                            {
                                // Nothing is placed when RepeatParent is absent or false in this
                                // branch, but the progress report below still runs.
                                if (LobjXElement.Attribute("RepeatParent") != null && Convert.ToBoolean(LobjXElement.Attribute("RepeatParent").Value))
                                {
                                    Microsoft.Office.Interop.Word.Table LobjArmTable = null;
                                    List<Microsoft.Office.Interop.Word.ContentControl> LobjArms = new List<Microsoft.Office.Interop.Word.ContentControl>();
                                    string LsTitle = LobjXElement.Attribute("Variable").Value;
                                    if (LobjXElement.Attribute("LookupKeyVariable") != null)
                                    {
                                        // With a lookup key, the last content control whose title
                                        // starts with the element's Variable value locates the
                                        // table; the last table whose range contains that control
                                        // is used.
                                        Microsoft.Office.Interop.Word.ContentControl LobjArmCC = PobjDocument.ContentControls.OfType<Microsoft.Office.Interop.Word.ContentControl>().Where(LobjCC => LobjCC.Title != null && LobjCC.Title.StartsWith(LsTitle)).LastOrDefault();

                                        if (LobjArmCC != null)
                                        {
                                            LobjArmTable = PobjDocument.Tables.OfType<Microsoft.Office.Interop.Word.Table>().ToList().Where(Lobjtable => LobjArmCC.Range.InRange(Lobjtable.Range)).LastOrDefault();
                                        }

                                        if (LobjArmTable != null)
                                        {
                                            if (LobjXElement.Attribute("LookupKeyVariable") != null)
                                            {
                                                // The rows to search are the content controls inside
                                                // that table whose titles start with the lookup
                                                // key's value.
                                                LobjArms = LobjArmTable.Range.ContentControls.OfType<Microsoft.Office.Interop.Word.ContentControl>().Where(Lobjcc => Lobjcc.Title != null && Lobjcc.Title.StartsWith(LobjXElement.Attribute("LookupKeyVariable").Value)).ToList();
                                            }
                                        }
                                    }
                                    // The table search runs only when such controls were found and
                                    // SearchInTable is true; otherwise the title goes through
                                    // AddDataToElement, which may update PobjNextElement and
                                    // LobjChilds by ref.
                                    if (LobjArms.Count > 0 && LobjXElement.Attribute("SearchInTable") != null && Convert.ToBoolean(LobjXElement.Attribute("SearchInTable").Value))
                                    {
                                        FindElementInTableAndAddData(LobjXElement, PobjTitleDetailsList, ref PobjNextElement, ref LobjChilds, ref LiCount, ref LobjRepeatParentElement, LobjTitle, LobjArmTable, ref LobjArms, LsTitle);
                                    }
                                    else
                                    {
                                        AddDataToElement(LobjXElement, PobjTitleDetailsList, ref PobjNextElement, ref LobjChilds, LiCount, LsContentControlData, LobjTitle);
                                    }
                                }
                            }

                            // Because the ternary takes the concatenation only in its else branch,
                            // the "[index]" suffix is added only when PobjVariable is null, for
                            // example "Dose[2]"; otherwise the plain variable name is shown.
                            if (string.IsNullOrEmpty(LsContentControlData))
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_EmptyContent, PobjVariable != null ? PobjVariable.VariableName : PsVariableName + "[" + LiRepeatingSectionIndex.ToString() + "]")));
                            }
                            else
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_Exported, PobjVariable != null ? PobjVariable.VariableName : PsVariableName + "[" + LiRepeatingSectionIndex.ToString() + "]")));
                            }
                        }
                    }
                    else
                    {
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtResultDetails", string.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, PobjVariable != null ? PobjVariable.VariableName : PsVariableName + "[" + LiRepeatingSectionIndex.ToString() + "]")));
                    }
                    // LiCount counts the titles handled so far and goes to the repeat-parent
                    // helpers; it rises in step with the section index.
                    LiRepeatingSectionIndex++;
                    LiCount++;
                }
            }
            return PobjNextElement;
        }

        /// <summary>
        /// Puts one title's content into a repeating parent. The first title fills the template
        /// element itself. Later titles go into a following sibling with the same name as the
        /// parent, which is reused or created, and PobjNextElement is updated by ref to that
        /// sibling.
        /// </summary>
        private void AddDataToElement(XElement LobjXElement, List<TitleDetails> PobjTitleDetailsList, ref XElement PobjNextElement, ref List<XElement> LobjChilds, int LiCount, string LsContentControlData, TitleDetails LobjTitle)
        {
            // The first title of the first section (ChildIndex 0 or 1) writes into the template
            // element in place and returns before any sibling is touched.
            if (LobjTitle.ParentIndex == 1)
            {
                if (LobjTitle.ChildIndex == 1 || LobjTitle.ChildIndex == 0)
                {
                    if (LobjXElement.HasElements)
                    {
                        SetValueToChildElement(LobjXElement.Elements(), LsContentControlData);
                    }
                    else
                    {
                        // With SetMappedValues, content whose trimmed text is a key is replaced by
                        // its mapped value; for example " M " is looked up as "M".
                        if (LobjXElement.Attribute("SetMappedValues") != null && Convert.ToBoolean(LobjXElement.Attribute("SetMappedValues").Value) && MobjAssociatedValues.ContainsKey(LsContentControlData.Trim()))
                        {
                            LobjXElement.SetValue(MobjAssociatedValues[LsContentControlData.Trim()]);
                        }
                        else
                        {
                            if (LobjXElement.Attribute("DependantOnVariable") != null && MobjAssociatedValues != null && MobjAssociatedValues.ContainsKey(LsContentControlData))
                            {
                                // For a dependent element whose content is a key, the content is
                                // kept only when its mapped value is "Registry Identifier"; any
                                // other mapping clears the element.
                                if (MobjAssociatedValues[LsContentControlData].Equals("Registry Identifier", StringComparison.OrdinalIgnoreCase))
                                {
                                    LobjXElement.SetValue(LsContentControlData);
                                }
                                else
                                {
                                    LobjXElement.SetValue("");
                                }
                            }
                            else
                            {
                                LobjXElement.SetValue(LsContentControlData);
                            }     
                        }
                    }
                    return;
                }
            }

            // A next element from an earlier call is reused when its local name matches the
            // template's parent, compared without regard to case.
            if (PobjNextElement != null && PobjNextElement.Name.LocalName.Equals(LobjXElement.Parent.Name.LocalName, StringComparison.OrdinalIgnoreCase))
            {
                SetDataToNextRelatedElement(LobjXElement, ref PobjNextElement, ref LobjChilds, LiCount, LsContentControlData);
            }
            else
            {
                // Otherwise the parent's next sibling is tried; NextNode is null, or not an
                // XElement, when there is no following element.
                PobjNextElement = LobjXElement.Parent.NextNode as XElement;
                if (PobjNextElement != null && PobjNextElement.Name.LocalName.Equals(LobjXElement.Parent.Name.LocalName, StringComparison.OrdinalIgnoreCase))
                {
                    SetDataToNextRelatedElement(LobjXElement, ref PobjNextElement, ref LobjChilds, LiCount, LsContentControlData);
                }
                else
                {
                    // Adding an element that already has a parent inserts a copy in LINQ to XML,
                    // so this places a copy of the parent right after it, and the next line picks
                    // up that copy.
                    LobjXElement.Parent.AddAfterSelf(LobjXElement.Parent);
                    PobjNextElement = LobjXElement.Parent.NextNode as XElement;

                    if (LobjXElement.HasElements)
                    {
                        LobjChilds = GetChildElement(PobjNextElement, LobjChilds);
                        SetValueToChildElement(LobjChilds, LobjXElement, LsContentControlData);
                        // The child list is reset after the copy's children are filled, so the
                        // next title gathers them again from its own element.
                        LobjChilds = new List<XElement>();
                    }
                    else
                    {
                        SetValueToChildElement(PobjNextElement.Elements(), LobjXElement, LsContentControlData); //need to move value to new element child
                    }
                }
            }

            // The list is never empty here because this is only called from inside the loop over
            // it. When this title belongs to the same section as the list's last title, the parent
            // is marked Processed, and only once.
            if (PobjTitleDetailsList.LastOrDefault().ParentIndex == LobjTitle.ParentIndex && LobjXElement.Parent.Attribute("Processed") == null)
            {
                LobjXElement.Parent.SetAttributeValue("Processed", true);
            }
        }

        
    }
}
