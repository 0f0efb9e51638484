/*
 * Reads, saves and copies the company user-instructions XML, choosing between the SharePoint and
 * embedded folder settings by Configurations.IsSharePoint. SaveCompanyText and ReadCompanyText
 * mark the DataEventArgs as Save or Read and let SetCompanyPara attach file details and call the
 * resolved ICrudl provider. They then publish the same args on the aggregator's DataEvent while a
 * temporary subscription relays them or captures them. TransferFile copies a given file into the
 * instructions folder and raises DataEvent as ExtendedTransfer. Save and read failures are
 * published as exceptions and are not thrown.
 */
using Microsoft.Practices.Unity;
using System;
using System.IO;
using PriteZo.WELVANIX.Common.Library.Facades;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Results;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.SharePointConnector.Library;

namespace PriteZo.WELVANIX.ILM.Data.Facades
{
    public class CompanyDataFacadeFolder
        : ClassBase, ICompanyDataFacade
    {
        public event EventHandler<DataEventArgs> DataEvent;

        public IUnityContainer _Container { get; set; }
        /// <summary>
        /// Both folder settings are read from AppSettings on each access and may be null, hence the
        /// "" fallbacks where they are used.
        /// </summary>
        public string EmbeddedUserInstructions =>  AppSettings.GetSetting("EmbeddedUserInstructions");
        public string SPUserInstructions => AppSettings.GetSetting("SPUserInstructions");

        /// <summary>
        /// Reassigned by Container.Resolve in TransferFile and SetCompanyPara before each use, so
        /// this first instance only stands until the first call.
        /// </summary>
        Configurations LobjConfigurations = new Configurations();
        public const string CompanySpecific = Constant.Ms_UserInstructions;
        public DataEventArgs CompanyArgs;

        /// <summary>
        /// Casts to DataEventArgs, so any other EventArgs throws InvalidCastException; in the save
        /// and read paths the callers' catch blocks take it.
        /// </summary>
        public Action<EventArgs, DataEventType> SetType = (EventArgs e, DataEventType t) => ((DataEventArgs)e).EventType = t;
        public void SaveCompanyText(object sender, EventArgs e)
        {
            Logger.Log($"{Name}.SaveCompanyText: saving company text information");
            try
            {
                SetType(e, DataEventType.Save);

                // Runs before Publish, so the ICrudl read or update has already happened when
                // subscribers see the args.
                SetCompanyPara(sender, e);

                #region SUBSCRIBE

                // This subscription relays the save publication and is removed once Publish
                // returns, so repeated saves do not add further relays.
                var subscription = EventAggregator.GetEvent<DataEvent>().Subscribe((dea) =>
                {
                    // Relays to this class's own DataEvent with the caller's sender and not this.
                    OnDataEvent(sender, dea);
                });

                #endregion SUBSCRIBE

                // Prism subscriptions made with the default thread option run on the publishing
                // thread, so the relay above has run by the time Publish returns.
                EventAggregator.GetEvent<DataEvent>().Publish((DataEventArgs)e);
                EventAggregator.GetEvent<DataEvent>().Unsubscribe(subscription);
            }
            catch (Exception exc)
            {
                var args = new ExceptionEventArgs(exc);
                PublishException(this, args);
            }
        }

        public string ReadCompanyText(object sender, EventArgs e)
        {
            Logger.Log($"{Name}.ReadCompanyText: reading company text information");

            #region INIT

            // Stays null when nothing reaches the handler below or when an exception is caught.
            string retValue = null;

            #endregion INIT

            try
            {
                SetType(e, DataEventType.Read);

                SetCompanyPara(sender, e);

                #region SUBSCRIBE

                var subscription = EventAggregator.GetEvent<DataEvent>().Subscribe((dea) =>
                {
                    // Captures the string payload of the published args; it runs inside Publish
                    // below, so retValue is set before the method returns.
                    retValue = dea.GetData<string>();
                });

                #endregion SUBSCRIBE

                EventAggregator.GetEvent<DataEvent>().Publish((DataEventArgs)e);
                // Removing the handler once the read is captured keeps repeated reads from adding
                // handlers to the shared event.
                EventAggregator.GetEvent<DataEvent>().Unsubscribe(subscription);
            }
            catch (Exception exc)
            {
                var args = new ExceptionEventArgs(exc);
                PublishException(this, args);
            }
            return retValue;
        }

        /// <summary>
        /// e must be a FileEventArgs; this method has no catch, so a null cast result or an I/O
        /// error reaches the caller.
        /// </summary>
        public void TransferFile(object sender, EventArgs e)
        {
            LobjConfigurations = Container.Resolve<Configurations>();

            var thisEvent = e as FileEventArgs;
            
            var userInstructionDir = LobjConfigurations.IsSharePoint ? (SPUserInstructions ?? Constant.Ms_EmptyString) : (EmbeddedUserInstructions ?? Constant.Ms_EmptyString);
            var UserInstructions = userInstructionDir;
            // Joined without a separator, so the folder setting needs its trailing slash; "C:\UI\"
            // with Name "Site1" gives "C:\UI\Site1.xml".
            var docFileName = UserInstructions + thisEvent.Name + ".xml";
            if (!Directory.Exists(UserInstructions))
            {
                Directory.CreateDirectory(UserInstructions);
            }
            // File.Delete does nothing when the file is absent, and File.Copy without overwrite
            // would throw if the target existed, so deleting first lets the copy replace an older
            // file.
            File.Delete(docFileName);
            File.Copy(thisEvent.FullPath, docFileName);
            // Raised with fresh args and this as sender, so handlers get no file details from it.
            OnDataEvent(this, new DataEventArgs(this) { EventType = DataEventType.ExtendedTransfer });
        }

        private void SetCompanyPara(object sender, EventArgs e)
        {
            LobjConfigurations = Container.Resolve<Configurations>();
            var thisEvent = e as DataEventArgs;

            // FileEventArgs that the caller supplied are kept. Otherwise defaults are built from
            // the current string payload; FullPath is the folder, DocPropertyValue and
            // ".UserInstructions.xml", e.g. "C:\UI\" and "X" give "C:\UI\X.UserInstructions.xml".
            if (!(thisEvent.EventData is FileEventArgs))
            {
                thisEvent.EventData = new FileEventArgs
                {
                    Data = thisEvent.GetData<string>(),
                    Name = CompanySpecific,
                    Path = LobjConfigurations.IsSharePoint ? (SPUserInstructions ?? Constant.Ms_EmptyString) : (EmbeddedUserInstructions ?? Constant.Ms_EmptyString),
                    FullPath = LobjConfigurations.IsSharePoint ? SPUserInstructions + AppSettings.DocPropertyValue + ".UserInstructions.xml" : EmbeddedUserInstructions + AppSettings.DocPropertyValue + ".UserInstructions.xml",
                };
            }

            var iCrudl = Container.Resolve<ICrudl>();

            // The file args go as the sender: the provider takes the file's details from there.
            if (thisEvent.Data == null)
            {
                // A null Data means a read, even when the event type is Save.
                iCrudl.Read(thisEvent.EventData, e);
            }
            else if (thisEvent.EventType == DataEventType.Save)
            {
                // Update runs only when Data is set and the type is Save; a Read event that
                // carries data makes no provider call.
                iCrudl.Update(thisEvent.EventData, e);
            }
        }

        #region Event Handling

        /// <summary>
        /// With no subscribers the null-conditional call does nothing.
        /// </summary>
        private void OnDataEvent(object sender, DataEventArgs e)
        {
            DataEvent?.Invoke(sender, e);
        }

        #endregion Event Handling
    }
}
