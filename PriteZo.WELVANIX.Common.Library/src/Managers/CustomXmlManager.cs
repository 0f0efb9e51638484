/*
 * Keeps a Word document's objectives-and-endpoints table in step with the custom XML part behind
 * its content controls. It also drives control binding, the library tree, synopsis selection and
 * deletion of those controls. Initialize must run first: it loads the Variables for a namespace,
 * caches the document and arguments, and subscribes to checkbox events. The container enter and
 * exit handlers snapshot table data and text into shared fields, with TableDataMaster as the
 * current copy, and raise a warning when the text changed. DeleteAllObjectiveEndpointBindings
 * clears the objective XML nodes and keeps a mapped table, which AddObjective and AddEndpoint
 * match against to rebind existing controls to the recreated nodes. Synopsis inclusion is a
 * comma-joined list of objective.endpoint index keys, shared by the tree builder, the checkbox
 * handler and the table update.
 */
namespace PriteZo.WELVANIX.Common.Library.Managers
{
    using Entities;
    using Events;
    using Extensions;
    using Interfaces;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Word;
    using Microsoft.Practices.Prism.PubSubEvents;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.Utility;
    using Office.Interop.Library.Extensions;
    using Office.WordAddIn.Library.Events;
    using DataContracts.Models;
    using Results;
    using Utils;
    using SharePointConnector.Library;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Global.Common.Library.Events;
    using Global.Common.Library.Interfaces;
    using Global.Common.Library.Extensions;
    using Global.Common.Library.Types;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
    using Variable = Entities.Variable;
    using Variables = Entities.Variables;

    /// <summary>
    /// The custom XML manager. 
    /// </summary>
    /// <seealso cref="ICustomXmlManager" />
    public partial class CustomXmlManager : ICustomXmlManager
    {
        /// <summary>
        /// Namespace of the custom XML part whose variables Initialize loaded.
        /// </summary>
        private string _namespace;
        /// <summary>
        /// Variables deserialized by Initialize; DeleteAllObjectiveEndpointBindings passes its
        /// Variable list to DataControlInfo.
        /// </summary>
        private Variables _variables;
        /// <summary>
        /// Same list as _variables.Variable, cached by Initialize and searched by name or tag when
        /// adding controls and objectives, and when clearing objective XML nodes.
        /// </summary>
        private List<Variable> _variableList;
        /// <summary>
        /// Comma-joined keys of the form objectiveIndex.endpointIndex for endpoints marked for the
        /// synopsis, e.g. "1.1,1.2,2.1"; null until first built, and tested with string Contains
        /// rather than by splitting.
        /// </summary>
        private string _includeInSynopsis;


        /// <summary>
        /// Container text captured on enter; compared with _tableContentOnExit to decide whether
        /// the table changed.
        /// </summary>
        private string _tableContentOnEnter;
        /// <summary>
        /// Container text captured on exit, or seeded from the enter text the first time the master
        /// data is set.
        /// </summary>
        private string _tableContentOnExit;

        /// <summary>
        /// Table data snapshot taken on enter; DeleteAllObjectiveEndpointBindings compares its
        /// structure with TableDataMaster.
        /// </summary>
        private List<ObjectivesEndpoints> _tableDataOnEnter;

        /// <summary>
        /// Table rows with control IDs produced by DeleteAllObjectiveEndpointBindings; AddObjective
        /// and AddEndpoint match against it to rebind existing controls after the XML nodes are
        /// recreated.
        /// </summary>
        private List<ObjectivesEndpoints> _tableDataMapped;
        /// <summary>
        /// Token of the current CheckBoxEvent subscription, kept so a repeated Initialize can
        /// unsubscribe before subscribing again.
        /// </summary>
        private SubscriptionToken _checkBoxToken;              

        /// <summary>
        /// Gets the name the name of the instance for logging purposes
        /// </summary>
        public string Name => this.GetType().Name;

        /// <summary>
        /// Gets or sets the word document.
        /// </summary>
        public Document WordDocument { get; set; }

        /// <summary> Gets or sets the objectives and endpoints data (a.k.a - table data). This is populated
        /// on-exit of the container control (tag=CPT:Objectives) and is the source of truth. </summary>
        public List<ObjectivesEndpoints> TableDataMaster { get; set; }

        /// <summary>
        /// Arguments from the last Initialize call; DeleteAllObjectiveEndpointBindings reads
        /// AffectedContentControls from them.
        /// </summary>
        private CustomXmlEventArgs EventArgs { get; set; }

        /// <summary>
        /// When true, AddObjective and AddEndpoint also create and bind a new content control for
        /// each Text node they add.
        /// </summary>
        public bool IsAddingControl { get; set; }

        /// <summary>
        /// Gets or sets the logger.
        /// </summary>
        /// <remarks>
        /// Registered as a Unity. 
        /// dependency injection is optimally handled by the Unity framework. It takes care of 
        /// managing object lifetime refrences ... so you never have to use 'using' keyword
        /// for those objects that are managed by the Unity framework.This article discusses 
        /// implementing loosely coupled architectures with Unity
        /// https://channel9.msdn.com/Series/P-A/Implementing-Loosely-Coupled-Architectures-with-Unity
        /// </remarks>   
        [Dependency]
        public ILogger Logger { get; set; }

        /// <summary>
        /// Gets or sets the event aggregator.
        /// </summary>
        /// <remarks>
        /// Registered in PriteZo.WELVANIX.Office.WordAddIn.Library 
        /// This keeps things loosely couped
        /// </remarks>   
        [Dependency]
        public IEventAggregator EventAggregator { get; set; }

        /// <summary>
        /// Gets or sets the container.
        /// </summary>
        /// <remarks>
        /// Registered in PriteZo.WELVANIX.Office.WordAddIn.Library 
        /// This keeps things loosley couped
        /// </remarks>   
        [Dependency]
        public IUnityContainer Container { get; set; }

        /// <summary>
        /// This method intisalizes the CustomXmlManager with variables associated
        /// with the namespace passed as a parameter to this method.
        /// </summary>
        /// <param name="sender">Null</param>
        /// <param name="e">Must be of type CustomXmlEventArgs</param>
        /// <returns>the VARIABLE object for the namespace</returns>
        public Variables Initialize(object sender, EventArgs e)
        {
            // The arguments arrive as the base EventArgs, so the cast result is checked by the
            // guard; an argument of the wrong type fails the same way as null.
            var evt = e as CustomXmlEventArgs;
            Guard.ArgumentNotNull(evt, nameof(CustomXmlEventArgs) + " " + nameof(e));
            Guard.ArgumentNotNull(evt.Ns, nameof(evt.Ns) + " (Namespace)");

            Guard.ArgumentNotNull(evt.ActiveDocument, nameof(evt.ActiveDocument));

            // Caches the arguments, namespace and document; the other members rely on these
            // fields, so Initialize has to run before them.
            EventArgs = evt;
            _namespace = evt.Ns;
            WordDocument = evt?.ActiveDocument;

            // Finds the custom XML part for the namespace and deserializes it into Variables; if
            // that yields null, the guard below throws.
            var customXmlParts = WordDocument.GetCustomXmlPart(_namespace);
            var variables = customXmlParts?.Deserialize();
            Guard.ArgumentNotNull(variables, nameof(variables));
            // Drops the previous subscription so repeated Initialize calls leave a single handler
            // on CheckBoxEvent instead of one per call.
            if (_checkBoxToken != null)
            {
                EventAggregator.GetEvent<CheckBoxEvent>().Unsubscribe(_checkBoxToken);
            }
            // The subscribed handler is HandleSynopsisCheckBoxEvent, which reads TableDataMaster,
            // so the master table must be set before a checkbox event arrives.
            _checkBoxToken = EventAggregator.GetEvent<CheckBoxEvent>().Subscribe(HandleSynopsisCheckBoxEvent);
            _variableList = variables.Variable;
            _variables = variables;
            return variables;
        }

