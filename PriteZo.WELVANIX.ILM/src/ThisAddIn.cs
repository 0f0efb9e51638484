/*
 * Runs a Word add-in's life cycle. The first step builds the IoC container, checks that the
 * installed Word is a supported version and serves the ribbon; the second hooks Startup and
 * Shutdown; the third, at startup, resolves the implementation object, wires Word's document
 * events and handles the document that is already active. The container, event aggregator and
 * implementation object are shared by every handler, so `CreateRibbonExtensibilityObject` must
 * have built `_container` before `ThisAddIn_Startup` or any event handler runs. The public flags
 * record panel, sync and offline state for the ribbon and implementation to read. Failures are
 * mostly logged through log4net or swallowed rather than rethrown, so Word keeps running.
 */
using log4net;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Common.Library.Connectors;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Events;
using PriteZo.WELVANIX.Common.Library.Extensions;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.ILM.Implementation;
using PriteZo.WELVANIX.ILM.Implementation.EventHandlers;
using PriteZo.WELVANIX.ILM.Properties;
using PriteZo.WELVANIX.ILM.Ribbon;
using PriteZo.WELVANIX.Data.SharePoint.Entities;
using PriteZo.WELVANIX.Office.Interop.Library.Events;
using PriteZo.WELVANIX.Office.Interop.Library.Helpers;
using PriteZo.WELVANIX.Office.Interop.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.SharePointConnector;
using PriteZo.WELVANIX.SharePointConnector.Interfaces;
using PriteZo.WELVANIX.SharePointConnector.Library;
using WFW = System.Windows.Forms;

namespace PriteZo.WELVANIX.ILM
{
    /// <summary>
    /// This Class is flow control for CPT.ICM.LibraryMgmt.
    /// Operations:
    ///     1. Load and Configure IocContainer for Application
    ///     2. Register events for the Application
    ///     3. Load and Register Global Settings
    ///     4. Dispose or Remove the resources on ThisAddInShutDown.
    /// </summary>
    [UseCase("010-010-010")]
    public sealed partial class ThisAddIn : IWordAddIn
    {
        #region Member Variables
        /// <summary>
        /// Assigned only by LoadAndConfigureIocContainer, which creates a fresh container on each
        /// call; every Resolve and Register in the event handlers goes through this instance.
        /// </summary>
        private IUnityContainer _container;
        /// <summary>
        /// Resolved from the container; it writes the setting-change entries and the
        /// automation-service entries.
        /// </summary>
        private ILogger _logger;
        /// <summary>
        /// Resolved from the container. The handlers use it to publish Log4NetEvent entries, and
        /// the setting subscriptions are attached to it.
        /// </summary>
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Stays null until ThisAddIn_Startup resolves it. Shutdown guards it with `?.`, but the
        /// document handlers dereference it directly, so they must only be wired after it is
        /// assigned.
        /// </summary>
        private ThisAddInImplementation _thisAddInImplementation;
        /// <summary>Set when start-up fails: no ribbon is served and Startup/Shutdown are not wired.</summary>
        private bool _isException;
        /// <summary>
        /// Created in the constructor and passed into every Log4NetEventArgs built here, so all
        /// entries carry this class as their logger.
        /// </summary>
        private ILog _log4NetLog;
        private object missing;

        /// <summary>The ribbon served to Word (IWordAddIn).</summary>
        public object RibbonMenu { get; set; }

        /// <summary>The ribbon Word handed to Ribbon_Load, used to re-query controls.</summary>
        public IRibbonUI LobjRibbonUI { get; set; }

        /// <summary>
        /// Created in the constructor; it is a separate object from the Configurations instance
        /// that Application_DocumentOpen registers in the container.
        /// </summary>
        public Configurations MobjConfiguration { get; set; }
        #endregion

        #region Store data in VstoDocumentProperties cache       
        /// <summary>
        /// If already synchronize with Sharepoint or not.
        /// </summary>
        public bool IsAlreadySync { get; set; }
        /// <summary>
        /// If Working off line with Sharepoint or not.
        /// </summary>
        public bool MbIsWorkingOffLine { get; set; }
        /// <summary>
        /// If Auto Update with Sharepoint or not.
        /// </summary>
        public bool MbIsAutoUpdate { get; set; }
        /// <summary>
        /// Get or set the active document path.
        /// </summary>
        public string MsDocumentPath { get; set; }
        /// <summary>
        /// Get Or set the Document Name which needs to be closed before invoking DocumentBeforeClose event.
        /// </summary>
        public string MsDocumentNameBeforeClose { get; set; }

        /// <summary>
        /// When true, the next DocumentChange runs the before-close handler with cancel set to true
        /// and then resets this flag to false.
        /// </summary>
        public bool MbIsDocumentClose { get; set; }
        /// <summary>
        /// Set true when a valid, writable, visible document is handled and false otherwise; the
        /// DocumentOpen path also invalidates the ribbon button so Word re-reads it.
        /// </summary>
        public bool MbIsCPTPanelEnable { get; set; }
        public bool MbIsTechTipEnabled { get; set; }
        #endregion

