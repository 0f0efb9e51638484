/*
 * Upgrades older Word documents whose variables live in custom XML parts: it decides whether an
 * upgrade is needed, shortens long variable names, retitles the content controls that carry them,
 * rewrites the variable nodes and drops XML bindings. An upgrade is flagged when a
 * "urn:cpt:ContentControlReferences" part exists or the Version attribute of the
 * "urn:cpt:variables" part is below 6. The retitling methods share the document's content controls
 * and the ContentControlReferences object, which the rich-text path prunes as each variable is
 * handled, so a rename must be read before it is written back. Other helpers gather content
 * controls from every story range and list a variable's distinct titles in index order. Before
 * collecting titles, the view and screen updating are saved and then restored.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using log4net;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using CustomXMLPart = Microsoft.Office.Core.CustomXMLPart;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;

namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        #region _** Logging **

        /// <summary>
        /// Removes binding of controls.
        /// </summary>
        /// <param name="PobjDocument">The pobj document.</param>
        private static void RemoveBindingOfControls(Document PobjDocument)
        {
            // The variable list is read once and used only to match each bound control's title to
            // its variable.
            Variables LobjVariables = GetVariables(PobjDocument, "urn:cpt:variables");

            // Controls come from every story, not only the main body, and are kept only if
            // IsCPTControl accepts them and they are currently mapped. The list is built before
            // the loop, so changing titles and mappings inside it cannot alter which controls are
            // visited.
            foreach (ContentControl LobjCC in (from LobjCC in (from LobjCC in (GetAllContentControlsFromDocument(PobjDocument))
                                                               where IsCPTControl(LobjCC)
                                                               select LobjCC).ToList()
                                               where LobjCC.XMLMapping != null && LobjCC.XMLMapping.IsMapped
                                               select LobjCC).ToList())
            {
                Variable LobjVariable = GetVariableByContentControlTitle(LobjCC.Title, LobjVariables);
                // Controls whose title matches no variable, and SharePoint-typed variables, keep
                // both their title and their mapping.
                if (LobjVariable != null && !LobjVariable.Type.Equals("Variable_DataType_SharePoint")
                    && LobjCC.XMLMapping != null)
                {
                    // The new title is built from the mapping's XPath, so it must be computed
                    // before the mapping is reset below.
                    string LsNewFormattedTitle = GetUpdatedTitleWithIndex(PobjDocument, LobjVariable, LobjCC.XMLMapping.XPath, LobjCC.Title);
                    LobjCC.Title = LsNewFormattedTitle;
                    // SetMapping is called with a null XPath and a null source after the title is
                    // changed, which resets the control's binding to the XML part.
                    LobjCC.XMLMapping.SetMapping(null, "", null);
                }
            }
        }

        /// <summary>
        /// Method to check if the document variables have any key variables , if data is added and variable are update to main variable node then 
        /// document variables will be updated with keychar hence will not go to update of key variables code to update the content controls titles
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjVariables"></param>
        /// <returns></returns>
        private static bool CheckIfAnyNodeIsMarkedAsKey(Document PobjDocument, Variables PobjVariables)
        {
            // Stays false when no variable names a namespace or when no matching part has a keyed
            // node.
            bool LbIsKeyPresent = false;
            // Each distinct, non-empty namespace is checked once, however many variables share it.
            foreach (var LsCpkXmlPartNamespace in (from LobjVar in PobjVariables.Variable
                                                   where !string.IsNullOrEmpty(LobjVar.CustomXMLPartNamespace)
                                                   select LobjVar.CustomXMLPartNamespace).Distinct().ToList())
            {
                // The pattern test also skips namespaces for which no part is returned.
                if (GetCustomXMLPart(PobjDocument, LsCpkXmlPartNamespace) is CustomXMLPart LobjCpk)
                {
                    // The XPath matches any element whose Key attribute is exactly "True"; a value
                    // such as "true" does not match. The loop keeps going after a hit, so the
                    // result only says whether at least one part has a keyed node.
                    if (LobjCpk.SelectNodes("//*[@Key='True']").Count != 0)
                    {
                        LbIsKeyPresent = true;
                    }
                }
            }

            return LbIsKeyPresent;
        }

        /// <summary>
        /// Checks if document is upgraded with key char.
        /// </summary>
        /// <param name="PobjDocument">The pobj document.</param>
        /// <param name="PobjContentControls">The pobj content controls.</param>
        /// <returns></returns>
        private static bool CheckIfDocumentIsUpgradedWithKeyChar(Document PobjDocument, List<ContentControl> PobjContentControls)
        {
            // True when any non-empty title ends with an uppercase "K", e.g. "AmountK"; "Amountk"
            // does not count, and an empty list gives false.
            return (from LsTitle in (from LobjCC in PobjContentControls where !string.IsNullOrEmpty(LobjCC.Title) select LobjCC.Title).ToList()
                    select LsTitle).Any(LsTitle => LsTitle.EndsWith('K'.ToString()));
        }

        /// <summary>
        /// Method to save document, if its not already saved
        /// </summary>
        /// <param name="PobjDocument">Document on which action needs to be performed.</param>
        /// <param name="PsMessage"> Output Message to be shown to user.</param>
        public static bool SaveDocument(Document PobjDocument, out string PsMessage)
        {
            // Only the return value reports the result; PsMessage is empty on every path.
            bool LbIsDocumentSaved = false;
            PsMessage = string.Empty;
            try
            {
                // A name with no extension, as a document not yet saved to disk has, skips saving
                // and returns false, because Save would then need a file name.
                if (!string.IsNullOrEmpty(PobjDocument.FullName) && !string.IsNullOrEmpty(Path.GetExtension(PobjDocument.FullName)))
                {
                    PobjDocument.Save();
                    // Marking the document as saved clears its dirty state right after the write.
                    PobjDocument.Saved = true;
                    LbIsDocumentSaved = true;
                }
            }

            catch (Exception)
            {

            }

            // Any exception raised while saving lands here as false, the same as a skipped save.
            return LbIsDocumentSaved;
		}

        /// <summary>
        /// Method to update the rich text variables having length greater than 56 and variables having allowed multiple property
        /// which has more than 2 digit appended to them
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjCCReferences"></param>
        /// <param name="PobjVariablespart"></param>
        /// <param name="PobjVariables"></param>
        /// <param name="PobjVariablesToBeUpdated"></param>
        private static ContentControlReferences UpdateLongerNameAndUnsupportedTypeOfVar(Document PobjDocument, ContentControlReferences PobjCCReferences, CustomXMLPart PobjVariablespart, Variables PobjVariables, List<Variable> PobjVariablesToBeUpdated)
        {
            // RichText_2013 variables are matched without regard to case and are always processed,
            // even when the caller did not list them.
            var LobjRichTextVarWithUnsupportedControls = (from LobjVar in PobjVariables.Variable where LobjVar.Type.Equals("Variable_DataType_RichText_2013", StringComparison.OrdinalIgnoreCase) select LobjVar).ToList();
            if (LobjRichTextVarWithUnsupportedControls.Count > 0)
            {
                // They are added to the caller's own list object, so the caller sees them
                // afterwards.
                LobjRichTextVarWithUnsupportedControls.ForEach(LobjVar => PobjVariablesToBeUpdated.Add(LobjVar));
            }
            // Repeated entries, judged by Variable's equality, are dropped so that no variable is
            // renamed twice; this new list is local only.
            PobjVariablesToBeUpdated = (from LobjVar in PobjVariablesToBeUpdated select LobjVar).Distinct().ToList();
            foreach (Variable LobjVariable in PobjVariablesToBeUpdated)
            {
                // The old name is kept because linked variables and the XML node are found by it
                // after the rename.
                string LsOldVariableName = LobjVariable.VariableName;

                // Gives the first 56 characters for linked or allow-multiple names longer than 56,
                // and otherwise the name unchanged.
                string LsUpdatedVariableName = UpdateTitleForVariable(LobjVariable);

                // If variable is rich text
                if (LobjVariable.Type.Equals("Variable_DataType_RichText") || LobjVariable.Type.Equals(Resources.Variable_DataType_RichText))
                {
                    // The returned references have this variable's LoopNumber "-1" entries removed. They are
                    // kept for the following iterations.
                    PobjCCReferences = UpdateControlsTitleToRemoveReferences(PobjDocument, PobjCCReferences, LobjVariable, LsUpdatedVariableName);
                }

                else
                {
                    // Controls are found by the variable's current, unchanged name, since the
                    // rename happens only further down.
                    List<ContentControl> LobjCCs = GetContentControlsForVariable(PobjDocument, LobjVariable.VariableName);
                    foreach (ContentControl LobjCC in LobjCCs)
                    {
                        LobjCC.Title = LsUpdatedVariableName;
                    }
                }

                // The type is changed only after the branch above, so a RichText_2013 variable
                // takes that branch according to its old type string.
                if (LobjVariable.Type.Equals("Variable_DataType_RichText_2013", StringComparison.OrdinalIgnoreCase))
                {
                    LobjVariable.Type = "Variable_DataType_RichText";
                }
                if (!LobjVariable.VariableName.Equals(LsUpdatedVariableName, StringComparison.OrdinalIgnoreCase))
                {
                    // A change in letter case alone does not rename the variable.
                    LobjVariable.VariableName = LsUpdatedVariableName;
                }
                (from LobjVar in PobjVariables.Variable where LobjVar.Linked && !string.IsNullOrEmpty(LobjVar .LinkedVariable) && LobjVar.LinkedVariable.Equals(LsOldVariableName, StringComparison.OrdinalIgnoreCase) select LobjVar).ToList().ForEach(LobjVar => { LobjVar.LinkedVariable = LsUpdatedVariableName;
                    // Each linked variable that points to the old name, in any letter case, is
                    // pointed at the new name and written back as an update.
                    AddUpdateVariable(PobjVariablespart, LobjVar, Action.Update);
                });
                // The node whose Name is the old name is deleted and then added again from the
                // updated object, so the part ends up with the new name and type.
                AddUpdateDeleteNode(LobjVariable, PobjVariablespart.DocumentElement, new KeyValuePair<string, string>("Name", LsOldVariableName), Action.Delete, "Variable");
                AddUpdateDeleteNode(LobjVariable, PobjVariablespart.DocumentElement, new KeyValuePair<string, string>("Name", LsOldVariableName), Action.Add, "Variable");
            }

            // For each rich-text variable handled, its "-1" references have been removed from the
            // returned object.
            return PobjCCReferences;
        }

        /// <summary>
        /// it will check if the Document Variables XML Version is older than 4. We are considering addin version and variable xml version as 4 same.
        ///[in 2.17 addin , 2.17 doc version have variable xml version 4, to be considered for safe side]
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <returns>true or false</returns>
        private static bool IsUpgradeNeeded(Document PobjDocument, out double PdVersionNumber)
        {
            // Stays 0 when the upgrade is flagged by the references part or when there is no
            // variables part.
            PdVersionNumber = 0d;
            bool LbIsUpdated = false;
            // The references part alone flags an upgrade, and then the version is not read.
            if (GetCustomXMLPart(PobjDocument, "urn:cpt:ContentControlReferences") != null)
                LbIsUpdated = true;

            if (!LbIsUpdated)
            {
                var LobjVersionPart = GetCustomXMLPart(PobjDocument, "urn:cpt:variables");
                if (LobjVersionPart != null)
                {
                    PdVersionNumber = GetVariableXMLVersion(PobjDocument, LobjVersionPart);
                    // A missing or unparsable Version reads as 0 and so flags an upgrade. For
                    // example, "5.2" gives true with 5.2, while "6" gives false.
                    if (PdVersionNumber < 6)//old version for comparison
                    {
                        LbIsUpdated = true;
                    }
                }
            }
            // False when there is neither a references part nor a variables part.
            return LbIsUpdated;
        }
        #endregion _** Logging **
        #region conversions

        public static double GetVariableXMLVersion(Document PobjDocument, CustomXMLPart PobjVariablespart)
        {
            // Returns 0 when the part is null or has no Version attribute.
            double LdVersion = 0.0d;
            if (PobjVariablespart != null)
            {
                string LsVersion;
                if (GetAttributeValue(PobjVariablespart.DocumentElement, "Version", out LsVersion))
                {
                    // The version is parsed with the culture named by Resources.en_US, so the
                    // decimal separator does not depend on the user's settings. If parsing fails,
                    // TryParse leaves 0.
                    double.TryParse(LsVersion, NumberStyles.Number, CultureInfo.CreateSpecificCulture(Resources.en_US), out LdVersion);
                }
                PobjVariablespart = null;
            }
            return LdVersion;
        }

        #endregion conversions

        #region _** CT Addition and Update **
        /// <summary>
        /// Updates the older cpt document variables for remote addin.
        /// </summary>
        /// <param name="PobjSourceDocument">The pobj source document.</param>
        /// <param name="PobjSourceDocumentVariables">The pobj source document variables.</param>
        public static void UpdateOlderCPTDocumentVariablesForRemoteAddin(Document PobjSourceDocument, List<Variable> PobjSourceDocumentVariables)
        {
            double LdVariableVersion = 0d;
            // When the references part flagged the upgrade, the version is 0 and so passes the
            // check below.
            if (IsUpgradeNeeded(PobjSourceDocument, out LdVariableVersion))
            {
                if (LdVariableVersion < 6d)
                    UpdateVariablesForRemoteAddin(PobjSourceDocumentVariables);
            }
        }

        /// <summary>
        /// Updates the variables for remote addin for missing remotes
        /// </summary>
        /// <param name="PobjSourceDocumentVariables">The pobj source document variables.</param>
        private static void UpdateVariablesForRemoteAddin(List<Variable> PobjSourceDocumentVariables)
        {
            // The setting holds variable names separated by semicolons; a missing or empty value
            // changes nothing.
            string LsRemotableVariables = ConfigurationManager.AppSettings["LMA_REMOTEADDIN_VARIABLES"];
            if (!string.IsNullOrEmpty(LsRemotableVariables))
            {
                var LArrRemoteVars = LsRemotableVariables.Split(';');
                foreach (string LsRemoteVariable in LArrRemoteVars)
                {
                    // Names are compared with case, and only the first variable with that name is
                    // changed.
                    var LobjDocVariables = PobjSourceDocumentVariables.FirstOrDefault(x => x.VariableName.Equals(LsRemoteVariable));
                    // A RemoteAddin value that is already set is kept as it is.
                    if (LobjDocVariables!= null && string.IsNullOrEmpty(LobjDocVariables.RemoteAddin))
                    {
                        LobjDocVariables.RemoteAddin = "PriteZo.WELVANIX.ILM";
                    }
                }
            }
        }

        public static List<ContentControl> GetAllContentControlsFromDocument(Document PobjDocument)
        {
            List<ContentControl> LobjContentControls = new List<ContentControl>();
            //Iterate over StoryRanges because ContentControls only returns results from the main document story range
            foreach (Range LobjStoryRange in PobjDocument.StoryRanges)
            {
                // Each StoryRanges entry is only the first range of its story type; NextStoryRange
                // walks the linked ranges of the same type, such as headers of later sections,
                // until it returns null.
                Range LobjRange = LobjStoryRange;
                do
                {
                    // A COMException stops collecting from the current range only; controls
                    // already added stay, and the walk moves on to the next range.
                    try
                    {
                        //Get ContentControls from current story range
                        foreach (ContentControl LobjContentControl in LobjRange.ContentControls)
                        {
                            LobjContentControls.Add(LobjContentControl);
                        }
                        //Get ContentControls from current shapes
                        foreach (Shape LobjShape in LobjRange.ShapeRange)
                        {
                            foreach (ContentControl LobjCC in LobjShape.TextFrame.TextRange.ContentControls)
                            {
                                LobjContentControls.Add(LobjCC);
                            }
                        }
                    }
                    catch (COMException) { }

                    //Next story range
                    LobjRange = LobjRange.NextStoryRange;
                } while (LobjRange != null);
            }
            return LobjContentControls;
        }

        /// <summary>
        /// Reads the active window and document; there is one title per distinct title, in
        /// ParentIndex then ChildIndex order.
        /// </summary>
        public static List<string> GetDistinctContentControlTitlesInAscendingOrder(string PsVariableName)
        {
            return (from LobjTitleDetails in GetOrderedListOfTitleDetailsForVariable(PsVariableName) select LobjTitleDetails.ContentControlTitle).ToList();
        }

        /// <summary>
        /// A call that passes only a name binds to the single-parameter overload above, so this one
        /// runs only with a document argument; passing null falls back to the active document.
        /// </summary>
        public static List<string> GetDistinctContentControlTitlesInAscendingOrder(string PsVariableName, Document PobjDocument = null)
        {
            if (PobjDocument == null)
            {
                PobjDocument = Globals.ThisAddIn.Application.ActiveDocument;
            }
            return (from LobjTitleDetails in GetOrderedListOfTitleDetailsForVariable(PobjDocument, PsVariableName) select LobjTitleDetails.ContentControlTitle).ToList();
        }

        public static List<TitleDetails> GetOrderedListOfTitleDetailsForVariable(string PsVariableName, bool PbIncludePreviewText = false, Table PobjTable = null, Variables PobjVariables = null)
        {
            List<TitleDetails> LArrTitleDetails = new List<TitleDetails>();
            bool LbViewChanged = false;

            // The window and its revision view settings are captured before any change, so the
            // finally block can put them back.
            Window LobjActiveWindow = Globals.ThisAddIn.Application.ActiveWindow;

            // Word 2010 and older keep these settings on Document.ShowRevisions and
            // View.RevisionsView with no markup option; newer versions use RevisionsFilter.
            bool isWord2010OrOlder = IsWord2010OrOlder();
            bool ShowRevisionsAndComments = isWord2010OrOlder ? LobjActiveWindow.Document.ShowRevisions : LobjActiveWindow.View.ShowRevisionsAndComments;
            WdRevisionsView RevisionsView = isWord2010OrOlder ? LobjActiveWindow.View.RevisionsView : LobjActiveWindow.View.RevisionsFilter.View;
            WdRevisionsMarkup RevisionsMarkup = isWord2010OrOlder ? WdRevisionsMarkup.wdRevisionsMarkupNone : LobjActiveWindow.View.RevisionsFilter.Markup;

            // The starting state is kept so that screen updating is restored only if it was on to
            // begin with.
            bool LbIsScreenUpdatingEnabled = Globals.ThisAddIn.Application.ScreenUpdating;

            try
            {
                // The view is switched only when preview text is wanted and the active document
                // has revisions, so the preview is read from the final text.
                if (PbIncludePreviewText && Globals.ThisAddIn.Application.ActiveDocument.Revisions.Count > 0)
                {
                    if (LbIsScreenUpdatingEnabled)
                    {
                        Globals.ThisAddIn.Application.ScreenUpdating = false;
                    }
                    LbViewChanged = ChangeViewToCaptureTextFromFinalView(LobjActiveWindow, null, isWord2010OrOlder);
                }

                List<ContentControl> LObjContentControls;

                if (PobjTable == null) //no table variable
                {
                    // Grouping by Title keeps the first control found for each distinct title, so
                    // repeated controls give one entry.
                    LObjContentControls = (from LObjcc in (from LObjcc in GetContentControlsForVariable(Globals.ThisAddIn.Application.ActiveDocument, PsVariableName) group LObjcc by LObjcc.Title into x select x.FirstOrDefault()) select LObjcc).ToList();
                }
                else
                    LObjContentControls = (from LObjcc in (from LObjcc in GetContentControlsFromTableByVariableName(Globals.ThisAddIn.Application.ActiveDocument, PsVariableName, PobjTable) group LObjcc by LObjcc.Title into x select x.FirstOrDefault()) select LObjcc).ToList();

                foreach (ContentControl LObjcc in LObjContentControls)
                {
                    // TitleDetails is built from the title alone; the indexes used for sorting
                    // come from it.
                    TitleDetails LObjTitleDetails = new TitleDetails(LObjcc.Title);
                    if (PbIncludePreviewText)
                    {
                        LObjTitleDetails.PreviewText = GetPreviewText(LObjcc);
                    }

                    LArrTitleDetails.Add(LObjTitleDetails);
                }

                // Sorts by ParentIndex first and ChildIndex second.
                LArrTitleDetails = (from LobjTitleDetails in LArrTitleDetails orderby LobjTitleDetails.ParentIndex, LobjTitleDetails.ChildIndex select LobjTitleDetails).ToList();

            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown; the caller then gets whatever was built
                // before the failure, which may be unsorted.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetOrderedListOfTitleDetailsForVariable", ex.ToString(), LogLevel.Error);
            }
            finally
            {
                // The view is restored only if it was actually changed, even when an exception
                // occurred.
                if (LbViewChanged)
                {
                    ResetView(LobjActiveWindow, ShowRevisionsAndComments, isWord2010OrOlder, RevisionsView, RevisionsMarkup);
                }

                // If screen updating was already off at the start, it is left off here.
                if (LbIsScreenUpdatingEnabled)
                {
                    Globals.ThisAddIn.Application.ScreenUpdating = LbIsScreenUpdatingEnabled;
                }
            }

            return LArrTitleDetails;
        }

        /// <summary>
        /// Update variables title and control title to remove reference of variables
        /// </summary>
        /// <param name="PobjDocument">The document.</param>
        /// <param name="PobjCCReferences">The content control references</param>
        private static void UpdateControlsTitleToRemoveReferences(Document PobjDocument, ContentControlReferences PobjCCReferences)
        {
            Variables LobjVariables = GetVariables(PobjDocument, "urn:cpt:variables");

            // References are grouped by variable and XPath, so all controls bound to one node
            // share one indexed title.
            foreach (var LobjGroup in (from LobjCCRef in PobjCCReferences.ContentControlReference
                                       group LobjCCRef by new { LobjCCRef.VariableName, LobjCCRef.XPath } into LobjCCRefGroup
                                       select LobjCCRefGroup).ToList())
            {
                ContentControlReference LobjReference = LobjGroup.First();

                // Variables are matched without regard to case; references to unknown variables
                // are skipped.
                Variable LobjVariable = (from LobjVar in LobjVariables.Variable where !string.IsNullOrEmpty(LobjVar.VariableName) && LobjVar.VariableName.Equals(LobjReference.VariableName, StringComparison.OrdinalIgnoreCase) select LobjVar).FirstOrDefault();
                if (LobjVariable == null)
                {
                    continue;
                }

                List<string> LobjIDsOfControls = (from LobjRef in LobjGroup
                                                  select LobjRef.ID).ToList();

                // Only controls still titled with the plain variable name and whose ID is listed
                // in this group are retitled.
                List<ContentControl> LobjControlsToUpdate = (from LobjCC in GetContentControlsByTitle(PobjDocument, LobjReference.VariableName)
                                                             where LobjIDsOfControls.Contains(LobjCC.ID)
                                                             select LobjCC).ToList();

                string _variableName = LobjVariable.VariableName;
                string LsNewFormattedTitle = GetUpdatedTitleWithIndex(PobjDocument, LobjVariable, LobjReference.XPath, LobjVariable.VariableName);
                // When the indexed title equals the plain name, ignoring case, the controls are
                // left alone.
                if (!_variableName.Equals(LsNewFormattedTitle, StringComparison.OrdinalIgnoreCase))
                {
                    foreach (ContentControl LobjControl in LobjControlsToUpdate)
                    {
                        LobjControl.Title = LsNewFormattedTitle;
                    }
                }
            }
        }

        /// <summary>
        /// Update variables title and control title to remove reference of variables
        /// </summary>
        /// <param name="PobjDocument">The document.</param>
        /// <param name="PobjCCReferences">The content control references</param>
        private static ContentControlReferences UpdateControlsTitleToRemoveReferences(Document PobjDocument, ContentControlReferences PobjCCReferences, Variable PobjVariable, string PsUpdatedTitle)
        {
            // Only this variable's references with LoopNumber "-1" are retitled here.
            var LobjVariableCCRef = (from LobjCCRef in PobjCCReferences.ContentControlReference
                                     where LobjCCRef.LoopNumber == "-1" && string.Equals(LobjCCRef.VariableName, PobjVariable.VariableName, StringComparison.OrdinalIgnoreCase)
                                     select LobjCCRef).ToList();

            // Only this variable's "-1" references are grouped, one group per XPath.
            foreach (var LobjGroup in (from LobjCCRef in LobjVariableCCRef
                                       group LobjCCRef by new { LobjCCRef.VariableName, LobjCCRef.XPath } into LobjCCRefGroup
                                       select LobjCCRefGroup).ToList())
            {
                ContentControlReference LobjReference = LobjGroup.First();

                List<string> LobjIDsOfControls = (from LobjRef in LobjGroup
                                                  select LobjRef.ID).ToList();

                // Controls are looked up by the reference's name, which still matches the old name
                // because the variable is renamed only after this call.
                List<ContentControl> LobjControlsToUpdate = (from LobjCC in GetContentControlsByTitle(PobjDocument, LobjReference.VariableName)
                                                             where LobjIDsOfControls.Contains(LobjCC.ID)
                                                             select LobjCC).ToList();

                string _variableName = PobjVariable.VariableName;
                // The index is added to the shortened title passed in, not to the variable's
                // current name.
                string LsNewFormattedTitle = GetUpdatedTitleWithIndex(PobjDocument, PobjVariable, LobjReference.XPath, PsUpdatedTitle);
                if (!_variableName.Equals(LsNewFormattedTitle, StringComparison.OrdinalIgnoreCase))
                {
                    // Controls are retitled only when the indexed title differs from the current
                    // variable name, ignoring case.
                    foreach (ContentControl LobjControl in LobjControlsToUpdate)
                    {
                        LobjControl.Title = LsNewFormattedTitle;
                    }
                }
            }
            //pobjCCreferences reference is the whole referneces object from variables of the document, so for rchtxt controls, need to remove this variable's references because we want to remove the reference of control with the richtext variable.

            PobjCCReferences.ContentControlReference = (from LobjCCRef in PobjCCReferences.ContentControlReference where !(LobjCCRef.LoopNumber == "-1" && string.Equals(LobjCCRef.VariableName, PobjVariable.VariableName, StringComparison.OrdinalIgnoreCase)) select LobjCCRef).ToList();
            // The same object comes back with its reference list replaced, so later variables see
            // the pruned list.
            return PobjCCReferences;
        }

        private static Dictionary<string, string> UpdateVariablesAndControlsForLength(Document PobjDocument, Variables PobjVariables, List<Variable> PobjVariablesToBeUpdated, List<Variable> PobjLinkedVarToBeUpdated)
        {
            // Maps each old name to its final name for the caller.
            Dictionary<string, string> LObjVariablesUpdated = new Dictionary<string, string>();

            foreach (Variable LobjVariable in PobjVariablesToBeUpdated)
            {
                string LsOldVariableName = LobjVariable.VariableName;

                // Controls are fetched by the old name before the variable is renamed, so they can
                // still be found.
                List<ContentControl> LobjCCs = GetContentControlsForVariable(PobjDocument, LobjVariable.VariableName);

                string LsUpdatedVariableName = UpdateTitleForVariable(LobjVariable);
                if (!LsOldVariableName.Equals(LsUpdatedVariableName, StringComparison.OrdinalIgnoreCase))
                {
                    LobjVariable.VariableName = LsUpdatedVariableName;
                }

                // If two variables share an old name, the first mapping is kept.
                if (!LObjVariablesUpdated.ContainsKey(LsOldVariableName))
                {
                    LObjVariablesUpdated[LsOldVariableName] = LobjVariable.VariableName;
                }
                // All of the variable's controls get its final name, whether or not it changed.
                ThisAddIn.UpdateContentControlsTitles(PobjDocument, LobjCCs, LobjVariable.VariableName);
            }
            return LObjVariablesUpdated;
        }

        private static string UpdateTitleForVariable(Variable PobjVariable)
        {
            string LsUpdatedTitle = PobjVariable.VariableName;
            // Only linked or allow-multiple names longer than 56 characters are cut; for example,
            // a linked name of 60 characters keeps its first 56. Other names are never shortened,
            // whatever their length.
            if (PobjVariable.Linked && PobjVariable.VariableName.Length > 56)
            {
                LsUpdatedTitle = PobjVariable.VariableName.Substring(0, 56);
            }
            else if (PobjVariable.AllowMultiple && PobjVariable.VariableName.Length > 56)
            {
                //In case of allow multiple only 3 extra digits are added at end of variable name hence if length exceed more than 56 then only remove hidden part
                LsUpdatedTitle = PobjVariable.VariableName.Substring(0, 56);
            }

            return LsUpdatedTitle;
        }
        #endregion _** Methods- Private **
    }
}
