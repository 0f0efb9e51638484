/*
 * Picks the processor object that handles a library or content-control request by resolving it
 * from the Unity container. The library overload switches on the request's LibraryType, then
 * matches its Tag to a processor type. It falls back to ProcessorTemplate when a supported type
 * has no matching tag. The content-control overload resolves the processor registered as "Default"
 * whatever the tag. Both hand the request to the chosen processor through its EventArgs, so the
 * caller can run it without passing the arguments again.
 */
using System;
using Microsoft.Practices.Unity;

using PriteZo.WELVANIX.Common.Library.Processors.Libraries;

using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;

using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using System.Linq;
using PriteZo.WELVANIX.ILM.Implementation.Processes.Libraries;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using PriteZo.WELVANIX.Common.Library.Processors.ContentControls;

namespace PriteZo.WELVANIX.ILM.Implementation.Processes
{
    #region Class Building

    [UseCase("020-010-010-070-100")]
    public class FactoryProcessor : ClassBase, IFactoryLibrary
    {
        #region IFactoryDocument implementation

        /// <summary>
        ///     The entry point for ILibraryConcrete
        /// </summary>
        /// <param name="e">The e.</param>
        /// <returns>ILibraryConcrete.</returns>
        public ILibraryConcrete GetConcrete(LibraryEventArgs e)
        {
            // Fallback for a supported LibraryType whose Tag matches none of the checks below: for
            // example, WorkflowManifest with Tag "ShowXml" returns a ProcessorTemplate. Each
            // matching check replaces this value, so where two checks could match, the later one
            // wins.
            ILibraryConcrete cci = Container.Resolve<ProcessorTemplate>();

            // Values outside the listed cases reach default and throw NotSupportedException, so a
            // new LibraryType needs its own case here.
            switch ((LibraryType)e.LibraryType)
            {
                case LibraryType.WELVANIXConfiguration:
                    {
                        if (string.Equals(e.Tag, "XmlToWord"))
                            cci = Container.Resolve<ProcessorItXmlToWord>();

                        if (string.Equals(e.Tag, "CptToXml"))
                            cci = Container.Resolve<ProcessorCreateTechEnabledCpt>();
                    }
                    break;

                case LibraryType.ContentTeamLibrary:
                    {
                        // Contains rather than exact equality, so a tag such as
                        // "LibraryToXml:Core" also selects ProcessorLibraryToXml.
                        if (e.Tag.Contains("LibraryToXml"))
                            cci = Container.Resolve<ProcessorLibraryToXml>();
                    }
                    break;

                case LibraryType.WorkflowManifest:
                    {

                        if (string.Equals(e.Tag, "LibraryTableToXml"))
                            cci = Container.Resolve<ProcessorLibraryTables>();
                    }
                    break;

                case LibraryType.CoreLibraries:
                    {
                        if (string.Equals(e.Tag, "CreateCompanyLibrary"))
                            cci = Container.Resolve<ProcessorCreateCompLib>();
                    }
                    break;

                case LibraryType.General:
                    {
                        // These five tags resolve to the same processor type; the tag itself still
                        // reaches it through the EventArgs set below.
                        if (string.Equals(e.Tag, "RunTechEnabledCpt") || string.Equals(e.Tag, "RunContentTeamCpt") || 
                            string.Equals(e.Tag, "OpenTempFolder") || string.Equals(e.Tag, "RunMasterCpt") || string.Equals(e.Tag, "OpenVisualStudioTemplateFolder"))
                        { 
                            cci = Container.Resolve<ProcessorRunDocuments>(); 
                        }
                        if (string.Equals(e.Tag, "InstallTemplate"))
                            cci = Container.Resolve<ProcessorXferTemplate>();
                            
                        if (string.Equals(e.Tag, "ContentControlList"))
                            cci = Container.Resolve<ProcessorContentControlList>();

                        if (string.Equals(e.Tag, "RefreshLibraryList"))
                            cci = Container.Resolve<ProcessorRefreshLibraryList>();

                        if (string.Equals(e.Tag, "FilenameRequest") || string.Equals(e.Tag, "ContentTeamCpt") || string.Equals(e.Tag, "TechEnabledCpt") || string.Equals(e.Tag, "MasterCpt"))
                            cci = Container.Resolve<ProcessorLibraryFileSelect>();

                        if (string.Equals(e.Tag, "SaveContent"))
                            cci = Container.Resolve<ProcessorSavePkg>();

                        if (string.Equals(e.Tag, "ShowXml"))
                            cci = Container.Resolve<ProcessorShowXml>();
                    }
                    break;

                case LibraryType.UserWorkspaces:
                    {
                        if (string.Equals(e.Tag, "CreateUserCpt"))
                            cci = Container.Resolve<ProcessorCreateUserCpt>();
                    }
                    break;

                default:
                    throw new NotSupportedException("The FactoryProcessor does not support provided type! LibraryType=[" + e.LibraryType + "]");
            }

            Logger.Log("FactoryProcessor.GetConcrete: returning ILibraryConcrete concrete class of type {0} for Library=[{1}] tag=[{1}]",
                cci.GetType().FullName, e.Tag);

            // The request is handed to the processor here, so the caller only has to invoke it.
            if (cci != null) cci.EventArgs = e;

            return cci;
        }

        public IContentControlConcrete GetConcrete(ContentControlEventArgs e)
        {
            IContentControlConcrete cci = null;

            // Used only in the log line below: null becomes "NULL", and "Name:Extra" is cut to
            // "Name". It has no effect on which processor is resolved.
            var tag = e.Tag == null ? "NULL" : e.Tag.Contains(":") ? e.Tag.Split(':')[0] : e.Tag;

            // Every content-control tag gets the "Default" registration. The cast requires that
            // registration to be a ProcessorGenericUse, otherwise it throws InvalidCastException.
            // IsAdditionalInputRequired is set to true on every request.
            cci = Container.Resolve<IContentControlConcrete>("Default");
            ((ProcessorGenericUse)cci).IsAdditionalInputRequired = true;

            Logger.Log("FactoryProcessor.GetConcrete: returning IContentControlConcrete concrete class of type {0} for tag {1}",
                cci.GetType().FullName, tag);

            cci.EventArgs = e;

            return cci;
        }
        #endregion
        #region Member Variables

        #endregion

        #region Constructor

        #endregion

        #region Properties        

        #endregion

        #region Command Methods

        #endregion

        #region Call Methods

        #endregion

        #region Helper Methods

        #endregion
    }
    #endregion
}
