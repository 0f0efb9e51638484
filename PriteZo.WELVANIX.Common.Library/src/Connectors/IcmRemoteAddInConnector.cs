using log4net;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using PriteZo.WELVANIX.Common.DataContracts.Models;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Common.Library.Events;
using PriteZo.WELVANIX.Common.Library.Managers;
using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
using PriteZo.WELVANIX.Common.Library.Properties;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Deployment;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.ILM.Implementation.Managers;
using PriteZo.WELVANIX.Office.Interop.Library.Entities;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.Interop.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.Common.Library.Connectors
{
    /// <summary>
    /// Remote add-in connector for objectives and endpoints data
    /// </summary>    
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class IcmRemoteAddInConnector : ICPTRemoteAddin
    {

        #region Protected Variables
        /// <summary>
        /// Log.
        /// </summary>
        private static readonly ILog MobjLog =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Properties
        /// <summary>
        /// Must be assigned before AppSettings, EventAggregator, Logger, LogFolderPath,
        /// DocPropertyName or any method here is used; the members that read it resolve from it on
        /// every access and keep no cached copy.
        /// </summary>
        public IUnityContainer Container { get; set; }

        /// <summary>
        /// App settings from Unity container
        /// </summary>
        public IAppSettings AppSettings => Container.Resolve<IAppSettings>();

        /// <summary>
        /// Gets the event aggregator
        /// </summary>
        public IEventAggregator EventAggregator =>
            Container.Resolve<IEventAggregator>();

        /// <summary>
        /// Gets the logger - must register before use
        /// </summary>
        public ILogger Logger => Container.Resolve<ILogger>();

        /// <summary>
        /// Retrieves the name of the add-in
        /// </summary>
        public string Name => "WELVANIX Intelligent Library Management";

        /// <summary>
        /// Retrieve the version number of the remote add-in
        /// </summary>
        public string Version => ClickOnce.GetVersionNumber();
        #endregion
        /// <summary>
        /// Gets the log file path
        /// </summary>
        public string LogFolderPath =>
            Container.Resolve<string>(@"\WELVANIX\Logs\LibraryMgmt\Library.log");

        /// <summary>
        /// IsCPTDocument property which validates if current open doc is a CPT doc or not
        /// </summary>
        public bool IsCPTDocument
        {
            // Every read throws NotSupportedException, so this member of the interface cannot be
            // used on this connector.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Builds the two preferences UpdateAdvancedSettings understands, each carrying its current
        /// boolean value from AppSettings, and returns them serialized with Serializer; both share
        /// DisplayOrder 0, so their list order, edit button first, is the only ordering they carry.
        /// </summary>
        public string GetAdvancedSettings()
        {
            List<UserPreference> preferences = new List<UserPreference>();

            // The Key doubles as the AppSettings key read for Value and as the lookup key in
            // UpdateAdvancedSettings, so the three spellings must stay identical.
            UserPreference editButton = new UserPreference()
            {
                DisplayOrder = 0,
                Key = "EditButtonVisibilityKey",
                Text = "Instructional Text Edit button visible",
                Value = AppSettings.GetValue<bool>("EditButtonVisibilityKey")
            };

            // Unlike the edit-button entry, the display text comes from the resource file, while
            // the key is still a literal shared with AppSettings and UpdateAdvancedSettings.
            UserPreference updateBuiltInLib = new UserPreference()
            {
                DisplayOrder = 0,
                Key = "Prompt_to_Update_BuiltIn_Libraries",
                Text = Resources.Prompt_to_Update_BuiltIn_Libraries_Text,
                Value = AppSettings.GetValue<bool>("Prompt_to_Update_BuiltIn_Libraries")
            };

            preferences.Add(editButton);
            preferences.Add(updateBuiltInLib);

            return Serializer.Serialize(preferences);
        }


        /// <summary>
        /// Gets/sets the doc property name
        /// </summary>
        public string DocPropertyName
        {
            get
            {
                // Reads and writes pass straight through to AppSettings, which is resolved from
                // the container on each access, so the value lives in the settings object and not
                // in this connector.
                return AppSettings.DocPropertyName;
            }
            set
            {
                AppSettings.DocPropertyName = value;
            }
        }
        #region Properties
        /// <summary>
        /// Gets or sets Variable for CSR document conversion
        /// </summary>
        public bool IsCSRDocumentConversion
        {
            get; set;
        }
        #endregion

        /// <summary>
        /// Get's the document type value
        /// </summary>
        /// <param name="MobjActiveDocument">the active document</param>
        /// <param name="PsProertyName">the property name</param>
        /// <returns>the document type value</returns>
        public string DocumentTypeValue(Document MobjActiveDocument,
            string PsProertyName)
        {
            // Always throws NotSupportedException, whatever the arguments.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Deserializes a list in the GetAdvancedSettings format and, for each of the two known
        /// keys that is present, publishes a ControlEvent of type Updated carrying that
        /// UserPreference as Data; it writes nothing to AppSettings itself, so the change travels
        /// only through the event. Unknown keys are ignored and a missing key simply publishes
        /// nothing for it.
        /// </summary>
        public void UpdateAdvancedSettings(string preferences)
        {
            List<UserPreference> userPreferences =
    Serializer.Deserialize<List<UserPreference>>(preferences);

            // Key matching is exact and case-sensitive; if the list holds the key more than once,
            // only the first entry is published.
            UserPreference editButton = userPreferences.FirstOrDefault(u => u.Key == "EditButtonVisibilityKey");

            if (editButton != null)
            {
                EventAggregator.GetEvent<ControlEvent>()
    .LogAndPublish(Logger, this, "UpdateAdvancedSettings",
    new ControlEventArgs(this, EventArgs.Empty)
    {
        ControlEvent = ControlEventType.Updated,
        ControlType = ControlType.UserPreferenceCheckBox,
        Data = editButton,
        DeveloperMessage = "Data is type [UserPreference] setting"
    },
    "Remote add-in updated checkbox state");
            }
            // Handled independently of the edit button, so a list holding both keys publishes two
            // events, edit button first.
            UserPreference updateCheckBox = userPreferences.FirstOrDefault(u => u.Key == "Prompt_to_Update_BuiltIn_Libraries");

            if (updateCheckBox != null)
            {
                EventAggregator.GetEvent<ControlEvent>()
    .LogAndPublish(Logger, this, "UpdateAdvancedSettings",
    new ControlEventArgs(this, EventArgs.Empty)
    {
        ControlEvent = ControlEventType.Updated,
        ControlType = ControlType.UserPreferenceCheckBox,
        Data = updateCheckBox,
        DeveloperMessage = "Data is type [UserPreference] setting"
    },
    "Remote add-in updated checkbox state");
            }
        }

        #region Methods

        /// <summary>
        /// Retrieves str information of the word document
        /// </summary>
        /// <param name="isFormattingIncluded"></param>
        /// <param name="uniqueWordDocumentId"></param>
        /// <returns></returns>
        /// 
        public string RetrieveDataForExport(bool isFormattingIncluded, string uniqueWordDocumentId)
        {
            // A null id is reported in a message box and yields an empty string, before any
            // container registration or document lookup happens.
            if (uniqueWordDocumentId == null)
            {
                System.Windows.MessageBox.Show("IcmRemoteAddinConnector.GetDataForExport(formattingIncluded, uniqueWordDocumentId) : uniqueWordDocumentId was <NULL>!!");
                return "";
            }

            // The manager mapping is registered here so the resolve further down succeeds; each
            // call registers the same mapping again.
            Container.RegisterType<ICustomXmlManager, CustomXmlManager>();
            var returnValue = "";

            // Grab the open document
            var documentInterop = Container.Resolve<IWordDocumentManager>();
            // The document is chosen by comparing each open document's FullName to the id
            // ordinally and case-insensitively; the first match wins, so the id must be the full
            // name as Word reports it.
            var activeWordInstance = Container.Resolve<ActiveWordInstance>();
            var document = activeWordInstance.MobjActiveDocumentApplication.Documents.OfType<Document>()
                .FirstOrDefault(x => x.FullName.Equals(uniqueWordDocumentId, StringComparison.OrdinalIgnoreCase));

            // With no matching document the failure is only logged and an empty string is
            // returned.
            if (document == null)
            {
                Container.Resolve<ILogger>().Log("Target Document is Not found");
                return returnValue;
            }

            // The table is identified by both markers: the Tag must contain ObjectivesAndEndpoints
            // and the Title must contain Objectives and Endpoints Table, and the null checks keep
            // controls without a tag or title from throwing. The same predicate is repeated in
            // WriteDataForImport1, WriteDataForImport and UpdateSynopsisByRemote.
            ContentControl contentControl = document.GetContentControls().FirstOrDefault(c => c.Tag != null
                && c.Title != null && c.Tag.Contains("ObjectivesAndEndpoints")
                && c.Title.Contains("Objectives and Endpoints Table"));

            ObjectivesEndpointsManager objectiveEndpointManager = Container.Resolve<ObjectivesEndpointsManager>();
            ObjectivesEndpointsEventArgs objectivesEndpointsEventArgs = new ObjectivesEndpointsEventArgs();

            // Word ends each cell with the pair \r\a, so this removes the header row text, the
            // Objectives cell then the Endpoints cell, and hands the parser only the body rows;
            // without a matching control the parser receives an empty string.
            objectivesEndpointsEventArgs.ContentControlText = contentControl != null ? contentControl.Range.Text.Replace("\rObjectives" + "\r" + "\a" + "Endpoints" + "\r" + "\a", "") : string.Empty;
            // ParseTable reads ContentControlText from the same args object whose TableData it
            // then fills, and GetObjectiveEndpointsDataXml reads both, so these assignments must
            // stay in this order.
            objectivesEndpointsEventArgs.TableData = objectiveEndpointManager.ParseTable(this, objectivesEndpointsEventArgs);

            // The returned text is what GetDataForExport deserializes as a list of ExportData, so
            // its shape must stay in step with that type.
            var objectiveEndpointsContent = Container.Resolve<ICustomXmlManager>().GetObjectiveEndpointsDataXml(this, objectivesEndpointsEventArgs);
            // The log line is written after the data is built and names the caller-facing
            // GetDataForExport rather than this method.
            Container.Resolve<ILogger>().Log($"{Name}.GetDataForExport({isFormattingIncluded}, {uniqueWordDocumentId})");
            return objectiveEndpointsContent;
        }
        /// <summary>
        /// Returns the FilterInfo string of the document matching the id, as read inside the
        /// ProcessActiveDoc callback; GetDataForExport searches this string for the
        /// healthy-volunteer marker. Any exception is logged through ILogger and turned into an
        /// empty string.
        /// </summary>
        public string RetrieveDataForExportHealthyVolunteer(bool isFormattingIncluded, string uniqueWordDocumentId)
        {
            try
            {

                if (uniqueWordDocumentId == null)
                {
                    System.Windows.MessageBox.Show("IcmRemoteAddinConnector.GetDataForExport(formattingIncluded, uniqueWordDocumentId) : uniqueWordDocumentId was <NULL>!!");
                    return "";
                }

                // retValue is assigned only inside the callback, so if ProcessActiveDoc never
                // invokes it the method returns null rather than an empty string.
                string retValue = null;
                // CustomXmlManager is registered with the default lifetime while
                // WordFilterInformation is registered as a singleton, so later resolutions of
                // IFilterInformation share one instance.
                Container.RegisterType<ICustomXmlManager, CustomXmlManager>()
                    .RegisterType<IFilterInformation,
                        WordFilterInformation>(Lifetime.Singleton);

                var documentInterop = Container.Resolve<IWordDocumentManager>();

                documentInterop.WordDocuments.ProcessActiveDoc(uniqueWordDocumentId, wordInstance =>
                {
                    // A document instance that is not a Word Document yields an empty string
                    // instead of an exception.
                    var document = wordInstance.WordDocumentInstance as Document;

                    if (document == null)
                    {
                        retValue = "";
                        return;
                    }

                    retValue = document.GetFilterInformation().FilterInfo;

                    return;
                }, EventArgs.Empty);

                return retValue;

            }
            catch(Exception ex)
            {
                Container.Resolve<ILogger>().LogException("RetrieveDataForExportHealthyVolunteer",ex);
            }
            return "";
        }

        /// <summary> 
        /// Retrieves the custom XML information of the word document
        /// </summary>
        /// <param name="documentUri">the uri of the document</param>
        /// <param name="variableName">the replacable variable name</param>
        /// <param name="isIncludeFormatting">is formatting included</param>
        /// <param name="parentIndex">the parent index, -1 for none</param>
        /// <returns>the data if available</returns>
        public object GetDataForExport(string documentUri, string variableName,
bool isIncludeFormatting, int parentIndex = -1)
        {
            // Dispatches on the variable name: the literal CPT:HealthyVolunteer is answered from
            // the document's filter string, every other name from the exported
            // objectives-and-endpoints data. The result is boxed as object, a string on the first
            // path and a List of string on the second.
            if (variableName == "CPT:HealthyVolunteer")
            {
                string result = "";
                var filterString = RetrieveDataForExportHealthyVolunteer(isIncludeFormatting, documentUri);

                // Lower-casing makes the test case-insensitive; for example a filter string
                // containing Healthy_Volunteer yields the fixed code below, and any other string
                // yields an empty result.
                if (filterString.ToLower().Contains("healthy_volunteer"))
                {
                    result = "HLTSUBJ1";
                }

                Logger.Log(string.Format("{0}.GetDataForExport: Filter String: [{1}]  Return value: [{2}]", Name, filterString,result));
                return result;
            }
            else
            {
                // Each ExportData item carries a VariableName, a Value and a RelatedVariable list;
                // the serialized text from RetrieveDataForExport is turned back into that list
                // before filtering.
                var exportData = Serializer.Deserialize<List<ExportData>>(RetrieveDataForExport(isIncludeFormatting,
documentUri));
                // A parentIndex of -1, the default, asks for top-level values; any other value
                // selects one parent entry by its 1-based position among the matches.
                if (parentIndex == -1)
                {
                    // CompareVariables strips slashes from the exported name only, so an exported
                    // name such as CPT:ObjectivesTertiary/Exploratory matches a request for
                    // CPT:ObjectivesTertiaryExploratory; every matching item contributes its
                    // Value, in export order.
                    List<string> filteredData = exportData.Where(x => CompareVariables(x.VariableName, variableName)).Select(i => i.Value).ToList();

                    var logReturnString = string.Join(" || ", filteredData);

                    // The placeholder changes only the log text; the returned list stays empty.
                    if (logReturnString.Trim().Length < 1)
                    {
                        logReturnString = "[No data]";
                    }

                    Logger.Log(string.Format("VariableName:{0}  URL:{1}  Index:{2}  Returned:[{3}]", variableName, documentUri, parentIndex, logReturnString));
                    return filteredData;
                }
                else
                {
                    // Counts, in export order, the items whose RelatedVariable list contains a
                    // matching name, and takes the related entries of the item whose count equals
                    // parentIndex. For example with parentIndex 2 and items A (match), B (no
                    // match), C (match), C is the second match and its entries are returned; a
                    // parentIndex of 0 or larger than the match count returns an empty list.
                    var variableFoundCount = 0;
                    var filteredData = new List<ExportData>();
                    foreach (var item in exportData)
                    {
                        if (item.RelatedVariable.Any(x => CompareVariables(x.VariableName, variableName)) == true)
                        {
                            variableFoundCount += 1;
                            if (variableFoundCount == parentIndex)
                            {
                                // Every related entry of the chosen item is added, including
                                // entries whose own names differ from the requested variable.
                                filteredData.AddRange(item.RelatedVariable);
                            }
                        }
                    }

                    List<string> returnList = filteredData.Select(m => m.Value).ToList();
                    var returnString = string.Join(" || ", returnList);

                    Logger.Log(string.Format("VariableName:{0}  URL:{1}  Index:{2}  Returned:[{3}]", variableName, documentUri, parentIndex, returnString));
                    return returnList;
                }
            }
           
        }
        /// <summary>
        /// Removes every slash from the exported name and then compares ordinally and
        /// case-sensitively; the requested name is left untouched, so a request that itself
        /// contains a slash never matches an exported name.
        /// </summary>
        private bool CompareVariables(string exportVariable, string paraVariable)
        {
            exportVariable = exportVariable.Replace("/", "");
            return exportVariable == paraVariable;
        }
        /// <summary>
        /// Writes object value to target document
        /// </summary>
        /// <param name="PobjTargetDocumentUri">Target document URI</param>
        /// <param name="PsSourceContent">Source content</param>
        /// <param name="PsVariableName">Variable name</param>
        /// <param name="PsAction">Replace or Insert</param>
        /// <param name="PiParentIndex">row index of the relevant objective or endpoint in the Objectives and Endpoints table</param>
        /// <returns>true if the content was written</returns>
        public bool WriteDataForImport1(string PobjTargetDocumentUri, string PsSourceContent, string PsVariableName, string PsAction, int PiParentIndex = -1)
        {
            // Writes one value into the objectives-and-endpoints table of the document handed to
            // the ProcessActiveDoc callback and returns whether a cell was written; on success it
            // also refreshes the synopsis. The walk finds the header row of the requested section,
            // then counts body rows for objectives or second-column cells for endpoints after it
            // until the count reaches PiParentIndex.
            Container.RegisterType<ICustomXmlManager, CustomXmlManager>();

            bool LbIsWriteDone = false;
            var documentInterop = Container.Resolve<IWordDocumentManager>();

            documentInterop.WordDocuments.ProcessActiveDoc(PobjTargetDocumentUri, wordInstance =>
            {
                Document wordDocument = wordInstance.WordDocumentInstance as Document;

                ContentControl LobjContentControl = wordDocument.GetContentControls().FirstOrDefault(c => c.Tag != null
                    && c.Title != null && c.Tag.Contains("ObjectivesAndEndpoints")
                    && c.Title.Contains("Objectives and Endpoints Table"));

                bool LbIsObjective = true;
                // Splits the variable name into a section text and an objective flag; for example
                // CPT:EndpointsSecondary gives Secondary with LbIsObjective false, and a name with
                // neither prefix gives an empty section with the flag left true.
                string LsOEType = ObjectiveEndPointType(PsVariableName, out LbIsObjective);

                // Only the first table inside the control is searched; if it has none, nothing is
                // written and false is returned.
                Table LobjTable = LobjContentControl.Range.Tables.OfType<Table>().FirstOrDefault();

                if (null != LobjTable)
                {
                    bool rowFound = false;
                    int LiParentIndex = 0;

                    foreach (Row LobjRow in LobjTable.Rows)
                    {
                        foreach (Cell LobjCell in LobjRow.Cells)
                        {
                            // Cells whose text starts with Objectives or Endpoints belong to the
                            // column header row and are neither matched nor counted.
                            if (!LobjCell.Range.Text.StartsWith("Objectives") && !LobjCell.Range.Text.StartsWith("Endpoints"))
                            {
                                // Removing slashes and the \r\a end-of-cell marker makes a header
                                // cell reading Tertiary/Exploratory equal the section text
                                // TertiaryExploratory taken from the variable name. Once the
                                // header is found the cell loop breaks, so counting starts with
                                // the next row.
                                if (LobjCell.Range.Text.Replace("/", "").Replace("\r" + "\a", "").Equals(LsOEType))
                                {
                                    rowFound = true;
                                    break;
                                }
                                else if (rowFound)
                                {
                                    // In the objectives branch LiParentIndex rises once per row
                                    // after the header, because every path below ends the cell
                                    // loop after the first counted cell.
                                    if (LbIsObjective)
                                    {
                                        LiParentIndex = LiParentIndex + 1;
                                        // Index 1 means the first row after the header: its first
                                        // cell is overwritten in place rather than a row being
                                        // inserted.
                                        if (LobjCell.ColumnIndex == 1 && PiParentIndex == 1)
                                        {
                                            LobjCell.Range.Text = PsSourceContent;
                                            LbIsWriteDone = true;
                                            break;
                                        }
                                        // Rows are skipped until the counter reaches
                                        // PiParentIndex; the default -1 never matches, so nothing
                                        // is written and false comes back.
                                        if (LobjCell.ColumnIndex != 1 || PiParentIndex != LiParentIndex)
                                        {
                                            break;
                                        }
                                        // For a higher index a new row is inserted, taking the
                                        // shading of the row after the counted row, or of the
                                        // counted row itself when it is the last one.
                                        Range rangeSelectedRow = (LobjRow.Next ?? LobjRow).Range;
                                        object beforeRow = LobjRow;
                                        // Rows.Add with an existing row inserts before that row,
                                        // so with PiParentIndex 3 the new row lands between the
                                        // second and third body rows and the value goes into its
                                        // first cell.
                                        Row addedRow = LobjTable.Rows.Add(ref beforeRow);
                                        addedRow.Range.Shading.BackgroundPatternColor = rangeSelectedRow.Shading.BackgroundPatternColor;
                                        SetStyleToRow(wordDocument, rangeSelectedRow, addedRow.Range);
                                        addedRow.Cells[1].Range.Text = PsSourceContent;
                                        LbIsWriteDone = true;
                                        break;
                                    }
                                    else
                                    {
                                        // Endpoints are counted by second-column cells, so
                                        // PiParentIndex 2 targets the endpoint cell of the second
                                        // body row after the header.
                                        if (LobjCell.ColumnIndex == 2) LiParentIndex = LiParentIndex + 1;

                                        if (PiParentIndex == LiParentIndex)
                                        {
                                            // A cell holding only the end-of-cell marker is empty
                                            // and is overwritten; otherwise the value is appended
                                            // as a new paragraph so the existing endpoints are
                                            // kept.
                                            if (LobjCell.Range.Text.Equals("\r" + "\a"))
                                            {
                                                LobjCell.Range.Text = PsSourceContent;
                                            }
                                            else
                                            {
                                                LobjCell.Range.Paragraphs.Add(Missing.Value).Range.Text = PsSourceContent;
                                            }
                                            rowFound = false;
                                            LbIsWriteDone = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The synopsis is refreshed once, only after a write, and the row loop
                        // stops so later rows are not touched.
                        if (LbIsWriteDone)
                        {
                            UpdateSynopsisByRemote(wordDocument);
                            break;
                        }
                    }
                }
            }, EventArgs.Empty);

            // The flag is set inside the callback; if the callback does not run, false is
            // returned.
            return LbIsWriteDone;
        }
        /// <summary>
        /// Writes object value to target document
        /// </summary>
        /// <param name="PobjTargetDocumentUri">Target document URI</param>
        /// <param name="PobjSourceContent">Source content</param>
        /// <param name="PsVariableName">Variable name</param>
        /// <param name="PsAction">Replace or Insert</param>
        /// <param name="PiParentIndex">the parent index, -1 for none</param>
        /// <returns></returns>
        public string WriteDataForImport(string PobjTargetDocumentUri, 
object PobjSourceContent, string PsVariableName, 
string PsAction, int PiParentIndex = -1)
        {
            // Returns an empty string when the content was written and a message otherwise;
            // failure paths, including caught exceptions, report through this message and the log
            // instead of throwing.
            string Message = string.Empty;
            bool isContentImported = false;
            try
            {
                Container.RegisterType<ICustomXmlManager, CustomXmlManager>();
                var activeWordInstance = Container.Resolve<ActiveWordInstance>();
                // Looks up the target among open documents by FullName, ordinally and
                // case-insensitively, as RetrieveDataForExport does, instead of going through
                // ProcessActiveDoc.
                var target = activeWordInstance.MobjActiveDocumentApplication.Documents.OfType<Document>()
                    .FirstOrDefault(x => x.FullName.Equals(PobjTargetDocumentUri, StringComparison.OrdinalIgnoreCase));

                if (target == null)
                {
                    Message = "Target Document is Not found";
                    Container.Resolve<ILogger>().Log("Target Document is Not found");
                    return Message;
                }

                Message = string.Empty;
                ContentControl contentControl = target.GetContentControls().FirstOrDefault(c => c.Tag != null
                    && c.Title != null && c.Tag.Contains("ObjectivesAndEndpoints")
                    && c.Title.Contains("Objectives and Endpoints Table"));


                bool isObjective = true;
                // For example CPT:ObjectivesPrimary yields Primary with isObjective true; the
                // section text must equal a header cell of the table for anything to be written.
                string oeType = ObjectiveEndPointType(PsVariableName, out isObjective);
                Table table = contentControl.Range.Tables.OfType<Table>().FirstOrDefault();
                Row existingRow = null;

                if (table != null)
                {
                    // Only an objectives Replace clears the section first; CleanupTable leaves the
                    // last row before the next section, which the first value then overwrites.
                    // Endpoint replacement relies on the Replace test inside WriteEndpointsContent
                    // instead.
                    if (("Replace").Equals(PsAction) && isObjective)
                    {
                        CleanupTable(table, oeType);
                    }
                    // Unlocking the content control lets the cell texts be changed; this method
                    // does not lock it again afterwards.
                    contentControl.LockContents = false;
                    // Only a List of string is accepted; null or any other type, such as an array
                    // or a single string, ends in the invalid-content message.
                    if (PobjSourceContent is List<string>)
                    {
                        var remoteValues = PobjSourceContent as List<string>;
                        // This counter starts at 1 and is passed by reference as LiParentIndex,
                        // separate from PiParentIndex; the Replace checks in both helpers depend
                        // on it being 1 for the first value.
                        int parentIndex = 1;
                        // An empty list writes nothing and reports that no content is available.
                        if (remoteValues.Count > 0)
                        {
                            if (isObjective)
                            {
                                WriteObjectivesContent(PsAction, PiParentIndex, ref Message,
ref isContentImported, target, isObjective, oeType, table, ref existingRow,
remoteValues, ref parentIndex);
                            }
                            else if (!isObjective)
                            {
                                WriteEndpointsContent(PsAction, PiParentIndex, ref Message,
ref isContentImported, target, isObjective, oeType, table, ref existingRow,
remoteValues, ref parentIndex);
                            }
                        }
                        else
                        {
                            Message = "Content is not available";
                            Utils.Logger.Log(MobjLog, "WELVANIX Intelligent Library Management",
                            "WriteDataForImport", Message, LogLevel.Error);
                        }
                    }
                    else
                    {
                        Message = "Content is invalid or not available";
                        Utils.Logger.Log(MobjLog, "WELVANIX Intelligent Library Management",
                        "WriteDataForImport", Message, LogLevel.Error);
                    }
                }
                else
                {
                    Message = "Objectives and Endpoints table not found";
                    Utils.Logger.Log(MobjLog, "WELVANIX Intelligent Library Management",
                    "WriteDataForImport", Message, LogLevel.Error);
                }
            }
            catch (Exception e)
            {
                Message = e.Message;
                Utils.Logger.Log(MobjLog, "WELVANIX Intelligent Library Management",
                "WriteDataForImport", e.ToString(), LogLevel.Error);
            }
            return Message;
        }

        /// <summary>
        /// Write Objectives to the document
        /// </summary>
        /// <param name="LobjRemoteValues">the list of objectives</param>
        /// <param name="LiParentIndex">the parent index</param>
        private static void WriteObjectivesContent(string PsAction,
int PiParentIndex, ref string LsMessage,
ref bool LbIsContentImported,
Document wordDocument,
bool LbIsObjective,
string LsOEType,
Table LobjTable,
ref Row LobjExistingRow,
List<string> LobjRemoteValues,
ref int LiParentIndex)
        {
            // Writes the whole list into the section named by LsOEType, starting at the first body
            // cell that can take a value and inserting new rows below it for the rest. Only the
            // first row that receives content is processed; the method then marks the import done,
            // and if no row received anything it sets the format message.
            Dictionary<int, int> lr = new Dictionary<int, int>();
            LbIsContentImported = false;

            bool rowFound = false;
            var rowIndex = 0;
            foreach (Row LobjRow in LobjTable.Rows)
            {
                var rowHasContent = false;
                foreach (Cell LobjCell in LobjRow.Cells)
                {
                    if (!LobjCell.Range.Text.StartsWith("Objectives") && !LobjCell.Range.Text.StartsWith("Endpoints"))
                    {
                        if (LobjCell.Range.Text.Replace("/", "").Replace("\r" + "\a", "").Equals(LsOEType))
                        {
                            rowFound = true;
                            break;

                        }
                        else if (rowFound)
                        {
                            // Every value is tried against this one cell: the first value fills an
                            // empty first-column cell or, under Replace, overwrites the first
                            // counted cell, and each later value goes into a new row inserted
                            // after LobjExistingRow.
                            foreach (var item in LobjRemoteValues)
                            {
                                // Called from WriteDataForImport with LiParentIndex 1, rowIndex
                                // and LiParentIndex rise together once per value and are equal at
                                // each comparison below, so the insert branch depends in effect
                                // only on the column and on a row having been written already.
                                rowIndex++;
                                // Example under Insert with values a, b, c and an empty first body
                                // cell: a fills that cell, b goes into a row inserted below it and
                                // c into a row inserted below b; if no first-column cell is empty,
                                // nothing is written.
                                if (LobjCell.ColumnIndex == 1 && LobjCell.Range.Text.Equals("\r" + "\a"))
                                {
                                    LobjCell.Range.Text = item;
                                    LobjExistingRow = LobjRow;
                                    rowHasContent = true;
                                    lr[LobjRow.Index] = LobjCell.ColumnIndex;
                                }
                                else if (("Replace").Equals(PsAction) && LiParentIndex == 1)
                                {
                                    // Under Replace this applies only to the first value, since
                                    // LiParentIndex is 1 just for that value, and it overwrites
                                    // the cell in place.
                                    LobjCell.Range.Text = item;
                                    LobjExistingRow = LobjRow;
                                    rowHasContent = true;
                                    lr[LobjRow.Index] = LobjCell.ColumnIndex;
                                }
                                else if (LobjCell.ColumnIndex == 1 && LiParentIndex == rowIndex && LobjExistingRow != null)
                                {
                                    // Word rows are 1-based, so the row at Index + 1 follows
                                    // LobjExistingRow and inserting before it places the new row
                                    // directly beneath; when LobjExistingRow is the last row, the
                                    // branch below appends at the table's end instead.
                                    if (LobjExistingRow.Next != null)
                                    {
                                        Range LobjPrevExistingRow = LobjExistingRow.Range;
                                        object rowindex = LobjTable.Rows[LobjExistingRow.Index + 1];
                                        Row LobjAddedRow = LobjTable.Rows.Add(ref rowindex);
                                        // A shading failure is shown in a message box and does not
                                        // stop the insertion; the style and the value are still
                                        // applied.
                                        try
                                        {
                                            LobjAddedRow.Range.Shading.BackgroundPatternColor = LobjPrevExistingRow.Shading.BackgroundPatternColor;
                                        }
                                        catch (Exception ex)
                                        {
                                            System.Windows.MessageBox.Show(ex.Message, "WELVANIX Intelligent Content Management",
                                                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                        }
                                        // LobjExistingRow moves to the new row so the next value
                                        // is inserted below it, keeping the list order in the
                                        // table.
                                        LobjExistingRow = LobjAddedRow;
                                        SetStyleToRow(wordDocument, LobjPrevExistingRow, LobjAddedRow.Range);
                                        LobjAddedRow.Cells[1].Range.Text = item;
                                        rowHasContent = true;
                                        lr[LobjAddedRow.Index] = 1;
                                    }
                                    else
                                    {
                                        Range LobjPrevExistingRow = LobjExistingRow.Range;
                                        object rowIndex1 = Missing.Value;
                                        // Missing.Value as the position appends the row after the
                                        // last row of the table.
                                        var addedRow = LobjTable.Rows.Add(ref rowIndex1);
                                        LobjExistingRow = addedRow;
                                        try
                                        {
                                            addedRow.Range.Shading.BackgroundPatternColor = LobjPrevExistingRow.Shading.BackgroundPatternColor;
                                        }
                                        catch(Exception ex)
                                        {
                                            System.Windows.MessageBox.Show(ex.Message, "WELVANIX Intelligent Content Management",
                                                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                        }
                                        SetStyleToRow(wordDocument, LobjPrevExistingRow, addedRow.Range);
                                        addedRow.Cells[1].Range.Text = item;
                                        rowHasContent = true;
                                        lr[addedRow.Index] = 1;
                                    }
                                }
                                LiParentIndex = LiParentIndex + 1;
                            }
                        }
                    }
                }
                // The first row that received any value ends the scan, so later rows and sections
                // are left as they are.
                if (rowHasContent)
                {
                    LbIsContentImported = true;
                    break;
                }
            }
            // No row received content, which happens when no header equals LsOEType or, under
            // Insert, no first-column cell after it is empty.
            if (!LbIsContentImported)
            {
                LsMessage = "Objectives and Endpoints table is not in proper format";
                Utils.Logger.Log(MobjLog, "WELVANIX Intelligent Library Management",
                "WriteDataForImport", LsMessage, LogLevel.Error);
            }
            LiParentIndex = LiParentIndex + 1;
        }

        /// <summary>
        /// Write Endpoint to the document
        /// </summary>
        /// <param name="LobjRemoteValues">the list of endpoints</param>
        /// <param name="LiParentIndex">the parent index</param>
        private static void WriteEndpointsContent(string PsAction,
int PiParentIndex, ref string LsMessage,
ref bool LbIsContentImported,
Document wordDocument,
bool LbIsObjective,
string LsOEType,
Table LobjTable,
ref Row LobjExistingRow,
List<string> LobjRemoteValues,
ref int LiParentIndex)
        {
            // Writes each value into the same endpoint cell, chosen by PiParentIndex as the count
            // of second-column cells after the section header, rescanning the table from its first
            // row for every value. The first value fills an empty cell or, under Replace,
            // overwrites it; each later value is appended to that cell as a new paragraph.
            // Example: Replace with values a and b and PiParentIndex 2 leaves the second endpoint
            // cell holding a followed by a paragraph b.
            Dictionary<int, int> lr = new Dictionary<int, int>();
            foreach (var item in LobjRemoteValues)
            {
                LbIsContentImported = false;
                bool rowFound = false;
                var cellIndex = 0;
                foreach (Row LobjRow in LobjTable.Rows)
                {
                    bool rowHasContent = false;
                    foreach (Cell LobjCell in LobjRow.Cells)
                    {
                        if (!LobjCell.Range.Text.StartsWith("Objectives") && !LobjCell.Range.Text.StartsWith("Endpoints"))
                        {
                            if (LobjCell.Range.Text.Replace("/", "").Replace("\r" + "\a", "").Equals(LsOEType))
                            {
                                rowFound = true;
                                LobjExistingRow = LobjRow;
                                break;
                            }
                            else if (rowFound)
                            {
                                // cellIndex restarts at 0 for every value because the table is
                                // rescanned; the default PiParentIndex of -1 never matches, so the
                                // format message is set for the first value.
                                if (LobjCell.ColumnIndex == 2) cellIndex = cellIndex + 1;
                                if (PiParentIndex == cellIndex)
                                {
                                    if (LobjCell.Range.Text.Equals("\r" + "\a"))
                                    {
                                        LobjCell.Range.Text = item;
                                        lr[LobjCell.RowIndex] = LobjCell.ColumnIndex;

                                    }
                                    else if (("Replace").Equals(PsAction) && LiParentIndex == 1)
                                    {
                                        LobjCell.Range.Text = item;
                                        lr[LobjCell.RowIndex] = LobjCell.ColumnIndex;
                                    }
                                    else
                                    {
                                        LobjCell.Range.Paragraphs.Add(Missing.Value).Range.Text = item;
                                        lr[LobjCell.RowIndex] = LobjCell.ColumnIndex;
                                    }
                                    // Clearing rowFound stops further matches in this scan, and
                                    // rowHasContent ends the row loop after this row.
                                    rowFound = false;
                                    rowHasContent = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (rowHasContent)
                    {
                        LbIsContentImported = true;
                        break;
                    }
                }
                // A value that found no cell sets the format message and stops the loop, so the
                // remaining values are not written.
                if (!LbIsContentImported)
                {
                    LsMessage = "Objectives and Endpoints table is not in proper format";
                    Utils.Logger.Log(MobjLog, "WELVANIX Intelligent Library Management",
                    "WriteDataForImport", LsMessage, LogLevel.Error);
                    break;
                }
                LiParentIndex = LiParentIndex + 1;
            }
        }

        /// <summary>
        /// Clean up the table
        /// </summary>
        /// <param name="PobjTable">the table</param>
        private void CleanupTable(Table PobjTable, string PsOEType)
        {
            // Queues for deletion the rows under the section header whose first cell equals
            // PsOEType, stopping at the row just before the next Primary, Secondary or
            // Tertiary/Exploratory header, so that last row survives and later receives the first
            // replacement value. Example: Primary, P1, P2, P3, Secondary deletes P1 and P2 and
            // keeps P3. Rows are deleted only after the scan so the walked collection is not
            // changed mid-walk; an exception is logged and ends the cleanup.
            try
            {
                bool rowFound = false;
                List<Row> LobjRowsToDelete = new List<Row>();
                foreach (Row LobjRow in PobjTable.Rows)
                {
                    // Only the first cell of each row is examined, and rows whose first cell
                    // starts with Objectives or Endpoints are passed over entirely.
                    if (!LobjRow.Cells[1].Range.Text.StartsWith("Objectives") && !LobjRow.Cells[1].Range.Text.StartsWith("Endpoints"))
                    {
                        if (LobjRow.Cells[1].Range.Text.Replace("/", "").Replace("\r" + "\a", "").Equals(PsOEType))
                        {
                            rowFound = true;
                            continue;
                        }

                        else if (rowFound)
                        {
                            Row LobjNextRow = LobjRow.Next;
                            // A body row with no next row, the last row of the table, is never
                            // queued, so a section at the end of the table keeps its final row
                            // too.
                            if (null != LobjNextRow)
                            {
                                string LsRowContent = LobjNextRow.Cells[1].Range.Text.Replace("\r" + "\a", "");
                                // Surrounding the cell text with dots turns the check into a
                                // whole-name lookup: Secondary becomes .Secondary. and is found,
                                // while an empty first cell becomes .. and is not.
                                if (".Primary.Secondary.Tertiary/Exploratory.".Contains("." + LsRowContent + "."))
                                {
                                    break;
                                }
                                else
                                {
                                    LobjRowsToDelete.Add(LobjRow);
                                }
                            }

                        }
                    }
                }
                foreach (Row LobjRowToDelete in LobjRowsToDelete)
                {
                    LobjRowToDelete.Delete();
                }
            }
            catch (Exception e)
            {
                Utils.Logger.Log(MobjLog, "WELVANIX Intelligent Library Management",
                "CleanupTable", e.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Update Synopsis Content
        /// </summary>
        /// <param name="PobjDocument">Word document</param>
        public void UpdateSynopsisByRemote(Document PobjDocument)
        {
            // Re-parses the objectives-and-endpoints control, marks every endpoint under primary
            // objectives for the synopsis, and hands all parsed rows to
            // ProcessorUpdateSynopsis.UpdateSynopsisTable; a null document returns at once and any
            // exception is only logged.
            try
            {
                if (null == PobjDocument)
                {
                    return;
                }

                ProcessorUpdateSynopsis LobjProcUpdateSynopsis =
                    Container.Resolve<ProcessorUpdateSynopsis>();

                // find the objectives and endpoints content control
                ContentControl LobjContentControl = PobjDocument.GetContentControls().FirstOrDefault(c => c.Tag != null
                    && c.Title != null && c.Tag.Contains("ObjectivesAndEndpoints")
                    && c.Title.Contains("Objectives and Endpoints Table"));

                ObjectivesEndpointsManager objectiveEndpointManager = Container.Resolve<ObjectivesEndpointsManager>();
                ObjectivesEndpointsEventArgs eventArgs = new ObjectivesEndpointsEventArgs();

                // The header row text is stripped the same way as in RetrieveDataForExport so the
                // parser sees only body rows.
                eventArgs.ContentControlText = LobjContentControl.Range.Text.Replace("\rObjectives" + "\r" + "\a" + "Endpoints" + "\r" + "\a", "");
                var tableData = objectiveEndpointManager.ParseTable(this, eventArgs);

                // Entries are selected by the exact title CPT:ObjectivesPrimary; endpoints of
                // other objectives keep their IsCheckedForSynopsis value as parsed.
                var LprimaryObjectives = tableData.Where(LobjPOE => LobjPOE.Title.Equals("CPT:ObjectivesPrimary"));
                if (null != LprimaryObjectives)
                {
                    foreach (ObjectivesEndpoints LobjObjectivesEndpoints in LprimaryObjectives)
                    {
                        foreach (Endpoint LobjEndPoint in LobjObjectivesEndpoints.Endpoints)
                        {
                            LobjEndPoint.IsCheckedForSynopsis = true;
                        }
                    }
                }

                LobjProcUpdateSynopsis.UpdateSynopsisTable(PobjDocument, tableData);
            }
            catch (Exception e)
            {
                Utils.Logger.Log(MobjLog, "WELVANIX Intelligent Library Management",
                "UpdateSynopsisByRemote", e.ToString(), LogLevel.Error);
            }
        }
        /// <summary>
        /// Set list style to current row
        /// </summary>
        /// <param name="PobjSelectedRowRange">Selected row range</param>
        /// <param name="PobjAddedRowRange">Added row range</param>
        public static void SetStyleToRow(Document PobjDocument,
            Range PobjSelectedRowRange, Range PobjAddedRowRange)
        {
            // Acts only when the added row's range exists and the source row has a non-empty list
            // string different from the added row's; otherwise the added row keeps whatever list
            // format it got on insertion.
            if (PobjAddedRowRange != null &&
                (!PobjSelectedRowRange.ListFormat.ListString.Equals(PobjAddedRowRange.ListFormat.ListString) &&
                !string.IsNullOrEmpty(PobjSelectedRowRange.ListFormat.ListString)))
            {
                var iNode = 0;
                var dNode = 0D;

                // A list string that parses as an integer or a double, such as 3, is treated as
                // numbering and gets Word's default numbering, ending the method; any other
                // marker, such as a bullet character, gets the default bullet.
                if (Int32.TryParse(PobjSelectedRowRange.ListFormat.ListString, out iNode) || Double.TryParse(PobjSelectedRowRange.ListFormat.ListString, out dNode))
                {
                    PobjAddedRowRange.ListFormat.ApplyNumberDefault(Missing.Value);
                    return;
                }
                else
                {
                    PobjAddedRowRange.ListFormat.ApplyBulletDefault(Missing.Value);
                }

                // After the bullet is applied the markers are compared again: if they now match,
                // the Bulleted List Paragraph style is applied when the document has it, found by
                // local name ignoring case; if not, the default bullet is applied once more.
                if (PobjSelectedRowRange.ListFormat.ListString.Equals(PobjAddedRowRange.ListFormat.ListString))
                {
                    object LobjStyle = PobjDocument.Styles.OfType<Style>()
                        .FirstOrDefault(style => style.NameLocal.Equals("Bulleted List Paragraph",
                        StringComparison.OrdinalIgnoreCase));

                    if (null != LobjStyle)
                    {
                        PobjAddedRowRange.set_Style(ref LobjStyle);
                    }
                }
                else
                {
                    PobjAddedRowRange.ListFormat.ApplyBulletDefault(Missing.Value);
                }
            }
        }
        /// <summary>
        /// Get Objective or Endpoint type for row matching
        /// </summary>
        /// <param name="PsVariableName"></param>
        /// <param name="PbIsObjective"></param>
        /// <returns></returns>
        private string ObjectiveEndPointType(string PsVariableName,
out bool PbIsObjective)
        {
            // Regex.Split returns more than one piece only when the pattern occurs, and piece 1 is
            // the text after the first occurrence up to any second one; for example
            // CPT:ObjectivesTertiaryExploratory gives TertiaryExploratory. The objectives prefix
            // is tested first, and a name with neither prefix returns an empty string with
            // PbIsObjective true.
            string LsOEType = string.Empty;
            PbIsObjective = true;

            if (Regex.Split(PsVariableName, "CPT:Objectives").Count() > 1)
            {
                LsOEType = Regex.Split(PsVariableName, "CPT:Objectives")[1];
                PbIsObjective = true;
            }
            else if (Regex.Split(PsVariableName, "CPT:Endpoints").Count() > 1)
            {
                LsOEType = Regex.Split(PsVariableName, "CPT:Endpoints")[1];
                PbIsObjective = false;
            }
            return LsOEType;
        }
        /// <summary>
        /// Get remote add-in handle
        /// </summary>
        /// <param name="PsAddingProgID"></param>
        /// <returns></returns>
        public ICPTRemoteAddin GetAddinInterfaceObject(
            Application PobjWordTopicApplication, string PsAddingProgID)
        {
            // Returns the Object of the first COM add-in whose ProgId contains PsAddingProgID as a
            // case-sensitive substring, cast to the remote add-in interface, or null when none
            // matches. An add-in whose ProgId or Object cannot be read or cast is logged and
            // skipped, so the search goes on with the next add-in.
            ICPTRemoteAddin LobjCPTWordAddin = null;

            foreach (COMAddIn addins in PobjWordTopicApplication.COMAddIns)
            {
                try
                {
                    if (addins.ProgId.Contains(PsAddingProgID))
                    {
                        LobjCPTWordAddin = (ICPTRemoteAddin)(addins.Object);
                        break;
                    }
                }
                catch (Exception LobjException)
                {
                    Logger.Log(LobjException.ToString());
                }
            }
            return LobjCPTWordAddin;
        }

        /// <summary>
        /// Get Library Items
        /// </summary>
        /// <param name="PobjDocumentURI">Document URI</param>
        /// <returns>serialized string of LibraryTreeParent</returns>
        public object GetLibraryItems(string PobjDocumentURI)
        {
            // Returns, boxed as object, the serialized Available Content parents built from the
            // document's filter, or an empty string when the filter has no non-empty options.
            string LsMessage = string.Empty;

            var activeWordInstance = Container.Resolve<ActiveWordInstance>();
            Document LobjWordDocument = activeWordInstance.MobjActiveDocumentApplication.Documents.OfType<Document>()
                .FirstOrDefault(x => x.FullName.Equals(PobjDocumentURI, StringComparison.OrdinalIgnoreCase));

            // The content-control helper is resolved by the registration name Default, and the
            // data facade supplies the library data it converts.
            IContentControlConcrete LobjWordContentControl = Container.Resolve<IContentControlConcrete>("Default");
            ICptDataFacade LobjCPTDataFacade = Container.Resolve<ICptDataFacade>();
            // The filter element stays null, so LibraryToXElements is called without one; the
            // document filter string is applied afterwards, when the tree nodes are built.
            XElement LobjFilter = null;
            var LsFilter = LobjWordDocument.GetFilterInformation();

            string LsDocumentfilter = LsFilter.ToString();
            // The filter string is split on pipes and empty pieces are dropped; for example a|b||
            // gives two options, while a string of only pipes gives none and leads to the empty
            // result.
            List<string> LobjDocumentFilterOptions =
                LsDocumentfilter.Split('|').Where(fs => !String.IsNullOrEmpty(fs)).ToList();
            if (LsDocumentfilter != null && LobjDocumentFilterOptions.Count() > 0)
            {
                XElement LobjLibraries = LobjWordContentControl.LibraryToXElements(LobjCPTDataFacade, LobjFilter);
                List<LibraryTreeParent> LobjTreeData = LobjWordContentControl.LibraryFilterToTreeNodes(LsDocumentfilter, LobjLibraries, "");

                // Regrouping appends the new Available Content and Custom Tag parents to
                // LobjTreeData itself, and only the Available Content parents are serialized
                // below.
                UpdateAvailableContent(LobjTreeData, string.Empty);

                LsMessage = Serializer.Serialize(LobjTreeData.Where(f => f.Parent == "Available Content").ToList());
            }
            else
            {
                LsMessage = string.Empty;
            }
            return LsMessage;
        }

        /// <summary>
        /// Regroups matching library children under new parents named Available Content, one per
        /// file name, adds table rows from the source file when a group holds a table entry, and
        /// appends these parents plus Custom Tag parents to treeData in place; nothing is returned.
        /// </summary>
        public void UpdateAvailableContent(List<LibraryTreeParent> treeData, string PobjTag)
        {
            // This "flattens" the tree of each parent and all of it's content child items into a distinct items list.
            // Makes it easier to extract things and move things around
            var availableContentMatches = treeData
                .SelectMany(parent => parent.Children, (parent, children) => new { parent, children })
                .Where(c => c.parent.Parent != "Custom Tag" && PobjTag != null && c.children.Tag.StartsWith(PobjTag))
                .Select(c => new { c.parent.Parent, c.parent.Filename, c.children.Title, c.children.Tag, c.children.IsCustom, c.children.IsTag, c.children.ParentTag, c.children.Content, c.children.InstructionalText, c.children.WordOpenXml });


            // Groups the flattened pairs by file name in first-seen order and copies each child's
            // fields into a new LibraryTreeChild, so the children here are new objects, unlike the
            // rows appended later.
            var newAvailableContentItems = availableContentMatches
                .Select(m => m.Filename)
                .Distinct()
                .Select((filename) => new { filename, children = availableContentMatches.Where(m => m.Filename == filename) })
                .Select((c) =>
                new LibraryTreeParent()
                {
                    Parent = "Available Content", //FileName becomes this "Parent Library" left side
                    Filename = c.filename,
                    Children = c.children.Select((child) => new LibraryTreeChild()
                    {
                        InstructionalText = child.InstructionalText,
                        ParentTag = child.ParentTag,
                        Title = child.Title,
                        Tag = child.Tag,
                        Content = child.Content,
                        IsCustom = child.IsCustom,
                        IsTag = child.IsTag,
                        WordOpenXml = child.WordOpenXml
                    }).ToList() //This is what is stored in FileName, all the child "Content" for each part of a Available Content library (Right)
                }).ToList();


            // Each group is paired with the first tree parent having the same file name, once for
            // every child whose Tag contains :Table, so a group with two such children is paired
            // twice and receives the source rows twice.
            var matchesForTableObjectives = new List<Tuple<LibraryTreeParent, LibraryTreeParent>>();

            foreach (var fileData in newAvailableContentItems)
            {
                foreach (var children in fileData.Children)
                {
                    if (children.Tag.Contains(":Table") == true)
                    {
                        // find the matching library file
                        var tt = treeData.FirstOrDefault(f => f.Filename == fileData.Filename);
                        matchesForTableObjectives.Add(new Tuple<LibraryTreeParent, LibraryTreeParent>(fileData, tt));
                    }
                }
            }

            // inserting missing Objective Endpoint table rows
            foreach (var match in matchesForTableObjectives)
            {
                //[0] is the "Available" file, [1] is the matching Table file
                foreach (var children in match.Item2.Children)
                {
                    // Every child of the source parent whose ParentTag is not Root is appended to
                    // the group as the same object, not a copy.
                    if (children.ParentTag != "Root" || children.ParentTag.Contains(":Table"))
                    {
                        match.Item1.Children.Add(children);
                    }
                }
            }

            //create a new parent tag item for custom tags
            var customTagItems = newAvailableContentItems
                .Where(data => data.Children.Any(c => c.IsCustom)) //get all the things marked as custom.
                .Select(data => new LibraryTreeParent() { Filename = data.Filename, Parent = "Custom Tag", Children = data.Children.Where(c => c.IsCustom).ToList() }); //put those things in Custom Tag

            //insert all the replaced Available Content and the new CustomTag into the overall file list
            treeData.AddRange(customTagItems);
            // customTagItems is a deferred query, evaluated by the AddRange just before this one,
            // so it sees the table rows appended above; Custom Tag parents therefore come before
            // the new Available Content parents in treeData.
            treeData.AddRange(newAvailableContentItems);
        }
        #endregion

        /// <summary>
        /// Validates if document is proper CPT Doc
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <returns></returns>
        public bool IsValidCPTDocument(object PobjDocument)
        {
            // Always throws NotSupportedException, as IsCPTDocument does.
            throw new NotSupportedException();
        }
    }
}
