/*
 * Facade over the CPT data layer. Calls go to the injected ICptDataAccessLayer, or to
 * ILibraryListDal or ILibraryDal resolved from the container on each call, and many results are
 * also re-raised as events. Two sources feed FacadeEvent: the data layer's DalEvent, hooked when
 * the DataAccessLayer property is set, and the instructional text facade's event, hooked in
 * InitializeEnvironment. Both pass through OnFacadeEvent, which also registers each ListTags tag
 * list in the container under "TechEnabledCptXml". InitializeEnvironment needs both dependencies
 * injected and unpackages pkg*.zip updates before it initialises the data layer.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Results;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.ILM.Data.Facades
{
    /// <summary>
    /// CPT Data Facade with DAL injection based on AppSetting
    /// </summary>
    public class CptDataFacade
        : ClassBase, ICptDataFacade
    {
        /// <summary>
        /// Written only through the DataAccessLayer setter, so the DalEvent hookup always comes
        /// with a new value.
        /// </summary>
        private ICptDataAccessLayer _dataAccessLayer;

        /// <summary>
        /// Event to notify Client of get database operation
        /// </summary>
        public event EventHandler<FacadeEventArgs> FacadeEvent;

        #region Public Methods

        /// <summary>
        /// Unity fills properties marked [Dependency] when it builds this facade, so these are null
        /// on an instance created with new.
        /// </summary>
        [Dependency]
        public Common.Library.Facades.InstructionalTextFacade InstructionalTextFacade { get; set; }

        /// <summary>
        /// Injects the data access layer (Client DAL is the override)
        /// </summary>
        /// <value>The data access layer.</value>
        [Dependency]
        public ICptDataAccessLayer DataAccessLayer
        {
            get { return _dataAccessLayer; }

            // Each assignment hooks the new layer's DalEvent; handlers on a layer that was set
            // earlier are not removed here.
            set
            {
                _dataAccessLayer = value;
                OnDataAccessLayerSet();
            }
        }

        /// <summary>
        /// Subscribes InstructionalTextEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"><see cref="EventArgs"></see></param>
        public Task InitializeEnvironment(object sender, EventArgs e)
        {
            Logger.Log("{0}.InitializeEnvironment: SUBSCRIPTION => bubbling InstructionalTextEvent to FacadeEvent", Name);
            #region SUBSCRIBE

            // GetInstructionalText returns nothing, so this handler is how the text reaches
            // clients: each reply is wrapped in a FacadeDalResult and raised as an
            // InstructionalText FacadeEvent.
            InstructionalTextFacade.InstructionalTextEvent += (s, args) =>
            {
                var result = new FacadeDalResult(args.Text, args);

                var facadeArgs = new FacadeEventArgs
                {
                    EventType = FacadeEventType.InstructionalText,
                    DalResult = result,
                };

                OnFacadeEvent(facadeArgs);
            };

            #endregion SUBSCRIBE

            Logger.Log("{0}.InitializeEnvironment: Initializing the data access layer and unpackaging updates (if applicable)", Name);

            // Runs synchronously and may throw ArgumentException for an empty LibraryLocation
            // before the data layer is initialised; the returned Task is the data layer's.
            UnpackageUpdates(sender, e);
            return DataAccessLayer.InitializeEnvironment(sender, e);
        }

        public Task ChangeDataLayer(object sender, EventArgs e)
        {
            Logger.Log("{0}.ChangeDataLayer: Changing the data access layer", Name);
            // The layer resolved here is initialised but not assigned to DataAccessLayer, so this
            // call attaches no DalEvent handler.
            return Container.Resolve<ICptDataAccessLayer>().InitializeEnvironment(sender, e);
        }

        /// <summary>
        /// Gets all  library data filenames.
        /// </summary>
        /// <param name="libraryFolder">The folder.</param>
        /// <param name="extension">The extension.</param>
        public List<string> GetAllLibraryDataFilenames(string libraryFolder, string extension)
        {
            Logger.Log("{0}.GetAllLibraryDataFilenames({1}, {2})", Name, libraryFolder, extension);

            // The list data layer is resolved on each call and not kept.
            return Container.Resolve<ILibraryListDal>().GetAllLibraryDataFilenames(libraryFolder, extension);
        }

        public List<string> GetAppConfigLibraryNamesThisRelease(object sender, EventArgs e)
        {
            Logger.Log("{0}.GetAppConfigLibraryNamesThisRelease(sender, e)", Name);

            return Container.Resolve<ILibraryListDal>().GetAppConfigLibraryNamesThisRelease(sender, e);
        }

        public DataContainer GetAvailableLibraryWordDocFilenames(object sender, EventArgs e)
        {
            Logger.Log("{0}.GetAvailableLibraryWordDocFilenames(sender, e)", Name);

            var data = Container.Resolve<ILibraryListDal>().GetAvailableLibraryWordDocFilenames(sender, e);

            bool isCheckboxChange = false;
            bool isCurrentVersionCheckBoxChage = false;
            if (e is ContentControlEventArgs)
            {
                isCheckboxChange = ((ContentControlEventArgs)e).IsCheckboxChange;
            }
            if (e is ContentControlEventArgs)
            {
                isCurrentVersionCheckBoxChage = ((ContentControlEventArgs)e).IsCurrentVersionCheckBoxChage;
            }
            // The reply is new args carrying the caller's EventToken and both checkbox flags, with
            // the XML as PayLoad, which is null when data is null.
            var args = new ContentControlEventArgs
            {
                EventToken = ((ContentControlEventArgs)e).EventToken,
                EventType = BllDalEventType.GetAvailableContentAsync,
                Result = new ContentControlResult
                {
                    FriendlyMessage = Constant.Ms_DAL_processed_successfully,
                    PayLoad = data?.XmlData,
                },
                IsCheckboxChange = isCheckboxChange,
                IsCurrentVersionCheckBoxChage = isCurrentVersionCheckBoxChage
            };

            EventAggregator.GetEvent<ContentControlEvent>()
                .LogAndPublish(Logger, this, Constant.Ms_GetAvailableContentAsync, args);

            // The data goes back to the caller as well as being published to ContentControlEvent
            // subscribers.
            return data;
        }

        /// <summary>
        /// Requests the instructional text for a content control tag.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <exception cref="System.ArgumentException">{e.ContentControlTag} to be set!</exception>
        /// <remarks>Retrieve instructional text from the Data LayerB</remarks>
        public void GetInstructionalText(object sender, EventArgs e)
        {
            var args = e as InstructionalTextEventArgs;

            // One check covers both a wrong args type and a missing tag, since ?. yields null for
            // either. With Name "N" the nested formats give "N.GetInstructionalText: Was expecting
            // InstructionalTextEventArgs.ContentControlTag to be set!".
            if (args?.ContentControlTag == null)
            {
                throw new ArgumentException(string.Format("{0}.ContentControlTag to be set!",
                    string.Format("{0}.GetInstructionalText: Was expecting InstructionalTextEventArgs", Name)));
            }

            Logger.Log("{0}.GetInstructionalText: Requesting Instructional text for {1}", Name,
                args.ContentControlTag);

            // The text arrives later through InstructionalTextEvent and reaches FacadeEvent only
            // once InitializeEnvironment has subscribed.
            InstructionalTextFacade.GetInstructionalText(args.ContentControlTag);
        }

        /// <summary>
        /// Get all document template XML
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns><see cref="DataContainer"/></returns>
        public DataContainer GetLibraryContentAsXml(object sender, EventArgs e)
        {
            Logger.Log("{0}.GetContentControlData(sender, e)", Name);

            // Passes this and null instead of the caller's sender and e, so the library data layer
            // gets no event data.
            return Container.Resolve<ILibraryDal>().GetLibraryContentAsXml(this, null);
        }

        /// <summary>
        /// Returns tags for a tech enabled CPT xml
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns><see cref="FacadeDalResult"></see></returns>
        public FacadeDalResult GetTechEnabledCptTags(object sender, EventArgs e)
        {
            Logger.Log("{0}.GetTechEnabledCptTags: getting list of tags for tech-enabled CPT", Name);

            var result = DataAccessLayer.GetTechEnabledCptTags(sender, e);
            // A null result raises no event and goes back to the caller as null.
            if (result == null) { return null; }

            var eventArgs = new FacadeEventArgs
            {
                EventType = FacadeEventType.ListTags,
                DalResult = new FacadeDalResult(result.Data)
            };
            // ListTags events also store the tag list in the container, in OnFacadeEvent.
            OnFacadeEvent(eventArgs);

            return result;
        }

        /// <summary>
        /// Returns headers for a tech enabled CPT xml
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns><see cref="FacadeDalResult"></see></returns>
        public FacadeDalResult GetTemplateHeaders(object sender, EventArgs e)
        {
            Logger.Log("{0}.GetTemplateHeaders: getting list of headers for tech-enabled CPT", Name);

            var result = DataAccessLayer.GetTemplateHeaders(sender, e);
            if (result == null) { return null; }

            var eventArgs = new FacadeEventArgs
            {
                EventType = FacadeEventType.ListHeaders,
                DalResult = new FacadeDalResult(result.Data)
            };
            OnFacadeEvent(eventArgs);

            return result;
        }

        /// <summary>
        /// Unpackages zip or update packages
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UnpackageUpdates(object sender, EventArgs e)
        {
            // check if library folder exists
            var libraryFolder = AppSettings.GetSetting("LibraryLocation");
            // Checked before logging or calling the data layer, so InitializeEnvironment stops
            // here with this exception.
            if (string.IsNullOrEmpty(libraryFolder)) { throw new ArgumentException("AppSettings [LibraryLocation] should not be empty!"); }

            Logger.Log(Constant.Ms_UnpackageUpdates, Name);

            var args = new ZipEventArgs
            {
                FileFilter = Constant.Ms_pkg__zip,
                Folder = libraryFolder
            };

            var result = DataAccessLayer.UnpackageUpdates(this, args);
            // A failed unpack is only logged, and initialisation goes on afterwards.
            if (!result.IsSuccessful)
            {
                Logger.Log(Constant.Ms_InitializeEnvironment_UnpackageUpdates, Name, result.DeveloperMessage);
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Handles the FacadeEvent event.
        /// </summary>
        /// <param name="e">The <see cref="FacadeEventArgs"/> instance containing the event data.</param>
        protected virtual void OnFacadeEvent(FacadeEventArgs e)
        {
            Logger.Log(Constant.Ms_OnFacadeEvent, Name, e.EventType);

            // Only ListTags events store their list; a named RegisterInstance replaces any earlier
            // one, so later resolves get the newest list.
            if (e.EventType == FacadeEventType.ListTags)
            {
                List<string> xTagList = new List<string>();
                xTagList = e.DalResult.GetData<List<string>>();
                Container.RegisterInstance("TechEnabledCptXml", xTagList);
            }

            // The container registration comes before subscribers run, so a FacadeEvent handler
            // can already resolve the list.
            FacadeEvent?.Invoke(this, e);
        }

        private void OnDataAccessLayerSet()
        {
            // Data layer events pass through OnFacadeEvent, so ListTags events from DalEvent are
            // stored in the container too.
            DataAccessLayer.DalEvent += (sender, args) => OnFacadeEvent(args);
        }

        #endregion Private Methods
    }
}