        /// <summary>
        /// Builds objective of endpoints xml
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">CustomXmlEventArgs</param>
        /// <returns>xml string</returns>
        public string GetObjectiveEndpointsDataXml(object sender, EventArgs e)
        {
            // create a list of export data
            // each element should contain an objective
            // each element will contain an endpoint list
            var objectivesData = (e as ObjectivesEndpointsEventArgs).TableData;
            // Each objective becomes one ExportData with its title and text, and its endpoints
            // become that entry's RelatedVariable list; an objective with two endpoints serializes
            // as one parent holding two children.
            var exportData = objectivesData.Select(record => new ExportData
            {
                VariableName = record.Title,
                Value = record.Text,
                RelatedVariable = record.Endpoints.Select(endpoint => new ExportData()
                {
                    VariableName = endpoint.Title,
                    Value = endpoint.Text,
                }).ToList()
            }).ToList();

            return Serializer.Serialize(exportData);
        }

        /// <summary>
        /// Method handles on-enter event for the container control. The table data
        /// is captured for reference which is used by onExit handler to compare
        /// the data prior to ON_ENTER with data post ON_EXIT event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnControlEnter(object sender, EventArgs e)
        {
            const string methodName = "OnControlEnter";
            var evt = e as ObjectivesEndpointsEventArgs;
            Guard.ArgumentNotNull(evt, nameof(ObjectivesEndpointsEventArgs));
            // Only checks that the event carries a content control; the control itself is not read
            // further in this handler.
            Guard.ArgumentNotNull(evt.EventArgs.UserControlData as ContentControl, nameof(ContentControl));

            Logger.Log("{0}.{1}: Updating data with synopsis settings", Name, methodName);
            // Applies the current synopsis selection to the incoming table and keeps the result as
            // the enter snapshot, together with the container's text.
            _tableDataOnEnter = UpdateDataWithSynopsisSettings(this, evt);
            _tableContentOnEnter = evt.ContentControlText;
            
            // we're setting this here for the scenario where the content control
            // entry contains variable length data. This is here as a safeguard 
            // in the CPT OnExit to take care of the scenario where the data-control
            // has changed and the ON_EXIT won't fire. 
            if (TableDataMaster == null)
            {
                // Also seeds _tableContentOnExit with the same text, so the enter and exit texts
                // match until a real exit replaces them.
                TableDataMaster = _tableDataOnEnter;
                _tableContentOnExit = _tableContentOnEnter;
            }


        }

        /// <summary>
        /// Method handles onExit event for the container control.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">CustomXmlEventArgs</param>
        public void OnControlExit(object sender, EventArgs e)
        {
            const string methodName = "OnControlExit";
            var evt = e as ObjectivesEndpointsEventArgs;
            Guard.ArgumentNotNull(evt, nameof(ObjectivesEndpointsEventArgs));
            var control = evt.EventArgs.UserControlData as ContentControl;
            Guard.ArgumentNotNull(control, nameof(ContentControl));
            Logger.Log("{0}.{1}: processing [{2}]", Name, methodName, control.Tag);
            // IsControlExit makes UpdateDataWithSynopsisSettings rebuild the default synopsis list
            // from Primary objectives before applying it; the result becomes the new master table.
            evt.IsControlExit = true;
            TableDataMaster = UpdateDataWithSynopsisSettings(this, evt);
            _tableContentOnExit = evt.ContentControlText;            
            
            // A container registration named Warning works as a flag: unless it holds REQUIRED,
            // unchanged text (or no enter snapshot) ends the handler quietly; when it holds
            // REQUIRED, the warning is raised even for unchanged text.
            if (Container.Resolve<string>("Warning") != "REQUIRED")
            {
                if (_tableContentOnEnter == null || _tableContentOnEnter.Matches(_tableContentOnExit))
                {
                    Logger.Log("{0}.{1}: Table contents match - no processing required", Name, "OnExit");
                    return;
                }
            }

            Logger.Log("{0}.{1}: Table contents updated - Processing (KILL AND FILL)", Name, "OnExit");
            // Resets the flag to NOP before publishing, so the next exit goes back to comparing
            // the enter and exit texts.
            Container.RegisterInstance("Warning", "NOP");


            // Publishes a user notification and a progress-bar warning entry; this path does not
            // change the document itself.
            EventAggregator.GetEvent<NotificationEvent>()
                .Publish(new NotificationEventArgs(
                    NotificationType.Warning,
                    "Synopsis section Objectives and Endpoints table is not synchronized with Section 3. Please review and synchronize tables. "));

            EventAggregator.GetEvent<ProgressEvent>().Publish(new ProgressEventArgs()
            {
                EventType = ProgressEventType.Warning,                
                Tag = "Warning",                
                IsVisible=true
            });            
        }        
        /// <summary>
        /// Builds its own arguments with an empty tree list, fills them through OnLibraryDataEnter,
        /// and publishes the result as a TreeEvent instead of adding it to the caller's arguments.
        /// </summary>
        private void OnLibraryDataExit(object sender, CustomXmlEventArgs e)
        {
            const string methodName = "OnLibraryDataExit";
            var evt = new CustomXmlEventArgs
            {
                LibraryTreeData = new List<LibraryTreeParent>()
            };          

            OnLibraryDataEnter(this, evt);
            // IsOnlyObjectiveAndEndpoints marks the published tree as holding only the
            // objectives-and-endpoints groups.
            EventAggregator.GetEvent<TreeEvent>().LogAndPublish(Logger, this, methodName, new TreeEventArgs
            {
                LibraryTreeData = evt.LibraryTreeData,
                IsOnlyObjectiveAndEndpoints = true // hack - this is temporary                
            });
        }

