/*
 * Exports the linked variables of a Word document into the export profile's custom XML tree. For
 * each checked variable marked Linked, it finds the variable it links to, then the XML nodes whose
 * Variable attribute names that linked variable. Under each such node it adds one element per
 * value, named after the RepeatingSectionName of the checked variable's own descendant node and
 * optionally wrapped in a GroupName element. Values come either from a remote add-in through
 * GetDataForExport, with four cases set by which of the two variables allow multiple values, or
 * from the document's content controls. When no node names the linked variable but some name the
 * checked variable itself, the work is passed to AddMultipleLinkedVariableInSingleNode or
 * SetValueToXElement. Each outcome is reported through MobjBackgroundWorker.ReportProgress, and a
 * failure is logged and reported for that variable only, so the remaining variables are still
 * exported.
 */
#region Using Directives

using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using log4net;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.Framework.Client;

using Word = Microsoft.Office.Interop.Word;

#endregion

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmExportProfiles : System.Windows.Forms.Form
    {
        #region Private Methods

        /// <summary>
        /// Changes the XElements in PobjAllElements in place, so the XML tree they belong to gains
        /// the exported values. MobjVariables must already hold the variable definitions, because
        /// the linked variable is looked up there by name. Progress and results go through
        /// MobjBackgroundWorker and UpdateProgress.
        /// </summary>
        private void ExportLinkedVariables(Word.Document PobjDocument, bool PbIncludeFormating, List<Variable> PobjCheckedActiveVariables, List<XElement> PobjAllElements)
        {
            // The filter is copied with ToList, and only variables with Linked set are handled.
            // Unlinked variables get no progress line here and do not advance
            // MiCurrentSelectedOptionIndex.
            foreach (Variable LobjCheckedVariable in PobjCheckedActiveVariables.Where(LobjVar =>
                LobjVar.Linked).ToList())
            {
                // This progress update runs before the try block, so an exception thrown here is
                // not caught by the per-variable handler below.
                UpdateProgress(String.Format(Properties.Resources.frmExportProfile_Export_Variable_ProgressBar, MiCurrentSelectedOptionIndex, MiSelectedOptionCount), true, true);
                try
                {
                    //Find the LinkedVariable in the custom xml and keep reference of it for further getting data
                    Variable LobjReferencedVariable = MobjVariables.Variable.Where(LobjVar =>
                        LobjVar.VariableName.Equals(LobjCheckedVariable.LinkedVariable, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    //Find the node that has Variable="LinkedVariablename" given in xml
                    List<XElement> LobjCheckedAttr = PobjAllElements.Where(LobjAttribute => LobjAttribute.Attribute("Variable") != null
                        && String.Equals(LobjAttribute.Attribute("Variable").Value, LobjCheckedVariable.LinkedVariable, StringComparison.OrdinalIgnoreCase)).ToList();
                    // These are the nodes that name the checked variable itself rather than its
                    // linked variable. They are used only in the fallback branch further down,
                    // which runs when no node names the linked variable.
                    List<XElement> LobjCheckedAttrVariable = PobjAllElements.Where(LobjAttribute => LobjAttribute.Attribute("Variable") != null
                        && String.Equals(LobjAttribute.Attribute("Variable").Value, LobjCheckedVariable.VariableName, StringComparison.OrdinalIgnoreCase)).ToList();
                    //check whether LinkedVariable and LinkedVariableNode is null or not
                    if (LobjCheckedAttr != null && LobjCheckedAttr.Count > 0 && LobjReferencedVariable != null)
                    {
                        // Each node that names the linked variable acts as a container. It gets
                        // its own values and its own cleanup, and any skip with continue affects
                        // only that node.
                        foreach (XElement LobjCheckedNodes in LobjCheckedAttr)//variable node
                        {
                            // Nothing is added to this list in this method, so it reaches
                            // RemoveAttributesOfElement empty at the end of each pass.
                            List<string> LobjGroupElement = new List<string>();
                            // Only descendants are searched, not the container itself. The first
                            // descendant whose Variable matches the checked variable's name,
                            // ignoring case, is used. This node supplies RepeatingSectionName and
                            // GroupName, and it is also given to GetDateContentIfAny for every
                            // value.
                            XElement LobjFromChecedNodes = LobjCheckedNodes.Descendants().Where(LobjNodes =>
                                LobjNodes.Attribute("Variable") != null && String.Equals(LobjNodes.Attribute("Variable").Value, LobjCheckedVariable.VariableName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                            // Both names have all spaces removed before use, so an attribute value
                            // of "Line Item" becomes the element name "LineItem".
                            string RepeatingSectionName = string.Empty;
                            string GroupName = string.Empty;
                            if (LobjFromChecedNodes != null)
                            {
                                // The match above ignored case, so writing the variable's own name
                                // back makes the attribute use its exact spelling. For example,
                                // "clientname" in the XML becomes "ClientName" if that is how the
                                // variable is named.
                                LobjFromChecedNodes.Attribute("Variable").Value = LobjCheckedVariable.VariableName;
                                // A value made only of spaces becomes empty once the spaces are
                                // stripped, so it counts as missing.
                                if (LobjFromChecedNodes.Attribute("RepeatingSectionName") != null && !string.IsNullOrEmpty(LobjFromChecedNodes.Attribute("RepeatingSectionName").Value.Replace(" ", string.Empty)))
                                {
                                    RepeatingSectionName = LobjFromChecedNodes.Attribute("RepeatingSectionName").Value.Replace(" ", string.Empty);
                                }
                                else
                                {
                                    // Without a section name no element can be built. The
                                    // container is reported and skipped, and continue also skips
                                    // the attribute cleanup at the end for this node.
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_No_RepeatingSection, LobjCheckedVariable.VariableName)));
                                    continue;
                                }
                                // GroupName is optional. When it is absent or blank, values are
                                // added directly to a section node or to the container.
                                if (LobjFromChecedNodes.Attribute("GroupName") != null && !string.IsNullOrEmpty(LobjFromChecedNodes.Attribute("GroupName").Value.Replace(" ", string.Empty)))
                                {
                                    GroupName = LobjFromChecedNodes.Attribute("GroupName").Value.Replace(" ", string.Empty);
                                }
                            }
                            else
                            {
                                // The container has no descendant for the checked variable. It is
                                // reported as not included, and continue skips both the export and
                                // the cleanup for it.
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Not_Included, LobjCheckedVariable.VariableName)));
                                continue;
                            }
                            // This name is read from the container itself, not from the descendant
                            // found above. If the container has no such attribute, the name is
                            // null, Descendants returns nothing, and the list is empty rather than
                            // null.
                            List<XElement> LobjRepeatingSectionNodes = LobjCheckedNodes.Descendants(LobjCheckedNodes.Attribute("RepeatingSectionName")?.Value.Replace(" ", string.Empty)).ToList();
                            // Whether the data comes from an add-in depends on the referenced
                            // variable's RemoteAddin. The progress messages inside this branch,
                            // however, quote the checked variable's RemoteAddin.
                            if (!String.IsNullOrEmpty(LobjReferencedVariable.RemoteAddin))
                            {
                                // This is reported before the add-in is resolved, so the loading
                                // line appears even when the lookup then fails.
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_Loading, LobjCheckedVariable.VariableName)));
                                // Any exception raised in the add-in branch, apart from the type
                                // errors handled in the inner catches, is caught below. It is
                                // reported with the add-in name and logged, and processing then
                                // goes on to the cleanup for this container.
                                try
                                {
                                    // The add-in is resolved through MobjWordTopicApplication
                                    // using the referenced variable's add-in name. A null result
                                    // is reported as add-in not found.
                                    ICPTRemoteAddin LobjCallAddin = ICPTRemoteAddinUtility.GetAddinInterfaceObject(MobjWordTopicApplication, LobjReferencedVariable.RemoteAddin);
                                    if (LobjCallAddin != null)
                                    {
                                        // The add-in is checked against version 6. If that check
                                        // fails, nothing is fetched, and the add-in's Name is
                                        // reported as not compatible.
                                        if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjCallAddin, 6))
                                        {
                                            // LintCounter is the 1-based index of the repeating
                                            // section. In the two cases where the referenced
                                            // variable allows multiple values, it is passed to
                                            // GetDataForExport as the index and used as the first
                                            // number of the progress label.
                                            int LintCounter = 1;
                                            string LstrValue = String.Empty;
                                            // The list is empty when the container lacks a
                                            // RepeatingSectionName attribute. In that case the
                                            // parent is null and values fall back to the
                                            // container.
                                            XElement LobjParentGroup = LobjRepeatingSectionNodes != null && LobjRepeatingSectionNodes.Count > 0 ? LobjRepeatingSectionNodes[LintCounter - 1] : null;

                                            // The group element is created here once, under the
                                            // first section or under the container. The
                                            // single-valued cases write into it, while the
                                            // multi-section cases below add another group element
                                            // per section.
                                            if (!String.IsNullOrEmpty(GroupName))
                                            {
                                                if (LobjParentGroup != null)
                                                {
                                                    LobjParentGroup.Add(new XElement(GroupName));
                                                }
                                                else
                                                {
                                                    LobjCheckedNodes.Add(new XElement(GroupName));
                                                }
                                            }
                                            //Check whether the linkedvariable is not configured as multiple
                                            if (!LobjCheckedVariable.AllowMultiple && !LobjReferencedVariable.AllowMultiple)
                                            {
                                                //Get the value of the linked variable from the Remote addin
                                                object LobjReturnedObject = LobjCallAddin.GetDataForExport(PobjDocument.FullName, LobjCheckedVariable.VariableName, PbIncludeFormating, -1);
                                                // This call passes -1 as the index, unlike the
                                                // per-section calls further down. Only
                                                // InvalidOperationException from the type checks is
                                                // caught by this inner handler. Other exceptions,
                                                // such as an XmlException from Parse, go to the
                                                // add-in catch below.
                                                try
                                                {
                                                    // A null return fails both type checks, so it ends
                                                    // up in the else branch and is reported as neither a
                                                    // string nor a list.
                                                    if (LobjReturnedObject is string)
                                                    {
                                                        LstrValue = LobjReturnedObject as string;
                                                        if (!String.IsNullOrEmpty(GroupName))
                                                        {
                                                            // Element returns the first child with the group
                                                            // name: under the first repeating section if there
                                                            // is one, otherwise under the container.
                                                            XElement LobjGeneralGroupNode = LobjParentGroup != null ? LobjParentGroup.Element(GroupName) : LobjCheckedNodes.Element(GroupName);
                                                            // The date step runs before the value is escaped or
                                                            // wrapped, so any reformatting it does ends up
                                                            // inside the element.
                                                            LstrValue = GetDateContentIfAny(LobjFromChecedNodes, LstrValue);
                                                            // The element is built as text and then parsed, so a
                                                            // section name "Item" with value "abc" becomes
                                                            // <Item>abc</Item>. Rich text is wrapped in CDATA
                                                            // first when formatting is included. Any other value
                                                            // is escaped, so Parse reads '<' and '&' as text. The
                                                            // same holds for every copy of this step below.
                                                            string xElementToAdd = string.Format("<{0}>{1}</{0}>", RepeatingSectionName,
                                                                PbIncludeFormating && LobjCheckedVariable.Type.Equals("Variable_DataType_RichText") ?
                                                                    new XCData(LstrValue).ToString() : System.Security.SecurityElement.Escape(LstrValue));
                                                            // Parse throws if RepeatingSectionName is not a
                                                            // valid XML element name, for example one containing
                                                            // '#'. That exception is not an
                                                            // InvalidOperationException, so the add-in catch
                                                            // handles it.
                                                            LobjGeneralGroupNode.Add(XElement.Parse(xElementToAdd));
                                                        }
                                                        else
                                                        {
                                                            // With no group, the value goes straight under the
                                                            // container, even when repeating sections exist.
                                                            LstrValue = GetDateContentIfAny(LobjFromChecedNodes, LstrValue);
                                                            string xElementToAdd = string.Format("<{0}>{1}</{0}>", RepeatingSectionName,
                                                                PbIncludeFormating && LobjCheckedVariable.Type.Equals("Variable_DataType_RichText") ?
                                                                    new XCData(LstrValue).ToString() : System.Security.SecurityElement.Escape(LstrValue));
                                                            LobjCheckedNodes.Add(XElement.Parse(xElementToAdd));
                                                        }

                                                        // An empty value still adds an empty element such as
                                                        // <Item></Item>. Only the message differs: the empty
                                                        // case gets the no-data message instead of the
                                                        // exported one.
                                                        if (string.IsNullOrEmpty(LstrValue))
                                                        {
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName, LobjCheckedVariable.RemoteAddin)));
                                                        }
                                                        else
                                                        {
                                                            // The bracketed label is section:value. A single
                                                            // value in the single-section case is always
                                                            // reported as [1:1].
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName + "[1:1]")));
                                                        }
                                                    }
                                                    else if (LobjReturnedObject is List<string>)
                                                    {
                                                        // The add-in returned a list where the single-valued
                                                        // case expects a string. Nothing is added, but a
                                                        // group element created earlier stays in place,
                                                        // empty.
                                                        throw new InvalidOperationException(String.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Expected, LobjCheckedVariable.VariableName));
                                                    }
                                                    else
                                                    {
                                                        throw new InvalidOperationException(String.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                    }
                                                }
                                                catch (InvalidOperationException LobjException)
                                                {
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LobjException.Message));
                                                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption,
                                                        Properties.Resources.Export_Linked_Variables, LobjException.ToString(), LogLevel.Error);
                                                }
                                            }
                                            else if (LobjCheckedVariable.AllowMultiple && !LobjReferencedVariable.AllowMultiple)
                                            {
                                                // The checked variable allows multiple values while
                                                // the referenced one does not. One call with index
                                                // -1 is made, and a List<string> is expected back.
                                                object LobjReturnedObject = LobjCallAddin.GetDataForExport(PobjDocument.FullName, LobjCheckedVariable.VariableName, PbIncludeFormating, -1);
                                                try
                                                {
                                                    if (LobjReturnedObject is List<string>)
                                                    {
                                                        List<string> LstAddinReturnValues = LobjReturnedObject as List<string>;
                                                        // A list that is present but empty is reported as no
                                                        // data with the plain variable name. No elements are
                                                        // added in that case.
                                                        if (LstAddinReturnValues != null && LstAddinReturnValues.Count() > 0)
                                                        {
                                                            // LintCountWord numbers the values within the one
                                                            // section. For three returned values the labels are
                                                            // [1:1], [1:2] and [1:3], and all three elements
                                                            // become siblings under the same parent.
                                                            int LintCountWord = 1;
                                                            foreach (string LstrReturnedValue in LstAddinReturnValues)
                                                            {
                                                                LstrValue = LstrReturnedValue;
                                                                if (!String.IsNullOrEmpty(GroupName))
                                                                {
                                                                    // Every value is added under the same group node,
                                                                    // the one that belongs to the first section or to
                                                                    // the container.
                                                                    XElement LobjGeneralGroupNode = LobjParentGroup != null ? LobjParentGroup.Element(GroupName) : LobjCheckedNodes.Element(GroupName);
                                                                    LstrValue = GetDateContentIfAny(LobjFromChecedNodes, LstrValue);
                                                                    string xElementToAdd = string.Format("<{0}>{1}</{0}>", RepeatingSectionName,
                                                                        PbIncludeFormating && LobjCheckedVariable.Type.Equals("Variable_DataType_RichText") ?
                                                                            new XCData(LstrValue).ToString() : System.Security.SecurityElement.Escape(LstrValue));
                                                                    LobjGeneralGroupNode.Add(XElement.Parse(xElementToAdd));
                                                                }
                                                                else
                                                                {
                                                                    LstrValue = GetDateContentIfAny(LobjFromChecedNodes, LstrValue);
                                                                    string xElementToAdd = string.Format("<{0}>{1}</{0}>", RepeatingSectionName,
                                                                        PbIncludeFormating && LobjCheckedVariable.Type.Equals("Variable_DataType_RichText") ?
                                                                            new XCData(LstrValue).ToString() : System.Security.SecurityElement.Escape(LstrValue));
                                                                    // Without a group, each value is added as its own
                                                                    // sibling element directly under the container.
                                                                    LobjCheckedNodes.Add(XElement.Parse(xElementToAdd));
                                                                }

                                                                if (string.IsNullOrEmpty(LstrValue))
                                                                {
                                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName + "[1:" + LintCountWord + "]", LobjCheckedVariable.RemoteAddin)));
                                                                }
                                                                else
                                                                {
                                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName + "[1:" + LintCountWord + "]")));
                                                                }
                                                                LintCountWord++;

                                                            }
                                                        }
                                                        else
                                                        {
                                                            // This reports an empty list. Unlike the per-value
                                                            // messages above, it carries no index label.
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName, LobjCheckedVariable.RemoteAddin)));
                                                        }
                                                    }
                                                    else if (LobjReturnedObject is string)
                                                    {
                                                        // A plain string is rejected here because this case
                                                        // expects a list. It is reported through the inner
                                                        // catch.
                                                        throw new InvalidOperationException(String.Format(Properties.Resources.frmExportProfile_Variable_Addin_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                    }
                                                    else
                                                    {
                                                        throw new InvalidOperationException(String.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                    }
                                                }
                                                catch (InvalidOperationException LobjException)
                                                {
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LobjException.Message));
                                                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption,
                                                        Properties.Resources.Export_Linked_Variables, LobjException.ToString(), LogLevel.Error);
                                                }
                                            }
                                            else if (!LobjCheckedVariable.AllowMultiple && LobjReferencedVariable.AllowMultiple)
                                            {
                                                // The checked variable is single-valued but the
                                                // referenced one allows multiple values. The add-in
                                                // is called once per repeating section. If there are
                                                // no sections, nothing is fetched and the
                                                // no-linked-variable message is reported.
                                                if (LobjRepeatingSectionNodes != null && LobjRepeatingSectionNodes.Count > 0)
                                                {
                                                    foreach (XElement LobjSectionNode in LobjRepeatingSectionNodes)
                                                    {
                                                        // LintCounter starts at 1 and goes up once at the
                                                        // end of each pass, so this index always selects the
                                                        // current loop node.
                                                        LobjParentGroup = LobjRepeatingSectionNodes != null && LobjRepeatingSectionNodes.Count > 0 ? LobjRepeatingSectionNodes[LintCounter - 1] : null;
                                                        // A fresh group element is added to each section. As
                                                        // a result, Element(GroupName) below finds the group
                                                        // inside that section.
                                                        if (!String.IsNullOrEmpty(GroupName))
                                                        {
                                                            if (LobjParentGroup != null)
                                                            {
                                                                LobjParentGroup.Add(new XElement(GroupName));
                                                            }
                                                            else
                                                            {
                                                                LobjCheckedNodes.Add(new XElement(GroupName));
                                                            }

                                                        }
                                                        //Get the value of the linked variable from the Remote addin
                                                        object LobjReturnedObject = LobjCallAddin.GetDataForExport(PobjDocument.FullName, LobjCheckedVariable.VariableName, PbIncludeFormating, LintCounter);
                                                        try
                                                        {
                                                            if (LobjReturnedObject is string)
                                                            {
                                                                LstrValue = LobjReturnedObject as string;
                                                                if (!String.IsNullOrEmpty(GroupName))
                                                                {
                                                                    XElement LobjGeneralGroupNode = LobjParentGroup != null ? LobjParentGroup.Element(GroupName) : LobjCheckedNodes.Element(GroupName);
                                                                    LstrValue = GetDateContentIfAny(LobjFromChecedNodes, LstrValue);
                                                                    string xElementToAdd = string.Format("<{0}>{1}</{0}>", RepeatingSectionName,
                                                                        PbIncludeFormating && LobjCheckedVariable.Type.Equals("Variable_DataType_RichText") ?
                                                                            new XCData(LstrValue).ToString() : System.Security.SecurityElement.Escape(LstrValue));
                                                                    LobjGeneralGroupNode.Add(XElement.Parse(xElementToAdd));
                                                                }
                                                                else
                                                                {
                                                                    LstrValue = GetDateContentIfAny(LobjFromChecedNodes, LstrValue);
                                                                    string xElementToAdd = string.Format("<{0}>{1}</{0}>", RepeatingSectionName,
                                                                        PbIncludeFormating && LobjCheckedVariable.Type.Equals("Variable_DataType_RichText") ?
                                                                            new XCData(LstrValue).ToString() : System.Security.SecurityElement.Escape(LstrValue));
                                                                    // Without a group, the value is added to the current
                                                                    // section node.
                                                                    LobjParentGroup.Add(XElement.Parse(xElementToAdd));
                                                                }

                                                                if (string.IsNullOrEmpty(LstrValue))
                                                                {
                                                                    // The label is section:1. For example, a value
                                                                    // fetched for the third section is reported as
                                                                    // [3:1].
                                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName + "[" + LintCounter + ":1]", LobjCheckedVariable.RemoteAddin)));
                                                                }
                                                                else
                                                                {
                                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName + "[" + LintCounter + ":1]")));
                                                                }
                                                            }
                                                            else if (LobjReturnedObject is List<string>)
                                                            {
                                                                // A list is rejected here because each section
                                                                // expects a single string.
                                                                throw new InvalidOperationException(String.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Expected, LobjCheckedVariable.VariableName));
                                                            }
                                                            else
                                                            {
                                                                throw new InvalidOperationException(String.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                            }
                                                        }
                                                        catch (InvalidOperationException LobjException)
                                                        {
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LobjException.Message));
                                                            Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption,
                                                                Properties.Resources.Export_Linked_Variables, LobjException.ToString(), LogLevel.Error);
                                                        }
                                                        // The counter still goes up after a caught type
                                                        // error, so later sections keep the index that
                                                        // matches their position.
                                                        LintCounter++;
                                                    }
                                                }
                                                else
                                                {
                                                    // No repeating sections were found in the container.
                                                    // The message quotes the checked variable, its
                                                    // add-in, and the referenced variable.
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_LinkedVariable_Present, LobjCheckedVariable.VariableName, LobjCheckedVariable.RemoteAddin, LobjReferencedVariable.VariableName)));
                                                }
                                            }
                                            else if (LobjCheckedVariable.AllowMultiple && LobjReferencedVariable.AllowMultiple)
                                            {
                                                // Both variables allow multiple values. Each
                                                // repeating section gets one add-in call, which
                                                // returns a list, and every item in that list
                                                // becomes a separate element.
                                                if (LobjRepeatingSectionNodes != null && LobjRepeatingSectionNodes.Count > 0)
                                                {
                                                    foreach (XElement LobjSectionNode in LobjRepeatingSectionNodes)
                                                    {
                                                        // The section node is used directly as the parent
                                                        // here, rather than being looked up by LintCounter.
                                                        LobjParentGroup = LobjSectionNode;
                                                        if (!String.IsNullOrEmpty(GroupName))
                                                        {
                                                            if (LobjParentGroup != null)
                                                            {
                                                                LobjParentGroup.Add(new XElement(GroupName));
                                                            }
                                                            else
                                                            {
                                                                LobjCheckedNodes.Add(new XElement(GroupName));
                                                            }
                                                        }
                                                        //Get the value of the linked variable from the Remote addin
                                                        object LobjReturnedObject = LobjCallAddin.GetDataForExport(PobjDocument.FullName, LobjCheckedVariable.VariableName, PbIncludeFormating, LintCounter);
                                                        try
                                                        {
                                                            if (LobjReturnedObject is List<string>)
                                                            {
                                                                List<string> LstAddinReturnValues = LobjReturnedObject as List<string>;
                                                                if (LstAddinReturnValues != null && LstAddinReturnValues.Count() > 0)
                                                                {
                                                                    // The value counter restarts at 1 for each section.
                                                                    // For example, the third value of the second section
                                                                    // is labelled [2:3].
                                                                    int LintCounterWord = 1;
                                                                    foreach (string LstrReturnedValue in LstAddinReturnValues)
                                                                    {
                                                                        LstrValue = LstrReturnedValue;
                                                                        if (!String.IsNullOrEmpty(GroupName))
                                                                        {
                                                                            XElement LobjGeneralGroupNode = LobjParentGroup != null ? LobjParentGroup.Element(GroupName) : LobjCheckedNodes.Element(GroupName);
                                                                            LstrValue = GetDateContentIfAny(LobjFromChecedNodes, LstrValue);
                                                                            string xElementToAdd = string.Format("<{0}>{1}</{0}>", RepeatingSectionName,
                                                                                PbIncludeFormating && LobjCheckedVariable.Type.Equals("Variable_DataType_RichText") ?
                                                                                    new XCData(LstrValue).ToString() : System.Security.SecurityElement.Escape(LstrValue));
                                                                            LobjGeneralGroupNode.Add(XElement.Parse(xElementToAdd));
                                                                        }
                                                                        else
                                                                        {
                                                                            LstrValue = GetDateContentIfAny(LobjFromChecedNodes, LstrValue);
                                                                            string xElementToAdd = string.Format("<{0}>{1}</{0}>", RepeatingSectionName,
                                                                                PbIncludeFormating && LobjCheckedVariable.Type.Equals("Variable_DataType_RichText") ?
                                                                                    new XCData(LstrValue).ToString() : System.Security.SecurityElement.Escape(LstrValue));
                                                                            // Without a group, the value elements are added
                                                                            // straight under the current section node.
                                                                            LobjParentGroup.Add(XElement.Parse(xElementToAdd));
                                                                        }

                                                                        if (string.IsNullOrEmpty(LstrValue))
                                                                        {
                                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName + "[" + LintCounter + ":" + LintCounterWord + "]", LobjCheckedVariable.RemoteAddin)));
                                                                        }
                                                                        else
                                                                        {
                                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName + "[" + LintCounter + ":" + LintCounterWord + "]")));
                                                                        }
                                                                        LintCounterWord++;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // An empty list for one section is reported without
                                                                    // an index, and the loop then moves on to the next
                                                                    // section.
                                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName, LobjCheckedVariable.RemoteAddin)));
                                                                }
                                                            }
                                                            else if (LobjReturnedObject is string)
                                                            {
                                                                // A plain string is rejected because this case
                                                                // expects a list for every section.
                                                                throw new InvalidOperationException(String.Format(Properties.Resources.frmExportProfile_Variable_Addin_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                            }
                                                            else
                                                            {
                                                                throw new InvalidOperationException(String.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                            }
                                                        }
                                                        catch (InvalidOperationException LobjException)
                                                        {
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LobjException.Message));
                                                            Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption,
                                                                Properties.Resources.Export_Linked_Variables, LobjException.ToString(), LogLevel.Error);
                                                        }

                                                        // This goes up once per section, whether the
                                                        // section's values were exported or an error was
                                                        // caught.
                                                        LintCounter++;
                                                    }
                                                }
                                                else
                                                {
                                                    // With no repeating sections, nothing is fetched for
                                                    // a variable where both sides allow multiple values.
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_LinkedVariable_Present, LobjCheckedVariable.VariableName, LobjCheckedVariable.RemoteAddin, LobjReferencedVariable.VariableName)));
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // This runs when the add-in was found but did not pass
                                            // the version check. Its own Name is reported.
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjCallAddin.Name)));
                                        }
                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_Not_Found, LobjCheckedVariable.RemoteAddin)));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // This message names the add-in, and the full exception text
                                    // goes only to the log.
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Addin_Error, LobjCheckedVariable.RemoteAddin)));
                                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption,
                                        Properties.Resources.Export_Linked_Variables, ex.ToString(), LogLevel.Error);
                                }
                            }
                            else
                            {
                                // Without an add-in, values are read from the document's content
                                // controls, which are listed through TitleDetails for the checked
                                // variable's name.
                                List<TitleDetails> LobjOrderedContentControlList =
                                    Utility.GetOrderedListOfTitleDetailsForVariable(LobjCheckedVariable.VariableName, false, null);
                                if (LobjOrderedContentControlList != null && LobjOrderedContentControlList.Count > 0)
                                {
                                    // Sorting by parent index and then by child index means each
                                    // group lists its children in ascending order, and the last
                                    // group has the largest key.
                                    List<IGrouping<int, TitleDetails>> LobjGroupedContentControlList =
                                        LobjOrderedContentControlList.OrderBy(x => x.ParentIndex).ThenBy(y => y.ChildIndex).GroupBy(z => z.ParentIndex).ToList();
                                    // LintParentIndex and LiCounter start together and go up
                                    // together, so they stay equal. LintChildIndex is reset for
                                    // each parent.
                                    int LintParentIndex = 1;
                                    int LintChildIndex = 1;
                                    // The loop runs from 1 up to the largest parent index. With
                                    // keys {1, 3}, it visits 1, 2 and 3. Index 2 has no group, so
                                    // it is skipped, but the counters still advance.
                                    for (int LiCounter = 1; LiCounter <= LobjGroupedContentControlList.Last().Key; LiCounter++)
                                    {
                                        IGrouping<int, TitleDetails> LobjGroupedControls = LobjGroupedContentControlList.
                                            FirstOrDefault(x => x.Key == LiCounter);
                                        if (LobjGroupedControls != null && LobjGroupedControls.Key == LintParentIndex)
                                        {
                                            // The parent title is built from the referenced
                                            // variable's name, the current index and its
                                            // AllowMultiple flag. An empty title skips the whole
                                            // group without any message.
                                            string LstrParentContentControlTitle =
                                                Utility.GetParentContentControlTitle(LobjReferencedVariable.VariableName, LintParentIndex,
                                                LobjReferencedVariable.AllowMultiple);
                                            if (!string.IsNullOrEmpty(LstrParentContentControlTitle))
                                            {
                                                // The parent control is only checked for existence.
                                                // If no control has that title, the group is skipped
                                                // silently.
                                                Microsoft.Office.Interop.Word.ContentControl LobjParentContentControl = Utility.GetContentControlsByTitle(PobjDocument, LstrParentContentControlTitle)
                                                    .FirstOrDefault();
                                                if (LobjParentContentControl != null)
                                                {
                                                    LintChildIndex = 1;
                                                    // The parent index selects the repeating section
                                                    // with the same 1-based position. If there are fewer
                                                    // sections than parent indexes, the indexer throws,
                                                    // and the outer catch abandons the rest of this
                                                    // variable.
                                                    XElement LobjXElement = LobjRepeatingSectionNodes != null && LobjRepeatingSectionNodes.Count > 0 ? LobjRepeatingSectionNodes[LintParentIndex - 1] : LobjCheckedNodes;
                                                    if (!String.IsNullOrEmpty(GroupName))
                                                    {
                                                        if (LobjXElement != null)
                                                        {
                                                            LobjXElement.Add(new XElement(GroupName));
                                                        }
                                                        else
                                                        {
                                                            LobjCheckedNodes.Add(new XElement(GroupName));
                                                        }
                                                    }
                                                    // Children must be numbered 1, 2, 3 and so on
                                                    // without gaps. With child indexes 1, 2 and 4, only
                                                    // 1 and 2 are exported, because the loop stops at
                                                    // the first gap.
                                                    foreach (TitleDetails contentControl in LobjGroupedControls)
                                                    {
                                                        if (contentControl.ChildIndex != LintChildIndex)
                                                        {
                                                            break;
                                                        }
                                                        // Each child control is looked up by its title, and
                                                        // only the first match is used. A missing control is
                                                        // reported with its [parent:child] label.
                                                        Microsoft.Office.Interop.Word.ContentControl LobjContentControl = Utility.GetContentControlsByTitle(PobjDocument, contentControl.ContentControlTitle)
                                                            .FirstOrDefault();
                                                        if (LobjContentControl != null)
                                                        {
                                                            bool isRichText = false;
                                                            string sourceFileContent = string.Empty;
                                                            if (!String.IsNullOrEmpty(GroupName))
                                                            {
                                                                XElement LobjGeneralGroupNode = LobjXElement != null ? LobjXElement.Element(GroupName) : LobjCheckedNodes.Element(GroupName);
                                                                // GetTextNode reads the control's content and
                                                                // reports through isRichText whether it is rich
                                                                // text. The group node is passed as the target.
                                                                sourceFileContent = GetTextNode(PobjDocument, LobjGeneralGroupNode, LobjContentControl, PbIncludeFormating, out isRichText);
                                                                sourceFileContent = GetDateContentIfAny(LobjFromChecedNodes, sourceFileContent);
                                                                // Rich content is wrapped in an XCData, and its text
                                                                // form becomes the element's body. Other content is
                                                                // formatted into the markup as returned.
                                                                string xElementToAdd = string.Format("<{0}>{1}</{0}>", RepeatingSectionName,
                                                                    isRichText ? new XCData(sourceFileContent) : (object)sourceFileContent);
                                                                LobjGeneralGroupNode.Add(XElement.Parse(xElementToAdd));
                                                            }
                                                            else
                                                            {
                                                                sourceFileContent = GetTextNode(PobjDocument, LobjCheckedNodes, LobjContentControl, PbIncludeFormating, out isRichText);
                                                                sourceFileContent = GetDateContentIfAny(LobjFromChecedNodes, sourceFileContent);
                                                                string xElementToAdd = string.Format("<{0}>{1}</{0}>", RepeatingSectionName,
                                                                    isRichText ? new XCData(sourceFileContent) : (object)sourceFileContent);
                                                                // Without a group, the element goes under the
                                                                // section chosen above, or under the container when
                                                                // there are no sections.
                                                                LobjXElement.Add(XElement.Parse(xElementToAdd));
                                                            }

                                                            // An empty element is still added for empty content.
                                                            // The message then says empty content rather than
                                                            // exported.
                                                            if (string.IsNullOrEmpty(sourceFileContent))
                                                            {
                                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_EmptyContent, LobjCheckedVariable.VariableName + "[" + LintParentIndex + ":" + LintChildIndex + "]")));
                                                            }
                                                            else
                                                            {
                                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName + "[" + LintParentIndex + ":" + LintChildIndex + "]")));
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, LobjCheckedVariable.VariableName + "[" + LintParentIndex + ":" + LintChildIndex + "]")));
                                                        }
                                                        // The expected child index advances only when a
                                                        // child has been handled. This is what makes the gap
                                                        // check above stop at the first missing number.
                                                        LintChildIndex++;
                                                    }
                                                }
                                            }
                                        }
                                        // The parent index advances on every pass, including
                                        // indexes that have no group or whose parent control is
                                        // missing.
                                        LintParentIndex++;
                                    }
                                }
                                else
                                {
                                    // No content controls exist for the checked variable, so
                                    // nothing is added under this container.
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, LobjCheckedVariable.VariableName)));
                                }
                            }

                            //Remove all these tag which are not required in custom xml                           
                            if (!PbIncludeFormating)
                            {
                                // The cleanup runs only when formatting is not included. It
                                // removes attributes from the container and then detaches the
                                // checked variable's own node from the tree. With formatting
                                // included, both stay as they are.
                                RemoveAttributesOfElement(LobjCheckedNodes, LobjGroupElement);
                                if (LobjFromChecedNodes != null)
                                {
                                    LobjFromChecedNodes.Remove();
                                }
                            }
                        }
                    }
                    else if (LobjCheckedAttrVariable != null && LobjCheckedAttrVariable.Count > 0)
                    {
                        // These values persist across every node in the fallback. i is passed by
                        // ref and counts across nodes and controls, the index character stays 'a',
                        // and backNode carries each SetValueToXElement result into the next call.
                        int i = 1;
                        char documentIndexCharacter = 'a';
                        XElement backNode = null;
                        foreach (XElement LobjCheckedNodes in LobjCheckedAttrVariable)
                        {
                            // The same list of controls is fetched again for each node that names
                            // the checked variable.
                            List<TitleDetails> LstrTagNumbers = Utility.GetOrderedListOfTitleDetailsForVariable(LobjCheckedVariable.VariableName, false, null);
                            // With more than one control, all values go into the node at once.
                            // With exactly one, SetValueToXElement handles it. With none, the loop
                            // does nothing and the missing-content message below is reported.
                            if (LstrTagNumbers.Count > 1)
                            {
                                AddMultipleLinkedVariableInSingleNode(LobjCheckedNodes, LstrTagNumbers, PobjDocument, PbIncludeFormating);
                            }
                            else
                            {
                                foreach (TitleDetails LstrCCName in LstrTagNumbers)
                                {
                                    backNode = SetValueToXElement(PobjDocument, PbIncludeFormating, backNode, LobjCheckedNodes, LstrCCName, ref i,
                                        documentIndexCharacter, LobjCheckedVariable);
                                }
                            }
                            if (LstrTagNumbers.Count == 0)
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, LobjCheckedVariable.VariableName)));
                            }
                        }
                    }
                    else
                    {
                        // Neither the linked variable nor the checked variable is named by any
                        // node, so nothing is exported for this variable.
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_No_LinkedVariable, LobjCheckedVariable.VariableName)));
                    }
                }
                catch (Exception LobjException)
                {
                    // Any uncaught failure ends the export of this variable only. Elements already
                    // added to the tree stay there, the exception message is reported, and the
                    // full exception is logged.
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, String.Format(Properties.Resources.frmExportProfile_Variable_Export_Fail, LobjCheckedVariable.VariableName, LobjException.Message)));
                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption,
                                    Properties.Resources.Export_Linked_Variables, LobjException.ToString(), LogLevel.Error);
                }
                // The option index advances once per linked variable, whether its export succeeded
                // or failed.
                MiCurrentSelectedOptionIndex++;
            }
        }
        #endregion
    }
}