        /// <summary>
        /// Returns the runtime type name, which for this sealed class is "ThisAddIn".
        /// </summary>
        public string Name => GetType().Name;
        #region Overridden methods
        /// <summary>
        /// Overridden methods to register myRibbonUI to the IRibbonMenu and return to CLR for rendering.
        /// </summary>
        /// <returns></returns>
        protected override IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            // Any exception sets `_isException` and returns null, so Word gets no custom ribbon;
            // InternalStartup also skips wiring Startup and Shutdown if the flag is already set
            // when it runs.
            try
            {
                //If Exception occurs in ThisAddIn_Startup then '_isException = true', 
                //so not allowing to cretae customised Ribbon User Interface.
                if (_isException)
                    return null;

                // The container is built here and is needed by both the ribbon resolution below
                // and the later Startup handler.
                LoadAndConfigureIocContainer();

                // The ribbon is resolved only when the version check passes. Otherwise RibbonMenu
                // keeps its prior value, which is null unless it was set earlier.
                if (IsAddInSupportToOffice())
                {
                    // IRibbonMenu is registered as a singleton in LoadAndConfigureIocContainer, so
                    // this is the same ribbon that later Resolve calls get from this container.
                    RibbonMenu = _container.Resolve<IRibbonMenu>();
                    // The same WordDocuments object is assigned to both the static Utility
                    // property and the ribbon, so the two see one document collection.
                    Utility.WordDocuments = ((IRibbonMenu)RibbonMenu).WordDocuments = _container.Resolve<IWordDocumentManager>().WordDocuments;
                }
                else
                {
                    // Only a warning is shown. The method then returns the unchanged RibbonMenu,
                    // normally null, so no custom ribbon is loaded.
                    WFW.MessageBox.Show(@"Microsoft Office 2013 or later is required to install the WELVANIX Intelligent Library Management add-in.",
                                        @"CPT.ICM.LibraryMgmt",
                                        WFW.MessageBoxButtons.OK,
                                        WFW.MessageBoxIcon.Warning);
                }

                // Casting null gives null. A resolved ribbon that does not implement
                // IRibbonExtensibility throws InvalidCastException, which the catch below logs.
                return (IRibbonExtensibility)RibbonMenu;
            }
            catch (Exception exception)
            {
                //Handles exception raised in specified method (Log) and Reset the _isException
                var args = new Log4NetEventArgs();
                // The method name and exception are packed into the args so HandleLog4NetEvent can
                // log them with a visible error.
                args.SetLog4NetEventArgs(_log4NetLog, "ThisAddIn.CreateRibbonExtensibilityObject", exception.Message, exception);
                HandleLog4NetEvent(args);
                // Setting the flag here makes any later call of this method return null at once.
                _isException = true;

                return null;
            }
        }
        /// <summary>
        /// Reads the Word version from winword.exe's file version found through App Paths, falls
        /// back to asking a COM-created Word instance, and then compares major numbers. The error
        /// messages from both probes are collected into a local only.
        /// </summary>
        private bool IsAddInSupportToOffice()
        {
            bool isVerifiedSuccessfully = false;
            string detectedVersion = string.Empty;
            string errorMessage = string.Empty;
            // Only the major parts of these bounds are used, so the accepted range is major 15
            // through 16 inclusive; for example "16.0.17000.1" passes even though its build is
            // above the max.
            string minVersion = "15.0.4481.1510";
            string maxVersion = "16.0.12026.20320";
            try
            {
                //Check the version by using the path
                detectedVersion = RegistryCheck(out errorMessage);
                // Empty when no App Paths key is found, the file does not exist, or the registry
                // probe threw.
                if (string.IsNullOrEmpty(detectedVersion))
                {
                    detectedVersion = DetermineOfficeVersion(out errorMessage);
                }
            }
            catch
            {
                //Check the version by using the Types library
                detectedVersion = DetermineOfficeVersion(out errorMessage);
            }
            finally
            {
                // Runs in finally, so the version is checked whichever probe produced the string,
                // including an empty one, which yields false.
                isVerifiedSuccessfully = IsValidVersion(detectedVersion, minVersion, maxVersion);
            }

            return isVerifiedSuccessfully;
        }
        private bool IsValidVersion(string PsDetectedVersion, string PsExpectedMinVersion, string PsExpectedMaxVersion)
        {
            bool isSuccess = false;
            try
            {
                if ((!string.IsNullOrEmpty(PsDetectedVersion))
                    && (!string.IsNullOrEmpty(PsExpectedMinVersion)) &&
                            (!string.IsNullOrEmpty(PsExpectedMaxVersion)))
                {
                    // Only the first space-separated token is parsed, e.g. "16.0.5000.1000 extra"
                    // gives "16.0.5000.1000". The COM Version value "16.0" parses to major 16,
                    // while a single number such as "16" makes the Version constructor throw.
                    var detectedVersion = new Version(PsDetectedVersion.Split(' ')[0]);
                    var minVersion = new Version(PsExpectedMinVersion);
                    var maxVersion = new Version(PsExpectedMaxVersion);

                    // Example: detected "15.0.4420.1017" has major 15, which is between 15 and 16,
                    // so it succeeds despite being below the min build.
                    if (detectedVersion.Major >= minVersion.Major && detectedVersion.Major <= maxVersion.Major)
                    {
                        isSuccess = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // A parse failure shows a warning and leaves isSuccess false, so the add-in is
                // treated as unsupported.
                System.Windows.MessageBox.Show(ex.Message, "CPT.ICM.LibraryMgmt", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            return isSuccess;
        }
        /// <summary>
        /// Looks up winword.exe's path under App Paths, first for the current user and then for the
        /// machine, and returns its file version or an empty string.
        /// </summary>
        private string RegistryCheck(out string PsErrorMessage)
        {
            string detectedVersion = string.Empty;
            PsErrorMessage = string.Empty;
            try
            {
                // The key's default value holds the full path to winword.exe.
                var sKey = Microsoft.Win32.Registry.CurrentUser;
                var path = string.Empty;
                sKey = sKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe", false);
                if (sKey != null)
                {
                    // GetValue returns the supplied "" when the default value is missing, so
                    // ToString is never called on null here.
                    path = sKey.GetValue(string.Empty, "").ToString();
                }
                else
                {
                    // LocalMachine is consulted only when the CurrentUser key does not exist; an
                    // existing CurrentUser key with an empty value does not fall through.
                    sKey = Microsoft.Win32.Registry.LocalMachine;

                    if (string.IsNullOrEmpty(path))
                    {
                        sKey = sKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe", false);
                        if (sKey != null)
                        {
                            path = sKey.GetValue(string.Empty, "").ToString();
                        }
                    }
                }

                // Gives an empty string when the path is empty or the file is absent.
                detectedVersion = GetOfficeVersion(path);
            }
            catch (Exception ex)
            {
                // Exceptions are folded into the out message and the empty version is returned.
                PsErrorMessage += ex.Message;
            }

            return detectedVersion;
        }
        /// <summary>
        /// Fallback probe that creates a Word automation object by ProgID and reads its Version
        /// property through late-bound reflection.
        /// </summary>
        private string DetermineOfficeVersion(out string PsErrorMessage)
        {
            string detectedVersion = string.Empty;
            PsErrorMessage = string.Empty;
            try
            {
                object wordapp;
                // Type.GetTypeFromProgID returns null when the ProgID is not registered;
                // CreateInstance then throws, and the catch returns an empty version.
                wordapp = Activator.CreateInstance(Type.GetTypeFromProgID("Word.Application"));
                // The flags let InvokeMember resolve Version as a property on the COM object. Word
                // reports a short form such as "16.0", which IsValidVersion can parse.
                detectedVersion = wordapp.GetType().InvokeMember("Version", System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.InvokeMethod, null, wordapp, null).ToString();
                wordapp = null;
            }
            catch (Exception ex)
            {
                PsErrorMessage += ex.Message;
            }

            return detectedVersion;
        }
        private string GetOfficeVersion(string PsPath)
        {
            string fileVersion = string.Empty;
            if (System.IO.File.Exists(PsPath))
            {
                // FileVersion can be null for a file without version info; IsValidVersion's
                // null-or-empty check treats that as unsupported.
                fileVersion = FileVersionInfo.GetVersionInfo(PsPath).FileVersion;
            }

            return fileVersion;
        }


        /// <summary>
        /// Checks if document is protected or open in readonly or not valid block to proceed.  Return NULL if document is not valid to proceed.
        /// </summary>
        /// <param name="PbShowMessage">Parameter to turn on and turn off alert notification</param>
        /// <returns>Return 'NULL' if document is not valid, else return current Microsoft word document.</returns>
        internal static Document IsProtectedOrReadOnlyDocument(bool PbShowMessage = true)
        {
            // Uses the add-in's Word application through Globals, so it is only valid after
            // Initialize has set Globals.ThisAddIn.
            Document activeDocument = null;
            bool isValidDocument = true;

            try
            {
                //first chck if document is not protected or not readonly.
                activeDocument = Globals.ThisAddIn.Application.ActiveDocument;
                // With no active document this throws and the outer catch runs, which shows the
                // alert even when PbShowMessage is false.
                var protectedType = activeDocument.ProtectionType;
                // Protection and ReadOnly are evaluated first. Only when both pass does the code
                // reach CoAuthoring and Final, and if those throw, the document stays valid.
                try //try needed in place of this if(isDirt) 
                {
                    //check for word 2016 using the final. when final is true no one edit the content but tag is present for so many purposes
                    if (protectedType != WdProtectionType.wdNoProtection
                        || activeDocument.ReadOnly
                        || (activeDocument.CoAuthoring.Locks.Count == 0 && activeDocument.Final))
                    {
                        // A document marked final with no co-authoring locks counts as invalid, as
                        // do protected and read-only documents.
                        isValidDocument = false;
                    }
                }
                catch
                {
                    //do nothing. if(isDirty is not available). due to this check this word 2016
                }

                // Returning null is the signal callers use to stop; the message is optional here
                // but always shown in the catch path.
                if (!isValidDocument)
                {
                    if (PbShowMessage)
                    {
                        WFW.MessageBox.Show(Properties.Resources.ICMAddin_AlertMessage_ProtectedDocument, "WELVANIX Intelligent Library Management",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    activeDocument = null;
                }
            }
            catch (Exception)
            {
                WFW.MessageBox.Show(Properties.Resources.ICMAddin_AlertMessage_ProtectedDocument, "WELVANIX Intelligent Library Management",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                activeDocument = null;
            }

            return activeDocument;
        }

        #endregion

        #region Overridden events.
        /// <summary>
        /// Register events for this Office Word AddIn.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">system event args</param>
        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            // Any failure sets `_isException`, which blocks a later ribbon creation.
            try
            {
                // Must be assigned before WireUpEvents, because the Word event handlers call this
                // object without a null check.
                _thisAddInImplementation = _container.Resolve<ThisAddInImplementation>();
                _thisAddInImplementation.Startup(sender, e);
                // Resolved and run after the implementation's Startup, so the data facade sets up
                // its environment in that order.
                _container.Resolve<ICptDataFacade>().InitializeEnvironment(sender, e);

                //Wire up All events
                WireUpEvents(sender, e);
                // Runs the open handler for the document already active when the add-in starts, so
                // it gets the same processing as one opened later.
                LoadActiveDocument(sender, e);
            }
            catch (Exception exception)
            {
                var args = new Log4NetEventArgs();
                args.SetLog4NetEventArgs(_log4NetLog, "ThisAddIn.ThisAddIn_Startup", exception.Message, exception);
                HandleLog4NetEvent(args);
                // Setting the flag here makes later CreateRibbonExtensibilityObject calls return
                // null.
                _isException = true;
            }
        }
        /// <summary>
        /// Dispose or Remove the resources.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">system event args</param>
        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            try
            {
                // The null-conditional covers a Startup that failed before the implementation was
                // resolved.
                _thisAddInImplementation?.ThisAddInShutdown(sender, e);
            }
            catch (Exception exception)
            {
                // Log4NetEventArgs is resolved from the container here, unlike the start-up paths,
                // and is published on the aggregator instead of being logged directly.
                var args = _container.Resolve<Log4NetEventArgs>();
                args.SetLog4NetEventArgs(_log4NetLog, "ThisAddIn_Shutdown", exception.Message, exception);
                _eventAggregator.GetEvent<PriteZo.WELVANIX.Global.Common.Library.Events.Log4NetEvent>().Publish(args);
            }
        }


        /// <summary>
        /// While performing save operation event will trigger this method.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="saveAsUi"></param>
        /// <param name="cancel"></param>
        private void Application_DocumentBeforeSave(Document doc, ref bool saveAsUi, ref bool cancel)
        {
            try
            {
                // Bundles the Interop document, its VSTO host object and the pane collection so
                // the implementation works on one set of references.
                ThisAddInEventArgs args = new ThisAddInEventArgs
                {
                    ThisAddIn = this,
                    WordDocumentInstance = doc,
                    VstoDocumentInstance = Globals.Factory.GetVstoObject(doc),
                    CustomTaskPanesInstance = CustomTaskPanes
                };

                // The save flags are not passed on, so this handler never changes saveAsUi or
                // cancel.
                _thisAddInImplementation.DocumentBeforeSave(doc, args);
            }
            catch (Exception exception)
            {
                var args = _container.Resolve<Log4NetEventArgs>();
                args.SetLog4NetEventArgs(_log4NetLog, "Application_DocumentBeforeSave", exception.Message, exception);
                _eventAggregator.GetEvent<PriteZo.WELVANIX.Global.Common.Library.Events.Log4NetEvent>().Publish(args);
            }
        }
        /// <summary>
        /// When the active document changes this event will be triggered.
        /// </summary>
        private void Application_DocumentChange()
        {
            // Every exception in this handler is swallowed, so a failure only skips the rest of
            // the processing.
            try
            {
                // If Word has no active window this throws, and the empty catch ends the handler
                // quietly.
                Document doc = Globals.ThisAddIn.Application.ActiveWindow.Document;
                if (MbIsDocumentClose)
                {
                    // The before-close handler is run on a null document with cancel set to true,
                    // then the pending-close flag is cleared.
                    var cancel = true;
                    _thisAddInImplementation.DocumentBeforeCloseEventHandler(null, ref cancel);
                    MbIsDocumentClose = false;
                }
                // Invalid documents only clear the panel flag; no ribbon invalidation happens on
                // this path.
                if (Utility.IsValidDocument(doc))
                {
                    if (!doc.ReadOnly && doc.Application.Visible)
                    {
                        MbIsCPTPanelEnable = true;
                        var appSettings = _container.Resolve<IAppSettings>();
                        // Looks up the named COM add-in through this Word application; a null
                        // result skips all property and pane work.
                        var cptObj = new IcmRemoteAddInConnector().GetAddinInterfaceObject(doc.Application, "PriteZo.WELVANIX.ICM");

                        if (cptObj != null)
                        {
                            // Takes the major part of the remote version, e.g. "5.2.1" gives 5,
                            // which is below 6, so the document is closed without saving. A
                            // non-numeric version throws and is swallowed.
                            if (Convert.ToInt32(cptObj.Version.Split('.')[0]) < 6)
                            {
                                WFW.MessageBox.Show(Properties.Resources.Remote_AddIn_Compatibility, "WELVANIX Intelligent Library Management",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                doc.Close(WdSaveOptions.wdDoNotSaveChanges);
                            }

                            //Read the document property name and value 
                            var docPropertyName = cptObj.DocPropertyName;

                            // Only a custom document property whose name exactly matches the
                            // remote add-in's name counts.
                            if (IsDocumentTypeExist(docPropertyName, doc))
                            {
                                string docPropertyValue = cptObj.DocumentTypeValue(doc, docPropertyName);

                                if (!string.IsNullOrEmpty(docPropertyValue) && !string.IsNullOrWhiteSpace(docPropertyValue))  //As nothing validation 
                                {
                                    // Only the value is stored on this path;
                                    // Application_DocumentOpen also stores the property name.
                                    appSettings.DocPropertyValue = docPropertyValue;
                                    // The named bool registration is later resolvable as
                                    // "IsInstructionTextPresent".
                                    _container.RegisterInstance(typeof(bool), "IsInstructionTextPresent", true);
                                }
                            }

                            // Panes are created only when the collection is completely empty, not
                            // per window.
                            if (CustomTaskPanes.Count == 0)
                            {
                                //Register Task Pane
                                var args = new ThisAddInEventArgs
                                {
                                    ThisAddIn = this,
                                    WordDocumentInstance = doc,
                                    VstoDocumentInstance = Globals.Factory.GetVstoObject(doc),
                                    CustomTaskPanesInstance = CustomTaskPanes
                                };
                                // Runs the same open handler as the DocumentOpen event, with args
                                // built from the current document.
                                _thisAddInImplementation.DocumentOpenEventHandler(this, args);
                            }
                        }
                    }
                }
                else
                {
                    MbIsCPTPanelEnable = false;
                }
            }
            catch (Exception)
            {
                //Do nothing. Swallowing the exception                
            }
        }
        /// <summary>
        /// Registers a delegate method that executes when a document is opened.
        /// </summary>
        /// <param name="PobjWordDocument"></param>
        private void Application_DocumentOpen(Document PobjWordDocument)
        {
            try
            {
                // A document with no content controls is treated like an invalid one: the panel
                // flag is cleared and the ribbon button refreshed.
                if (!Utility.IsValidDocument(PobjWordDocument) || PobjWordDocument.ContentControls.Count == 0)
                {
                    MbIsCPTPanelEnable = false;
                    if (LobjRibbonUI != null)
                    {
                        // InvalidateControl makes Word call the ribbon's callbacks for that
                        // control id again, so its enabled state follows the flag.
                        LobjRibbonUI.InvalidateControl("btnCptPanel");
                    }
                    return;
                }

                // Read-only documents and hidden Word instances skip all processing and leave the
                // flag unchanged.
                if (!PobjWordDocument.ReadOnly && PobjWordDocument.Application.Visible)
                {
                    MbIsCPTPanelEnable = true;
                    Globals.ThisAddIn.CustomTaskPanes.Where(LobjTaskPane => (LobjTaskPane.Control is ucTechTipControl) && (LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow)).FirstOrDefault();

                    if (LobjRibbonUI != null) //To refresh the technical tip
                    {
                        // Makes Word re-query the tip button's callbacks for the newly opened
                        // document.
                        LobjRibbonUI.InvalidateControl("btnTechTip");
                    }

                    //Validation for plugin is installed at client side

                    var appSettings = _container.Resolve<IAppSettings>();

                    //Ensure to remove any duplicate directories & move any old libraries
                    Utility.MoveOldLibraries(_container);

                    //ensure all required directories create to keep taskpanes behave normal
                    SPUtility.CreateSubDirectories(appSettings.GetSetting("SPLibraryLocation"));

                    // The remote add-in's version and document property drive the instruction-text
                    // setup below.
                    var cptObj = new IcmRemoteAddInConnector().GetAddinInterfaceObject(PobjWordDocument.Application, "PriteZo.WELVANIX.ICM");

                    if (cptObj != null)
                    {
                        // The same major-version gate as DocumentChange applies; e.g. "5.9" gives
                        // 5, which closes the document without saving.
                        if (Convert.ToInt32(cptObj.Version.Split('.')[0]) < 6)
                        {
                            WFW.MessageBox.Show(Properties.Resources.Remote_AddIn_Compatibility, "WELVANIX Intelligent Library Management",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            PobjWordDocument.Close(WdSaveOptions.wdDoNotSaveChanges);
                        }
                        //Read the document property name and value 
                        var docPropertyName = cptObj.DocPropertyName;
                        // Both a missing property and an empty or blank value lead to the same
                        // warning naming the property.
                        if (IsDocumentTypeExist(docPropertyName, PobjWordDocument))
                        {
                            string docPropertyValue = cptObj.DocumentTypeValue(PobjWordDocument, docPropertyName);

                            if (!string.IsNullOrEmpty(docPropertyValue) && !string.IsNullOrWhiteSpace(docPropertyValue))  //As nothing validation 
                            {
                                // Name and value are stored together so later readers see a
                                // matching pair.
                                appSettings.DocPropertyName = docPropertyName;
                                appSettings.DocPropertyValue = docPropertyValue;
                                // Marks that instruction text is available for this document.
                                _container.RegisterInstance(typeof(bool), "IsInstructionTextPresent", true);
                            }
                            else
                            {
                                WFW.MessageBox.Show(string.Format("The Add-In will not display instructions as we are unable to identify the {0} or it is empty", docPropertyName),
                                    "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            WFW.MessageBox.Show(string.Format("The Add-In will not display instructions as we are unable to identify the {0} or it is empty", docPropertyName),
                                "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // Without the remote add-in the stored value is cleared, and the warning
                        // uses whatever property name was stored before.
                        appSettings.DocPropertyValue = string.Empty;
                        WFW.MessageBox.Show(string.Format("The Add-In will not display instructions as we are unable to identify the {0} or it is empty", appSettings.DocPropertyName),
                                                  "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    //Remove the existing Notification Pane
                    try
                    {
                        // Removes the panes of the listed control types that belong to this
                        // document's window before new ones are registered.
                        Microsoft.Office.Tools.CustomTaskPane customTaskPane = null;
                        // ToList takes a snapshot, so removing from CustomTaskPanes in the loop
                        // does not disturb the enumeration.
                        var customTaskPaneLst = Globals.ThisAddIn.CustomTaskPanes.Where(LobjTaskPane => (LobjTaskPane.Control is WfWpfMainUserControl || LobjTaskPane.Control is CptStatusControl || LobjTaskPane.Control is WfWpfInstructionalTextControl || LobjTaskPane.Control is ucTechTipControl) && (LobjTaskPane.Window == PobjWordDocument.ActiveWindow)).ToList();
                        // Iterates from the last snapshot entry down to the first.
                        for (int output = customTaskPaneLst.Count(); output > 0; output--)
                        {
                            try
                            {
                                customTaskPane = customTaskPaneLst[output - 1];
                                if (customTaskPane != null)
                                {
                                    CustomTaskPanes.Remove(customTaskPane);
                                }
                            }
                            catch (Exception)
                            {
                                CustomTaskPanes.Remove(customTaskPane);
                            }
                        }

                        // Records which Word application opened the document so other components
                        // can resolve it from the container.
                        var currentWordInstanceDetails = new ActiveWordInstance
                        {
                            MobjActiveDocumentApplication = PobjWordDocument.Application
                        };

                        // Each open replaces the ActiveWordInstance registration with the latest
                        // document's application.
                        _container.RegisterInstance(typeof(ActiveWordInstance), currentWordInstanceDetails);

                        // Re-registered on every open, with a singleton lifetime.
                        _container.RegisterType<ISharePointAccess, SharePointAccess>(Lifetime.Singleton);

                        //This should be called only once to Ensure 'ITDocument Pane' is displayed at right hand side
                        _container.RegisterInstance("ITDocPosition", Settings.Default.ITDockPostion, new ContainerControlledLifetimeManager());
                    }
                    catch (Exception)
                    {
                        //Do nothing. Swallowing the exception
                    }

                    //Clear the undo operation.
                    PobjWordDocument.UndoClear();

                    //Register Task Pane
                    var args = new ThisAddInEventArgs
                    {
                        ThisAddIn = this,
                        WordDocumentInstance = PobjWordDocument,
                        VstoDocumentInstance = Globals.Factory.GetVstoObject(PobjWordDocument),
                        CustomTaskPanesInstance = CustomTaskPanes
                    };

                    // The first open registers this new object; later opens reuse the registered
                    // one, so all opens share one Configurations instance.
                    var configuration = new Configurations();
                    //If Key is not registered, do the registration
                    if (!_container.IsRegistered(typeof(Configurations)))
                    {
                        _container.RegisterInstance(configuration);
                    }
                    else  //If key is already registered, use the registered configuration
                    {
                        configuration = _container.Resolve<Configurations>();
                    }

                    // The default source type from settings is applied on every open.
                    configuration.SourceType = Settings.Default.LMA_DEFAULT_SOURCE;

                    // The task-pane lookup below runs after this call, so it can find a pane the
                    // handler added for this window.
                    _thisAddInImplementation.DocumentOpenEventHandler(this, args);
                    var objWordDocumentManager = _container.Resolve<IWordDocumentManager>();
                    if (!Settings.Default.IsSharePoint)
                    {
                        configuration.IsSharePoint = false;
                        // Both the main container and the document manager's child container are
                        // updated, so resolves from either use the same data source.
                        FolderDal.UpdateEnvironment(_container);
                        FolderDal.UpdateEnvironment(objWordDocumentManager.ChildContainer);
                    }
                    else if (Settings.Default.IsSharePoint)
                    {
                        configuration.IsSharePoint = true;
                        // Defaults to offline; only a forced sync below can clear it, through the
                        // out value.
                        MbIsWorkingOffLine = true;
                        SharePointDal.UpdateEnvironment(_container);
                        SharePointDal.UpdateEnvironment(objWordDocumentManager.ChildContainer);

                        // The last sync time is parsed and compared with UTC now; a malformed
                        // string throws and the outer catch logs it.
                        DateTime lastSyncTime = DateTime.Parse(SPUtility.GetLastSynchronizationTime());
                        var timeSpan = DateTime.Now.ToUniversalTime() - lastSyncTime;

                        // Example: last sync 10:00, now 13:30 UTC, gives 3.5 hours; with an
                        // interval setting of "3" that is at least 3, so a sync is forced.
                        var hoursSpan = timeSpan.TotalHours;
                        var bIsWorkOffLine = false;

                        var syncHours = Convert.ToDouble(_container.Resolve<IAppSettings>().GetSetting("AUTO_UPDATE_TIME_INTERVAL"));

                        if (hoursSpan >= syncHours)
                        {
                            MbIsAutoUpdate = true;
                            // The forced sync returns the client context and reports through
                            // bIsWorkOffLine whether it fell back to offline.
                            configuration.SPClientContext = Utility.ForceToSync(_container, out bIsWorkOffLine);
                            MbIsWorkingOffLine = bIsWorkOffLine;
                        }
                    }

                    // Finds the main pane for this document's window so its status display can be
                    // updated.
                    var lobjTaskPane = Globals.ThisAddIn.CustomTaskPanes.Where(LobjTaskPane => (LobjTaskPane.Control is WfWpfMainUserControl) && (LobjTaskPane.Window == PobjWordDocument.ActiveWindow)).FirstOrDefault();
                    if (lobjTaskPane != null)
                    {
                        WfWpfMainUserControl wfWpfMainUserControl = (lobjTaskPane.Control as WfWpfMainUserControl);
                        if (wfWpfMainUserControl != null)
                        {
                            // Passes the offline flag as it stands after any forced sync.
                            Utility.UpdateSPStatus(_container, MbIsWorkingOffLine, wfWpfMainUserControl);
                        }
                    }

                    //Request and Prompt to WELVANIX_ILM admin to replace the existing the built-in library with new library.
                    if (!Settings.Default.IsSharePoint && appSettings.GetValue<bool>("Prompt_to_Update_BuiltIn_Libraries"))
                    {
                        var lobjUserControl = lobjTaskPane.Control as WfWpfMainUserControl;
                        var lobjHandlerButton = _container.Resolve<HandlerButton>();
                        // The main pane control is registered as IUserControl before the reset
                        // prompt runs.
                        _container.RegisterInstance<IUserControl>(lobjUserControl);
                        lobjHandlerButton.PromptToResetBuitInLibraries(Properties.Resources.Update_BuiltInLibraries_Window_Title);
                    }
                }
            }
            catch (Exception exception)
            {
                // Log4NetEventArgs comes from the container and is published as a Log4NetEvent, so
                // it needs both the container and the aggregator to exist.
                var args = _container.Resolve<Log4NetEventArgs>();
                args.SetLog4NetEventArgs(_log4NetLog, "Application_DocumentOpen", exception.Message, exception);
                _eventAggregator.GetEvent<PriteZo.WELVANIX.Global.Common.Library.Events.Log4NetEvent>().Publish(args);
            }
        }

        /// <summary>
        /// Initializes the document.
        /// </summary>
        /// <param name="PobjActiveDocument">The active document.</param>
        public void InitializeDocument(Document PobjActiveDocument)
        {
            try
            {
                var applicationHelper = _container.Resolve<ApplicationHelper>();
                // When the helper reports a Protected View case, the document is not initialized.
                if (applicationHelper.SetProtectedViewFlag(Application))
                {
                    return;
                }

                // Remove the status task panes that no longer belong to a window
                try
                {
                    // Status panes whose Window is null are removed; the snapshot and backward
                    // loop keep removal from disturbing the iteration.
                    var customTaskPaneLst = CustomTaskPanes.Where(obj => obj.Control is CptStatusControl).ToList();
                    for (int output = customTaskPaneLst.Count; output > 0; output--)
                    {
                        var customTaskPane = customTaskPaneLst[output - 1];
                        if (customTaskPane.Window == null)
                        {
                            CustomTaskPanes.Remove(customTaskPane);
                        }
                    }
                }
                catch (Exception)
                {
                    //Do nothing. Swallowing the exception
                }
                var args = new ThisAddInEventArgs
                {
                    ThisAddIn = this,
                    WordDocumentInstance = PobjActiveDocument,
                    VstoDocumentInstance = Globals.Factory.GetVstoObject(PobjActiveDocument),
                    CustomTaskPanesInstance = CustomTaskPanes
                };
                // Uses the same open handler as DocumentOpen, without the version, sync and
                // pane-removal steps done there.
                _thisAddInImplementation.DocumentOpenEventHandler(this, args);
            }
            catch (Exception exception)
            {
                var args = _container.Resolve<Log4NetEventArgs>();
                // Failures here are logged under the DocumentOpen name.
                args.SetLog4NetEventArgs(_log4NetLog, "Application_DocumentOpen", exception.Message, exception);
                _eventAggregator.GetEvent<PriteZo.WELVANIX.Global.Common.Library.Events.Log4NetEvent>().Publish(args);
            }
        }
        private void ProtectedViewWindowOpen(ProtectedViewWindow window)
        {
            // Protected View documents go through the full open handler, with its read-only and
            // visibility checks.
            Application_DocumentOpen(window.Document);
        }
        #endregion        

        #region Supporting/Helper Methods

        /// <summary>
        /// Logging method is used for Logging Log4NetEventArgs with MessageBox. 
        /// Can provide the Message text on 'Subject' & LogMessage on 'Body'.
        /// </summary>
        /// <param name="args">Log4NetEventArgs is input parameters</param>
        private void HandleLog4NetEvent(Log4NetEventArgs args)
        {
            // Marks the entry as shown to the user and tags it with the module name before log4net
            // writes it.
            args.IsErrorShown = true;
            args.ModuleName = "CPT.ICM.LibraryMgmt";
            Log4Net.Log(this, args);
        }

        /// <summary>
        /// IocContainer is gobal instance for the whole CPT.ICM.LibraryMgmt. So this should be Loaded and Configured is important action, which needs to be takencare.
        /// </summary>
        private void LoadAndConfigureIocContainer()
        {
            // Each call creates a new container, so registrations from an earlier container do not
            // carry over.
            _container = IocContainer.Current.GetNewContainer();
            // LoadConfiguration applies the Unity configuration section, so the type mappings
            // resolved below come from the app config.
            _container.LoadConfiguration();

            var appSettings = _container.Resolve<IAppSettings>();
            appSettings.Initialize();
            // Optionally replaces the IWordDocument mapping from configuration with the WPF
            // implementation.
            if (appSettings.GetValue<bool>("UseWpfPanel"))
            {
                _container.RegisterType<IWordDocument, WordDocumentWpfImplementation>();
            }

            //Load Logger
            _logger = _container.Resolve<ILogger>();

            // Hour and minute are not padded, and seconds are right-aligned to width 2; e.g.
            // 09:05:07 gives "LibraryMgmt|9:5: 7| ".
            _logger.LoggerPrefix = () => $"LibraryMgmt|{DateTime.Now.Hour}:{DateTime.Now.Minute}:{DateTime.Now.Second,2}| ";

            //Load ApplicationHelper
            var applicationHelper = _container.Resolve<ApplicationHelper>();
            // Registering the resolved instance as a singleton makes every later resolve return
            // this same helper.
            _container.RegisterInstance(typeof(ApplicationHelper), applicationHelper, Lifetime.Singleton);

            //Load Main Ribbon
            _container.RegisterType<IRibbonMenu, CptScmRibbon>(Lifetime.Singleton);
            // Registers the pane collection so container-built objects can receive it.
            _container.RegisterInstance(CustomTaskPanes);

            // Every component resolved from this container publishes and subscribes through this
            // aggregator.
            _eventAggregator = _container.Resolve<IEventAggregator>(); //multi-cast delegate

            // The SettingEvent acts as a get/set channel: a null Value is filled from
            // Settings.Default, and a non-null Value is written back and saved. Both subscribers
            // receive every event and filter by name.
            _eventAggregator.GetEvent<PriteZo.WELVANIX.Global.Common.Library.Events.SettingEvent>().Subscribe(args =>
            {
                if (args.Setting == "EditButtonVisibilityKey")
                {
                    if (args.Value == null)
                    {
                        args.Value = Settings.Default.EditButtonVisibilityKey; //return the property from application context
                    }
                    else
                    {
                        Settings.Default.EditButtonVisibilityKey = args.Value.ToString(); //Update the value to application context
                        Settings.Default.Save();
                    }
                }
                // Runs for every SettingEvent, so each publish writes one log line per subscriber.
                _logger.Log($"ThisAddIn.LoadAndConfigureIocContainer: Setting:[{args.Setting}]  Value:[{args.Value}] ");
            });

            _eventAggregator.GetEvent<PriteZo.WELVANIX.Global.Common.Library.Events.SettingEvent>().Subscribe(args =>
            {
                if (args.Setting == "Prompt_to_Update_BuiltIn_Libraries")
                {
                    if (args.Value == null)
                    {
                        args.Value = Settings.Default.Prompt_to_Update_BuiltIn_Libraries; //return the property from application context
                    }
                    else
                    {
                        bool value;
                        // A failed parse leaves value false, so a string such as "yes" stores
                        // false.
                        bool.TryParse(args.Value.ToString(), out value);

                        Settings.Default.Prompt_to_Update_BuiltIn_Libraries = value;
                        Settings.Default.Save();
                    }
                }
                _logger.Log($"ThisAddIn.LoadAndConfigureIocContainer: Setting:[{args.Setting}]  Value:[{args.Value}] ");
            });
        }


        /// <summary>
        /// Perform communication with Remote Addin
        /// </summary>
        /// <returns></returns>
        protected override object RequestComAddInAutomationService()
        {
            // Builds and returns the object exposed to other COM add-ins through this add-in's
            // automation service; it uses `_logger`, `_eventAggregator` and `_container`.
            try
            {
                _logger.Log("ThisAddIn.RequestComAddInAutomationService: AutomationServiceEvent raised -> ACCESSED");

                //Publish the AutomationServiceEventArgs to get the CPT add in status on client machine
                _eventAggregator.GetEvent<PriteZo.WELVANIX.Common.Library.Events.AutomationServiceEvent>()
                    .Publish(new PriteZo.WELVANIX.Common.Library.Events.AutomationServiceEventArgs());

                //Set the log file path
                var logFilePath = LoggerExtension.ConfigureLogging(
                                    "WELVANIX Intelligent Library Management",
                                    @"\WELVANIX\Logs\LibraryMgmt\Library.log");

                //Register the value
                _container.RegisterInstance(
                            "\\WELVANIX\\Logs\\LibraryMgmt\\Library.log",
                            logFilePath,
                            new ContainerControlledLifetimeManager());

                // Resolved from the container, then handed the container and registered, so later
                // resolves get this same connector.
                var connector = _container.Resolve<IcmRemoteAddInConnector>();

                connector.Container = _container;

                _container.RegisterInstance(connector);

                // Name, Version and LogFolderPath are logged so the exposed values can be checked
                // in the log.
                _logger.Log("ThisAddIn.RequestComAddInAutomationService Name=[{0}]", connector.Name);
                _logger.Log("ThisAddIn.RequestComAddInAutomationService Version=[{0}]", connector.Version);
                _logger.Log("ThisAddIn.RequestComAddInAutomationService LogFolderPath=[{0}]", connector.LogFolderPath);

                return connector;
            }
            catch (Exception exception)
            {
                //Show an error message box and return default connector object
                WFW.MessageBox.Show(exception.Message + exception.StackTrace,
                                "ERROR: RequestComAddInAutomationService",
                                WFW.MessageBoxButtons.OK,
                                WFW.MessageBoxIcon.Error);

                // The fallback connector gets the container but is not registered in it.
                var connector = new IcmRemoteAddInConnector();

                connector.Container = _container;

                return connector;
            }
        }


        /// <summary>
        /// Loads the active document.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">system event args</param>
        private void LoadActiveDocument(object sender, EventArgs e)
        {
            // With no active document nothing happens; otherwise the document goes through the
            // full open handler.
            var document = _container.Resolve<ApplicationHelper>().GetActiveDocument(Application);
            if (document != null)
            {
                Application_DocumentOpen(document);
            }
        }

        /// <summary>
        /// Hooks the Word application events this add-in handles.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">system event args</param>
        private void WireUpEvents(object sender, EventArgs e)
        {
            // Each handler calls `_thisAddInImplementation` or the container, so wiring is done
            // only after both exist.
            Application.DocumentOpen += Application_DocumentOpen;
            Application.DocumentBeforeSave += Application_DocumentBeforeSave;
            Application.DocumentChange += Application_DocumentChange;
            Application.ProtectedViewWindowOpen += ProtectedViewWindowOpen;
        }

        /// <summary>
        /// Register internal Startup and Shutdown events
        /// </summary>
        private void InternalStartup()
        {
            // Called from FinishInitialization before OnStartup, so a failure flagged earlier
            // leaves Startup and Shutdown unwired.
            if (_isException)
                return;

            Startup += new EventHandler(ThisAddIn_Startup);
            Shutdown += new EventHandler(ThisAddIn_Shutdown);
        }
        /// <summary>
        /// Validates the document contains document type property.
        /// </summary>
        /// <param name="PsProertyName"></param>
        /// <param name="PobjActiveDocument"></param>
        /// <returns>false if unable to identify the site property name</returns>
        private bool IsDocumentTypeExist(string PsProertyName, Document PobjActiveDocument)
        {
            // Scans every custom property and compares names exactly and case-sensitively; the
            // loop continues after a match and the result stays true.
            var result = false;
            DocumentProperties documentProperties = PobjActiveDocument.CustomDocumentProperties;

            if (!string.IsNullOrEmpty(PsProertyName) && documentProperties != null)
            {
                foreach (DocumentProperty objProperty in documentProperties)
                {
                    if (objProperty.Name == PsProertyName)
                    { result = true; }
                }
            }
            return result;
        }

        #endregion
    }
}