        /// <summary>
        /// Fills e.LibraryTreeData with up to three groups: the table data (objectives with their
        /// endpoints as checkable children), the linked CPT controls and the orphaned controls. It
        /// returns at once when no master table data exists yet.
        /// </summary>
        private void OnLibraryDataEnter(object sender, CustomXmlEventArgs e)
        {
            const string methodName = "OnLibraryDataEnter";

            if (TableDataMaster == null)
            {
                return;
            }
            // local counters per objective type
            var primaryIndex = 1;
            var secondaryIndex = 1;
            var tertiaryIndex = 1;

            // The counters are captured by the lambda and advance each time it runs, so numbering
            // follows TableDataMaster order: titles Primary, Primary, Secondary give Primary
            // Objective #1, Primary Objective #2 and Secondary Objective #1; any other title gets
            // an empty label.
            Func<ObjectivesEndpoints, string> getObjective = obj =>
                obj.Title.Contains("Primary") ? $"Primary Objective #{primaryIndex++}"
                    : obj.Title.Contains("Secondary") ? $"Secondary Objective #{secondaryIndex++}"
                    : obj.Title.Contains("Tertiary") ? $"Tertiary/Exploratory Objective #{tertiaryIndex++}" : "";

            // add the objective data
            var treeParent = new LibraryTreeParent
            {
                Parent = "Objectives and Endpoints",
                Filename = "Table Data",
                Children = TableDataMaster.Select(objective =>
                    new LibraryTreeChild
                    {
                        Title = getObjective(objective),
                        ParentTag = "Root",
                        Tag = $"{objective.Index}.{objective.Title}"
                    }).ToList()
            };

            // store the include in synopsis setting (this is being
            // stored in a user setting session)
            if (_includeInSynopsis == null)
            {
                // The list is built from the endpoint flags only on the first build; after that it
                // changes through HandleSynopsisCheckBoxEvent and UpdateDataWithSynopsisSettings.
                // For example, objective index 2 with endpoint index 3 gives the key 2.3.
                _includeInSynopsis = string.Join(",", 
                    TableDataMaster
                    .SelectMany(o => o.Endpoints, (o, ep) => new {o, ep})
                    .Where(c => c.ep.IsCheckedForSynopsis)
                    .Select(c => $"{c.o.Index}.{c.ep.Index}"));                
            }


            // Each endpoint's ParentTag equals its objective node's Tag, Index.Title, and
            // HandleSynopsisCheckBoxEvent later uses that tag to find the objective; the checkbox
            // state comes from the synopsis key list.
            var endpoints =
                TableDataMaster
                .SelectMany(o => o.Endpoints, (o, ep) => new LibraryTreeChild {
                    ParentTag = $"{o.Index}.{o.Title}",
                    Tag = $"{o.Index}.{ep.Index}",
                    Title = ep.Text,
                    IsCheckBoxVisible = true,
                    IsCheckBoxChecked = _includeInSynopsis.Contains($"{o.Index}.{ep.Index}")
                });
            // Endpoints are appended after all objectives in one flat children list; only
            // ParentTag carries the nesting.
            treeParent.Children.AddRange(endpoints);
            // The table group is added before the linked and orphan groups, so it comes first in
            // the tree data.
            e.LibraryTreeData.Add(treeParent);


            // put in the linked objectives and endpoints
            var linkedVariables = WordDocument.GetContentControls()
                .Where(c => c.Title != null && (c.Title.StartsWith("CPT:Objectives") || c.Title.StartsWith("CPT:Endpoints")))
                .Select(c => new CptControl
                {
                    Id = c.ID,
                    Title = c.Title,
                    Text = c.Range.Text
                });
            // Linked controls are those whose title starts with CPT:Objectives or CPT:Endpoints;
            // the group is added only when at least one exists.
            if (linkedVariables.Any())
            {
                // Labels swap the prefix for [O] or [EP] and append the control text, so
                // CPT:ObjectivesPrimary with text X becomes "[O] Primary: X"; the tag joins title
                // and control ID, giving one tag per control.
                var linkedVarsTreeParent = new LibraryTreeParent
                {
                    Parent = "Objectives and Endpoints",
                    Filename = "Linked Variables",
                    Children = linkedVariables.Select(objective =>
                        new LibraryTreeChild
                        {
                            Title = objective.Title.Replace("CPT:Objectives", "[O] ").Replace("CPT:Endpoints", "[EP] ") + ": " + objective.Text,
                            ParentTag = "Root",
                            Tag = objective.Title + "." + objective.Id
                        }).ToList()
                };
                e.LibraryTreeData.Add(linkedVarsTreeParent);
            }           

            // put in the orphaned objectives
            var orphans = WordDocument.GetContentControls()
                .Where(c => c.Title != null && c.Title.StartsWith("ORPHAN:")) 
                .Select(c => new CptControl
                {
                    Id = c.ID,
                    Title = c.Title,
                    Text = c.Range.Text
                });
            // Controls titled with the ORPHAN: prefix form a third group, labelled the same way;
            // AddContentControlAndSetBinding turns that prefix back into CPT: when it rebinds one
            // of them.
            if (orphans.Any())
            {
                var orphanTreeParent = new LibraryTreeParent
                {
                    Parent = "Objectives and Endpoints",
                    Filename = "Orphaned Variables",
                    Children = orphans.Select(objective =>
                        new LibraryTreeChild
                        {
                            Title = objective.Title.Replace("ORPHAN:Objectives", "[O] ").Replace("ORPHAN:Endpoints", "[EP] ") + ": " + objective.Text,
                            ParentTag = "Root",
                            Tag = objective.Title + "." + objective.Id
                        }).ToList()
                };
                e.LibraryTreeData.Add(orphanTreeParent);
            }
        }

        /// <summary>
        /// Binds a content control to a custom XML node. It uses the control in the arguments, or
        /// inserts a plain-text control for the variable when none is given. XPath, Variable and
        /// ActiveDocument are required.
        /// </summary>
        public void AddContentControlAndSetBinding(object sender, EventArgs e)
        {
            const string methodName = "AddContentControlAndSetBinding";
            Guard.ArgumentNotNull(e as CustomXmlEventArgs, nameof(CustomXmlEventArgs) + " " + nameof(e));
            var evt = e as CustomXmlEventArgs;
            var xPath = (evt as CustomXmlEventArgs)?.XPath;
            Guard.ArgumentNotNull(xPath, nameof(evt.XPath));
            Guard.ArgumentNotNull(evt?.Variable, nameof(evt.Variable));
            Guard.ArgumentNotNull(evt?.ActiveDocument, nameof(evt.ActiveDocument));

            var xPathValue = evt?.XPath;
            var variable = evt?.Variable;
            var wordDoc = evt?.ActiveDocument;
            var control = evt?.ContentControl;
            Logger.Log("{0}.{1} ", Name, methodName);
            // Whether the control is new decides the last step: a new one receives the selection,
            // and an existing one is taken back from orphan state.
            var isNewControl = control == null;
            if (control == null)
            {
                // Inserted controls are plain-text controls whatever the variable is.
                control = AddContentControlByType(wordDoc, variable, WdContentControlType.wdContentControlText);
            }

            // Multi-line input follows the variable's AllowCarriageReturn setting.
            control.MultiLine = variable.AllowCarriageReturn;

            // A binding failure only shows a warning box; the control stays in the document and
            // the method carries on.
            if (!wordDoc.BindControlToXml(control, variable, xPathValue))
            {
                MessageBox.Show("ContentControlBindingFailure",
                    "DialogCaption", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Existing controls are ones being rebound after their XML nodes were recreated, so
            // the ORPHAN: title prefix is replaced, e.g. ORPHAN:EndpointsPrimary becomes
            // CPT:EndpointsPrimary.
            if (isNewControl)
                control.Range.Select();
            else
                control.Title = control.Title.Replace("ORPHAN:", "CPT:");
        }


        /// <summary>
        /// Adds a content control of base type to document. This method is invoked
        /// by handler for word ribbon UI control
        /// </summary>
        /// <param name="ribbonControl">UI ribbon control</param>
        public void AddContentControlOfBaseType(IRibbonControl ribbonControl)
        {
            Logger.Log("{0}.AddContentControlOfBaseType ", Name);

            var doc = WordDocument;
            var variableName = string.Empty;
            var xPath = string.Empty;

            Variable variable = new Variable();
            try
            {
                if (!string.IsNullOrEmpty(ribbonControl.Tag))
                {
                    // The ribbon tag is expected as variableName::xPath; any other number of
                    // non-empty parts leaves both values empty, and nothing is added.
                    var tagParams = ribbonControl.Tag.Split(new[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                    if (tagParams.Count() == 2)
                    {
                        variableName = tagParams[0];
                        xPath = tagParams[1];

                    }
                }
                if (!string.IsNullOrEmpty(xPath))
                {
                    // The text before the first colon is taken as the prefix, and each occurrence
                    // of it is replaced by /ns, so /cpt:Root/cpt:Title becomes /ns:Root/ns:Title.
                    var tagPrefix = xPath.Split(':')[0];
                    if (!string.IsNullOrEmpty(tagPrefix))
                    {
                        xPath = xPath.Replace(tagPrefix, "/ns");
                    }
                }

                if (!string.IsNullOrEmpty(variableName))
                {
                    // Exact name match; when nothing matches, variable becomes null and the add is
                    // skipped rather than using the blank default.
                    variable = _variableList.FirstOrDefault(x => x.VariableName.Equals(variableName));
                }
                if (variable != null && !string.IsNullOrEmpty(xPath))
                {
                    AddContentControl(doc, variable, xPath, null);
                }

            }
            catch (Exception ex)
            {
                // Logs and rethrows so the ribbon caller still sees the failure.
                Logger.Log("{0}.AddContentControlOfBaseType: {1}", Name, ex.Message + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Adds an endpoint to doc
        /// </summary>
        /// <param name="ribbonControl">the selected menu item</param>
        /// <returns>XPath</returns>
        public string AddEndpoint(IRibbonControl ribbonControl)
        {
            const string methodName = "AddEndpoint";

            // The ribbon control may itself be a CustomXmlEventArgs carrying the text and endpoint
            // to add; otherwise an empty one supplies the defaults.
            var context = ribbonControl as CustomXmlEventArgs ?? new CustomXmlEventArgs();
            string xPath;
            try
            {
                // Resolves the variable and its custom XML from the tag. No match returns null,
                // while a match without XML returns an empty string, so callers can tell the two
                // cases apart.
                var variableDetails = _variableList.GetCustomXmlByTag(WordDocument, ribbonControl.Tag);

                if (variableDetails == null) return null;

                var variable = variableDetails.Item1;
                var customXml = variableDetails.Item2;

                if (customXml == null) return string.Empty;

                Logger.Log("{0}.{1} Adding ENDPOINT for tag [{2}]", Name, methodName, ribbonControl.Tag);

                // Reuses the LinkedSection node when present or creates it, then always appends a
                // new repeating section under it, so each call adds one endpoint entry.
                var linkedSectionNode = customXml.GetNodeFor(variable.LinkedSection)
                                        ?? customXml.AddNode(variable.LinkedSection, customXml.NamespaceURI);
                var sectionNode =
                    linkedSectionNode.AddNode(variable.RepeatingSectionName, linkedSectionNode.NamespaceURI);

                // The returned XPath is that of the new section node, not of its Text child.
                xPath = sectionNode.XPath;
                var txtNode = sectionNode.AddNode("Text", sectionNode.NamespaceURI);
                // Without supplied text, the node gets a placeholder naming this class, the linked
                // section and the current time.
                txtNode.Text = context.Text
                                              ?? $" {Name} added {variable.LinkedSection} at {DateTime.Now}";

                // back fill the control with any meta data (eg - control-id, synopsis include)
                if (_tableDataMapped != null)
                {
                    // An endpoint in _tableDataMapped with the same title and text as the one
                    // being added has its existing control, found by ID, bound to the new Text
                    // node.
                    foreach (var objective in _tableDataMapped)
                    {
                        foreach (var endpoint in objective.Endpoints)
                        {
                            if (endpoint.Title == context.Endpoint.Title)
                            {
                                if (endpoint.Text == context.Endpoint.Text)
                                {
                                    // The stored control ID locates the control; if that ID is no
                                    // longer in the document, the rebind is skipped.
                                    var cc = WordDocument.GetContentControls().FirstOrDefault(c => c.ID == endpoint.Id);
                                    if (cc != null)
                                    {
                                        // nothing really changed, only an update of the xpath is required
                                        var updatedXPath = txtNode.XPath.GetUpdatedXPath();
                                        // assign the control-id from the table data (bogus is for CPT controls)
                                        var variable1 = variable;

                                        // The Text node's XPath is updated before binding, and the
                                        // existing control is passed, so it is rebound rather than
                                        // a second control being inserted.
                                        AddContentControl(WordDocument, variable1, updatedXPath, cc);
                                    }
                                }
                                else
                                {
                                    // Builds the ORPHAN: form of the endpoint title, e.g.
                                    // CPT:EndpointsPrimary becomes ORPHAN:EndpointsPrimary, and
                                    // matches document controls against it.
                                    var heading = endpoint.Title.Replace("CPT:", "ORPHAN:");
                                    WordDocument.GetContentControls()
                                        .Where(c => c.ID != null && c.Title.Matches(heading))
                                        .Select(c => new [] {c.ID, c.Title, c.Range.Text})
                                        .Any();
                                }
                            }
                        }
                    }
                }


                // we add a default ContentControl for doc only if > 1 linked controls exist
                if (IsAddingControl)
                {                                        
                    // A fresh control is bound to the new Text node only when IsAddingControl is
                    // set; AddContentControlForRepeatableNode rewrites the XPath prefix to /ns
                    // first.
                    AddContentControlForRepeatableNode(variable.VariableName, txtNode.XPath, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("{0}.AddNodeAndContentControlForSecondLevelLinkedMenu {1}", Name,
                    ex.Message + ex.StackTrace);
                throw;
            }

            return xPath;
        }

        /// <summary>
        /// Adds an objective to document
        /// </summary>
        /// <param name="ribbonControl">the selected menu item</param>
        /// <returns>XPath</returns>
        public string AddObjective(IRibbonControl ribbonControl)
        {
            const string methodName = "AddObjective";

            var context = ribbonControl as CustomXmlEventArgs ?? new CustomXmlEventArgs();
            var xPath = string.Empty;

            try
            {
                // A missing tag, an unknown variable, a variable that does not allow multiple
                // entries or one without an XPath all return an empty string and change nothing.
                if (string.IsNullOrEmpty(ribbonControl?.Tag))
                {
                    return xPath;
                }
                var variable = _variableList.FindBy(ribbonControl.Tag);
                if (variable == null || !variable.AllowMultiple || string.IsNullOrEmpty(variable.XPath))
                {
                    return xPath;
                }
                // The variable's own node in its custom XML part receives the new repeating
                // section; if that node is not found, nothing is added and the empty XPath is
                // returned.
                var customXml = WordDocument.GetCustomXmlNode(variable.CustomXMLPartID, variable.XPath);

                Logger.Log("{0}.{1} Adding OBJECTIVE for tag [{2}] ({3})", Name, methodName, ribbonControl.Tag, xPath);

                if (customXml != null)
                {
                    // Returns the new section node's XPath; its Text child holds the objective
                    // text or a timestamped placeholder.
                    var sectionNode = customXml.AddNode(variable.RepeatingSectionName, customXml.NamespaceURI);
                    xPath = sectionNode.XPath;
                    var txtNode = sectionNode.AddNode("Text", sectionNode.NamespaceURI);
                    txtNode.Text = context.Text
                                   ?? $" {Name} added {variable.RepeatingSectionName} at {DateTime.Now}";

                    // back fill the control with any meta data (eg - control-id, synopsis include)
                    if (_tableDataMapped != null)
                    {
                        foreach (var objective in _tableDataMapped)
                        {
                            // Only mapped rows whose title equals the context tag and whose text
                            // equals the context text are rebound; rows whose control ID is no
                            // longer present are skipped.
                            if (objective.Title != context.Tag || objective.Text != context.Text) continue;
                            var cc = WordDocument.GetContentControls().FirstOrDefault(c => c.ID == objective.Id);
                            if (cc == null) continue; // no control id found
                            // nothing really changed, only an update of the xpath is required
                            var updatedXPath = txtNode.XPath.GetUpdatedXPath();
                            // assign the control-id from the table data (bogus is for CPT controls)
                            var variable1 = variable;
                            // Passing the existing control makes AddContentControlAndSetBinding
                            // rebind it instead of inserting a new one.
                            AddContentControl(WordDocument, variable1, updatedXPath, cc);
                        }
                    }


                    // we add a default ContentControl for doc only if > 1 linked controls exist
                    if (IsAddingControl)
                    {
                        // Same optional default control as in AddEndpoint, bound to the new
                        // objective's Text node.
                        AddContentControlForRepeatableNode(variable.VariableName, txtNode.XPath, null);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log("{0}.{1} {2}{3}", Name, methodName, e.Message, e.StackTrace);
                throw;
            }

            return xPath;
        }

        /// <summary>
        /// Kill and fill operation - deletes objective/endpoint bindings and handles binding to  
        /// objective text areas. After this method completes control is passed to on-enter customxml event
        /// to complete the operation.
        /// </summary>
        /// <returns>ControlXmlResult</returns>
        public ControlXmlResult DeleteAllObjectiveEndpointBindings()
        {
            var controlXmlResult = new ControlXmlResult();
            var methodName = nameof(DeleteAllObjectiveEndpointBindings);
            // mutable state - we need to capture this for on-enter so that the correct value is loaded into 
            // _tableMappedData
            Logger?.Log("{0}.{1}: >> ENTER ", Name, methodName);



            /* SECTION I - Check for tampering */
            var controlInfo = new DataControlInfoResult();
            // Compares the enter snapshot with the master table. Only a structural mismatch
            // gathers control information and may orphan controls; otherwise controlInfo stays a
            // default result.
            if (!_tableDataOnEnter.DataTableStructuresMatch(TableDataMaster))
            {
                Logger?.Log("{0}.{1}: TABLE STRUCTURES DO NOT MATCH ", Name, methodName);

                // With no enter snapshot, the master table stands in for it, so DataControlInfo
                // has a table to map controls against.
                if (_tableDataOnEnter == null)
                {
                    _tableDataOnEnter = TableDataMaster;
                }

                // Maps the document's controls against the enter table, giving the data-bound
                // status and the table rows with control IDs.
                controlInfo = WordDocument.DataControlInfo(_variables.Variable, _tableDataOnEnter);

                // Controls are orphaned only when some are data-bound and at most one content
                // control was affected, according to the arguments saved by Initialize.
                if (controlInfo.IsDataBoundControls && EventArgs.AffectedContentControls.Count <= 1)
                {
                    WordDocument.OrphanControlsWithXml(_variableList);
                }
            }

            // Each variable whose name contains CPT:Objective has all element children of its XML
            // node deleted; these are the repeating sections that AddObjective and AddEndpoint
            // recreate.
            var objectiveVariables = _variableList.Where(x => x.VariableName.Contains("CPT:Objective")).ToList();
            foreach (var variable in objectiveVariables)
            {
                // A missing node, or a node without child elements, leaves that variable
                // untouched.
                var customXmlNode = WordDocument.GetCustomXmlNode(variable.CustomXMLPartID, variable.XPath);
                var childNodes = customXmlNode?.GetNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement);
                if (childNodes != null)
                {
                    foreach (var node in childNodes)
                    {
                        node.Delete();
                    }
                }
            }

            Logger?.Log("{0}.{1}: << EXIT ", Name, methodName);

            // Keeps the mapped rows for AddObjective and AddEndpoint to match against; when the
            // structures matched, they come from the default DataControlInfoResult.
            _tableDataMapped = controlInfo?.DataTable?.ToList();
            // With matching structures, this flag also comes from the default result, since
            // DataControlInfo was not called.
            controlXmlResult.IsDataBoundControls = controlInfo.IsDataBoundControls;
            return controlXmlResult;
        }

        /// <summary>
        /// This method is invoked in the event user selects one or more
        /// content controls to delete when the secondary linked objective
        /// and endpoint text areas exists. User is presents with a dialog
        /// to delete those controls as well as any linked content they may contain
        /// </summary>
        /// <param name="wordDocument">The word document.</param>
        /// <param name="dataContentControls">The data table.</param>
        /// <param name="variables">The variables.</param>
        /// <param name="contentControls">The content controls in the selection.</param>
        public void DeleteControlClearBindings(Document wordDocument,
            DataGridView dataContentControls,
            Variables variables,
            IEnumerable<ContentControl> contentControls)
        {
            var methodName = nameof(DeleteControlClearBindings);
            Logger?.Log("{0}.{1}: >> ENTER ", Name, methodName);

            // addresses empty content control linked to container control (non-CPT)
            // loop through data rows - if content control has no value, look up the control
            // from the list of controls and delete it. Does not address CPT bindings.
            // Also, so not address nested controls e.g. eCFR tree.
            for (int i = 0; i < dataContentControls.RowCount; i++)
            {
                // Each dialog row names a control by ID, and that ID is used to pick the matching
                // control from the selection.
                using (var dataRow = dataContentControls.Rows[i])
                {
                    // this is the main content control 
                    var contentControl = contentControls.FirstOrDefault(ctrl => ctrl != null && ctrl.ID.Equals(dataRow.GetColumnValue<string>(Extensions.Column.ControlId)));

                    // check for nested controls like eCFR tree                     
                    if (contentControl == null || contentControl.IsCptControl())
                    {
                        continue;
                    }

                    // Collects the IDs of the control's child controls plus its own for the
                    // removal step and the log.
                    var controlsToRemove = contentControl.GetChildControls().Select(contentCtrl => contentCtrl.ID).ToList();
                    Logger?.Log("{0}.{1}: SECTION I - Adding [{2}] Id=[{3}] to list of controls to remove", Name, methodName, contentControl.Tag, contentControl.ID);
                    controlsToRemove.Add(contentControl.ID);
                    
                    Logger?.Log("{0}.{1} REMOVING controls with the following IDs : {2}", Name, methodName, string.Join(", ", controlsToRemove));
                    contentControls.ToList().RemoveAll(contentCtrl => controlsToRemove.Any(cntCtrl => cntCtrl.Equals(contentCtrl.ID)));
                    Logger?.Log("{0}.{1}: SECTION II - getting variable for [{2}]", Name, methodName, contentControl.Title);
                    // The variable is found by matching its name to the control's title; only
                    // variables that allow multiple entries are handled further.
                    var variable = variables.Variable.FirstOrDefault(item => item.VariableName.Matches(contentControl.Title));
                    // A Linked column value of Yes marks the row for dependent deletion of the
                    // linked mappings.
                    var dependentDelete = dataRow.GetColumnValue<string>(Extensions.Column.Linked).Equals("Yes");


                    // Variables that do not allow multiple entries are passed over, and their
                    // controls are not deleted here.
                    if (!string.IsNullOrEmpty(variable?.VariableName) && variable.AllowMultiple)
                    {
                        Logger?.Log("{0}.{1}: SECTION III", Name, methodName);
                        // Controls without an XML mapping XPath are left in place, and the next
                        // row is taken.
                        var xPath = contentControl.XMLMapping?.XPath;
                        if (string.IsNullOrEmpty(xPath))
                        {
                            continue;
                        }
                        // The bound XPath is updated before being used to look up the node in the
                        // variable's custom XML part.
                        xPath = xPath.GetUpdatedXPath();
                        var clearContent = dataRow.GetColumnValue<bool>(Extensions.Column.ClearContent);
                        Logger?.Log("{0}.{1}: SECTION IV  << GetCustomNode << PartId=[{2}] xPath=[{3}] ", Name, methodName, variable.CustomXMLPartID, xPath);
                        var xmlNode = wordDocument.GetCustomXmlNode(variable.CustomXMLPartID, xPath);
                        // Dependent deletion first removes the linked mappings for this node
                        // through the Variables; the branch below then deals with the control.
                        if (dependentDelete && (clearContent) && (xmlNode != null))
                        {
                            Logger?.Log("{0}.{1}: SECTION V - invoking RemoveControlCustomXmlMapping with [{2}] [{3}]  ", Name, methodName, variable.VariableName, xmlNode.XPath);
                            variables.RemoveControlCustomXmlMapping(wordDocument, variable, xmlNode);
                        }
                        // Branch order: a bound Text node loses its binding and its control; a
                        // node named like the repeating section is deleted with its control by a
                        // dedicated helper; kept content or a missing node removes only the
                        // control. A node with any other name, with ClearContent set, is left as
                        // is.
                        if ((clearContent) && (xmlNode != null) && (xmlNode.BaseName.Equals("Text")))
                        {
                            Logger?.Log("{0}.{1}: SECTION XIV - DELETE XML BINDING -  PartId=[{2}] xPath=[{3}] ", Name, methodName, variable.CustomXMLPartID, xPath);
                            xmlNode.DeleteXmlBinding();
                            contentControl.DeleteContentControl();
                        }
                        else if (clearContent  &&
                                 (xmlNode != null) && xmlNode.BaseName.Matches(variable.RepeatingSectionName))
                        {
                            Logger?.Log("{0}.{1}: SECTION XV ", Name, methodName);
                            contentControl.DeleteContentControlBoundToRepeatingSectionNode(wordDocument, variable, xmlNode);
                        }
                        else if (!clearContent || (xmlNode == null))
                        {
                            Logger?.Log("{0}.{1}: SECTION XVI ", Name, methodName);
                            contentControl.DeleteContentControl();
                        }
                    }
                }
            }
            Logger?.Log("{0}.{1}: << EXIT ", Name, methodName);
        }

        /// <summary> Deletes selected controls. This is the primary method for deletions. Supports
        /// multi-select operations. </summary>
        /// <param name="showDeleteVariableDialog">
        /// The show Delete Variable Dialog.
        /// </param>
        /// <param name="wordDocument">
        /// The word Document.
        /// </param>
        /// <param name="contentControlsInTheSelection">
        /// The content Controls In The Selection.
        /// </param>
        /// <param name="parentContentControlsInTheSelection">
        /// The parent Content Controls In The Selection.
        /// </param>
        public void DeleteAllContentControlsInTheSelection(
            Func<DataTable, DataGridView> showDeleteVariableDialog,
            Document wordDocument, 
            IEnumerable<ContentControl> contentControlsInTheSelection,
            IEnumerable<ContentControl> parentContentControlsInTheSelection)
        {
            var methodName = nameof(DeleteAllContentControlsInTheSelection);
            Logger?.Log("{0}.{1}: >> ENTER ", Name, methodName);

            // Rows added to this table are the CPT controls that need the user's confirmation;
            // ValidateContentControlsForDeletion fills its columns through AddRow.
            DataTable dataTable =
                new DataTable().AddDefaultColumns();


            // Variables come from the custom XML part with the namespace urn:cpt:variables, not
            // from the namespace given to Initialize.
            var variables = wordDocument.GetVariables("urn:cpt:variables");
            var unmanagedControls = new List<ContentControl>();

            // loop through the complete set of parent controls 
            // within the selection.
            foreach (var control in parentContentControlsInTheSelection)
            {
                Logger?.Log("{0}.{1}: Section I - Invoking AddToDataTableIfLastInstance for control [{2}]", Name, methodName, control.Tag);
                // Each parent control is sorted: CPT controls that are last instances become
                // dialog rows, and all others go to unmanagedControls.
                AddToDataTableIfLastInstance(wordDocument, contentControlsInTheSelection.ToList(), dataTable,
                    variables, unmanagedControls, control);
            }

            // Invoke delete dialog only if CPT controls were part of selection
            if (dataTable.Rows.Count != 0)
            {
                // The dialog returns the rows to act on; a null result means nothing is deleted at
                // all, including the unmanaged controls.
                var dataContentControls = showDeleteVariableDialog(dataTable);
                if (dataContentControls != null)
                {
                    // An empty grid skips the binding cleanup but still deletes the unmanaged
                    // controls below.
                    if (dataContentControls.RowCount != 0)
                    {
                        Logger?.Log("{0}.{1}: SECTION II - Invoking DeleteControlClearBindings", Name, methodName);

                        DeleteControlClearBindings(wordDocument, dataContentControls,
                            variables, contentControlsInTheSelection);
                    }

                    // delete all other eligible document controls in the selection
                    foreach (var control in unmanagedControls)
                    {
                        Logger?.Log("{0}.{1}: SECTION III [{1}]", Name, methodName, control.Tag);
                        control.DeleteContentControl();
                    }
                }
            }
            else
            {
                // Without CPT rows, no dialog is shown and only the unmanaged controls are
                // deleted.
                foreach (var control in unmanagedControls)
                {
                    Logger?.Log("{0}.{1}: SECTION IV [{1}]", Name, methodName, control.Tag);
                    control.DeleteContentControl();
                }
            }

            Logger?.Log("{0}.{1}: << EXIT ", Name, methodName);
        }

        /// <summary>
        /// Dispatches on EventType: OnEnter fills the caller's LibraryTreeData, OnExit publishes a
        /// freshly built tree instead, and any other type returns the list unchanged.
        /// </summary>
        public List<LibraryTreeParent> UpdateLibraryTreeData(object sender, EventArgs e)
        {
            const string methodName = nameof(UpdateLibraryTreeData);

            var context = e as CustomXmlEventArgs;

            switch (context.EventType)
            {
                case CustomXmlEventType.OnEnter:
                    OnLibraryDataEnter(sender, context);
                    break;
                case CustomXmlEventType.OnExit:
                    OnLibraryDataExit(sender, context);
                    break;
            }
            return context.LibraryTreeData;
        }
        /// <summary>
        /// Packs the document, variable, XPath and optional existing control into arguments for
        /// AddContentControlAndSetBinding; a null control means a new one is inserted.
        /// </summary>
        private void AddContentControl(Document wordDocument, Variable variable, string xPath, ContentControl contentControl)
        {
            Logger.Log("{0}.AddContentControl(document, variable, xpath=[{1}]) ", Name, xPath);

            var customXmlEventArgs = new CustomXmlEventArgs
            {
                ContentControl = contentControl,
                ActiveDocument = wordDocument,
                Variable = variable,
                XPath = xPath
            };


            AddContentControlAndSetBinding(this, customXmlEventArgs);

        }

        /// <summary>
        /// Handles the Text node just added by AddObjective or AddEndpoint: rewrites the colon
        /// prefix of the XPath to /ns, finds the variable by exact name and binds a new control.
        /// </summary>
        private void AddContentControlForRepeatableNode(string variableName, string xPath, ContentControl contentControl)
        {
            Logger.Log("{0}.AddContentControlForRepeatableNode ", Name);
            
            var doc = WordDocument;

            // Starts from a blank Variable, so an empty name still binds with it, while a failed
            // name lookup yields null and skips the bind.
            Variable variable = new Variable();
            try
            {
                if (!string.IsNullOrEmpty(xPath))
                {
                    xPath = xPath.GetUpdatedXPath(':', "/ns");
                }

                if (!string.IsNullOrEmpty(variableName))
                {
                    variable = _variableList.FirstOrDefault(x => x.VariableName.Equals(variableName));
                }
                if (variable != null && !string.IsNullOrEmpty(xPath))
                {
                    AddContentControl(doc, variable, xPath, contentControl);
                }

            }
            catch (Exception ex)
            {
                Logger.Log("{0}.AddContentControlForRepeatableNode {1}", Name, ex.Message + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Sorts a selected control and its nested controls into dialog rows or the unmanaged list,
        /// recursing through non-CPT containers.
        /// </summary>
        private void AddToDataTableIfLastInstance(Document wordDocument,
            List<ContentControl> contentControlsInTheSelection, 
            DataTable dataTable,
            Variables variables, 
            List<ContentControl> unmanagedContentControls, 
            ContentControl contentControl)
        {
            Logger?.Log("{0}.AddToDataTableIfLastInstance: >> ENTER", Name);
            // CPT controls are judged by ValidateContentControlsForDeletion and are not descended
            // into.
            if (contentControl.IsCptControl())
            {
                Logger?.Log("{0}.AddToDataTableIfLastInstance: Section I", Name);
                ValidateContentControlsForDeletion(dataTable, wordDocument, contentControlsInTheSelection,
                    variables, unmanagedContentControls, contentControl);
            }
            else
            {
                Logger?.Log("{0}.AddToDataTableIfLastInstance: Section II", Name);
                var nestedContentControls = contentControl.GetChildControls().ToList();
                // Only nested controls whose parent is outside the nested list are visited
                // directly; controls below them are handled by the recursive call.
                foreach (var ctrl in nestedContentControls.Where(item => item.ParentContentControl != null
                                                                        && !item.ID.Equals(item.ParentContentControl.ID) 
                                                                        && !nestedContentControls.Any(nested => nested.ID.Equals(item.ParentContentControl.ID))).ToList())
                {
                    Logger?.Log("{0}.AddToDataTableIfLastInstance: Section III  [{1}]", Name, ctrl.Tag);
                    AddToDataTableIfLastInstance(wordDocument, contentControlsInTheSelection, dataTable,
                        variables, unmanagedContentControls, ctrl);
                }
                Logger?.Log("{0}.AddToDataTableIfLastInstance: Section IV  adding [{1}] to unmanagedContentControls", Name, contentControl.Tag);
                // The container is added after its children, so they come before it in the list
                // and in the later deletion order.
                unmanagedContentControls.Add(contentControl);
            }
            Logger?.Log("{0}.AddToDataTableIfLastInstance: << EXIT", Name);
        }

        /// <summary>
        /// Maps a heading to the CPT objective and endpoint tag names by case-insensitive keyword.
        /// Later checks override earlier ones, so a heading with both primary and secondary yields
        /// the Secondary pair, and a heading with no keyword yields two empty strings.
        /// </summary>
        private CustomXmlTags GetObjectiveParameter(string heading)
        {
            heading = heading.ToLower();
            var objXpath = string.Empty;
            var endpointXPath = string.Empty;

            if (heading.Contains("primary"))
            {
                objXpath = "CPT:ObjectivesPrimary";
                endpointXPath = "CPT:EndpointsPrimary";
            }

            if (heading.Contains("secondary"))
            {
                objXpath = "CPT:ObjectivesSecondary";
                endpointXPath = "CPT:EndpointsSecondary";
            }

            if (heading.Contains("tertiary") || heading.Contains("exploratory"))
            {
                objXpath = "CPT:ObjectivesTertiaryExploratory";
                endpointXPath = "CPT:EndpointsTertiaryExploratory";
            }

            return new CustomXmlTags(objXpath, endpointXPath);
        }

        /// <summary>
        /// Decides whether deleting this control removes the last document control bound to its
        /// XPath, and returns that XPath through the out parameter (empty when no control is
        /// given).
        /// </summary>
        private bool IsLastInstanceOfContentControl(DataTable dataTable, 
            Document wordDocument, 
            List<ContentControl> controlsInTheSelection, 
            ContentControl contentControl, out string xPath)
        {
            var kill = false;
            var xpath = string.Empty;

            if (contentControl != null)
            {
                Logger.Log("{0}.IsLastInstanceOfContentControl: Section I [{1}", Name, contentControl.Title);
                // Reads the control's bound XPath; a control with an empty XPath is never reported
                // as the last instance.
                xpath = contentControl.XMLMapping.XPath;
                if (!string.IsNullOrEmpty(xpath))
                {
                    Logger.Log("{0}.IsLastInstanceOfContentControl: Section II [{1}", Name, contentControl.Title);
                    // Counts all document controls bound to the same XPath, this one included.
                    var matchedControls = wordDocument.ContentControls.FindMatchingXPath(contentControl).ToList();
                    // A single match means only this control is bound there, so it counts as the
                    // last instance.
                    if (matchedControls.Count == 1)// this is the only document instance
                    {
                        kill = true;
                    }
                    else if (controlsInTheSelection.HasMatchingControlCountOf(matchedControls))// the counter 
                    {
                        // With several matches, it counts only when the selection passes the
                        // matching-count check, and only if IsInTable does not already find it in
                        // the table.
                        kill = !contentControl.IsInTable(dataTable);
                    }
                }
            }

            xPath = xpath;
            return kill;
        }

        private void ValidateContentControlsForDeletion(DataTable dataTable,
            Document wordDocument,
            List<ContentControl> selectedContentControls,
            Variables variables,
            List<ContentControl> unmanagedContentControls,
            ContentControl contentControl)
        {

            // Controls whose title maps to a variable allowing multiple entries, and that are the
            // last instance, become dialog rows; every other case goes to the unmanaged list.
            var variable = variables.FindBy(contentControl.Title);
            if (variable != null && variable.AllowMultiple)
            {
                Logger.Log("{0}.ValidateContentControlsForDeletion >> ENTER [{1}]", Name, variable.VariableName);
                var found = IsLastInstanceOfContentControl(dataTable, wordDocument, selectedContentControls, contentControl, out var xPath);
                if (found)
                {
                    // isAffiliated records whether the variable's own name resolves in the
                    // Variables and is stored in the row.
                    var isAffiliated = variables.FindBy(variable.VariableName) != null;
                    if (isAffiliated)
                    {
                        Logger.Log("{0}.ValidateContentControlsForDeletion: Section I  [{1}]", Name, variable.VariableName);
                        var linkedVariables = variables.FindMany(variable.VariableName).ToList();
                        var linkedVariableMessage = string.Empty;
                        // Each linked variable name goes on its own indented line:
                        // "\n".PadRight(8) is a newline followed by seven spaces, so two names
                        // give "Delete " followed by two indented lines.
                        linkedVariables.ForEach(v => { linkedVariableMessage = linkedVariableMessage + "\n".PadRight(8) + v.VariableName; });
                        var msg = "Delete  " + linkedVariableMessage;
                        // Row values in order: variable name, affiliation flag, bound XPath,
                        // message and control ID; DeleteControlClearBindings later reads them back
                        // by column.
                        dataTable.AddRow(variable.VariableName, isAffiliated, xPath, msg, contentControl.ID);
                    }
                    else
                    {
                        Logger.Log("{0}.ValidateContentControlsForDeletion: Section II  [{1}]", Name, variable.VariableName);
                        dataTable.AddRow(variable.VariableName, isAffiliated, xPath, "", contentControl.ID);
                    }
                }
                else
                {
                    Logger.Log("{0}.ValidateContentControlsForDeletion: Section III  [{1}]", Name, variable.VariableName);
                    // Not the last instance: other bound controls remain, so the control is
                    // deleted without a dialog row.
                    unmanagedContentControls.Add(contentControl);
                }
            }
            else
            {
                Logger.Log("{0}.ValidateContentControlsForDeletion: Section IV  [{1}]", Name, variable?.VariableName);
                unmanagedContentControls.Add(contentControl);
            }
            Logger.Log("{0}.ValidateContentControlsForDeletion >> EXIT [{1}]", Name, variable?.VariableName);
        }

        /// <summary>
        /// Handles a tree checkbox event and processes it only when the tag is WordParaData and the
        /// description contains CPT:. The description is an objective's Index.Title tag, the
        /// ParentTag given to endpoints in OnLibraryDataEnter, and the endpoint is then found by
        /// its text.
        /// </summary>
        public void HandleSynopsisCheckBoxEvent(CheckBoxEventArgs e)
        {
            const string methodName = nameof(HandleSynopsisCheckBoxEvent);
            if ((!(e.Tag is Office.WordAddIn.Library.Entities.WordParaData data)) || (!e.EventDescription.Contains("CPT:"))) return;
            // table data contains the include in synopsis checkbox for endpoints
            // in the UI tree control template
            var objective = TableDataMaster.FirstOrDefault(o => $"{o.Index}.{o.Title}" == e.EventDescription);
            var endpoint = objective?.Endpoints.FirstOrDefault(x => x.Text == data.Title);

            // for obective checkbox operations, endpoint will be null
            if (endpoint != null)
            {
                // Copies the checkbox state onto the matching endpoint in the master table.
                endpoint.IsCheckedForSynopsis = data.IsCheckBoxChecked;
            }

            // update the global which keeps track of endpoints to appear in synopsis
            _includeInSynopsis =
                string.Join(",",
                TableDataMaster
                .SelectMany(o => o.Endpoints, (o, ep) => new { o, ep })
                    .Where(c => c.ep.IsCheckedForSynopsis)
                    .Select(c => $"{c.o.Index}.{c.ep.Index}"));

            Logger.Log("{0}.{1}: updated synopsis list => [{2}]", Name, "HandleSynopsisCheckBoxEvent", _includeInSynopsis);

            var objectivesEndpointEventArgs = new ObjectivesEndpointsEventArgs
            {
                TableData = TableDataMaster
            };
            // Reapplies the list to the master table without IsControlExit. If no endpoint is left
            // checked, the list is empty, so the Primary defaults are restored and checked again.
            TableDataMaster = UpdateDataWithSynopsisSettings(this, objectivesEndpointEventArgs);
        }

        /// <summary>
        /// Returns a new list over the same entries, with each endpoint's IsCheckedForSynopsis set
        /// from the key list.
        /// </summary>
        private List<ObjectivesEndpoints> UpdateDataWithSynopsisSettings(object sender, EventArgs e)
        {
            const string methodName = nameof(UpdateDataWithSynopsisSettings);

            var eventArgs = e as ObjectivesEndpointsEventArgs;
            Guard.ArgumentNotNull(eventArgs, nameof(ObjectivesEndpointsEventArgs) + " expected!");
            var tableData = eventArgs.TableData;
            
            Logger.Log("{0}.{1}: updating objective/endpoints list with endpoints to include in synopsis for => [{2}]", Name, methodName, _includeInSynopsis);
            // ToList copies the list, not the entries, so the flag changes below also reach the
            // caller's objects.
            var updatedTableData = tableData.ToList();

            // check for need for default synopsis inclusion
            if (string.IsNullOrEmpty(_includeInSynopsis) || eventArgs.IsControlExit)
            {
                _includeInSynopsis =
                    string.Join(",",
                            updatedTableData
                            .SelectMany(o => o.Endpoints, (o, ep) => new { o, ep })
                            .Where( c => c.o.Title.Contains("Primary"))
                            .Select(c => $"{c.o.Index}.{c.ep.Index}"));
            }

            foreach (var o in updatedTableData)
            {
                foreach (var ep in o.Endpoints)
                {
                    var key = $"{o.Index}.{ep.Index}";
                    // Flags are only ever turned on here: an endpoint stays checked if it already
                    // was, and otherwise follows the list; unchecking happens in
                    // HandleSynopsisCheckBoxEvent.
                    ep.IsCheckedForSynopsis = _includeInSynopsis.Contains(key) || ep.IsCheckedForSynopsis;
                }
            }

            return updatedTableData;
        }
        public void StoreSynopsisList()
        {   
        }
    }
}
