/*
 * Base processor that, when a Word content control is entered, asks an IContentControlBll for the
 * control's data and sends the outcome out as Prism events; on exit it only publishes an empty
 * TreeEvent. Process drives the flow: ProcessContentControlDataRequest subscribes
 * ContentControlDataRequestHandler to the BLL, builds fresh ContentControlEventArgs with filter
 * information and calls ProcessContentControl. The handler turns a DataRetrieved payload into a
 * LibraryEvent of type FilterData and then unsubscribes itself. Tree data left on the args is
 * published as a TreeEvent by HandleLibraryTreeData. EventArgs must be set before Process, since
 * most protected properties read straight through it.
 */
namespace PriteZo.WELVANIX.Common.Library.Processors.ContentControls
{
    #region USING DIRECTIVES
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Xml.Linq;

    using Microsoft.Practices.Unity;

    using Global.Common.Library.Base;
    using Global.Common.Library.Attributes;


    using Office.Interop.Library.Events;
    using Office.Interop.Library.Extensions;

    using Office.WordAddIn.Library.Base;
    using Office.WordAddIn.Library.Entities;
    using Office.WordAddIn.Library.Events;
    using Office.WordAddIn.Library.Extensions;
    using Office.WordAddIn.Library.Implementation;
    using Office.WordAddIn.Library.Interfaces;
    using Office.WordAddIn.Library.Results;
    using Office.WordAddIn.Library.Types;

    using Facades;
#endregion USING DIRECTIVES
 
    [UseCase("020-010-010-070-010-010")]
    public class ContentControlBase : ProcessorBase, IContentControlConcrete
    {
        #region BUSINESS LOGIC LAYER MEMBERS
        /// <summary>
        /// Filled by Unity property injection when the processor is built through the container.
        /// </summary>
        [Dependency ]
        public IContentControlBll ContentControlBll { get; set; }
        #endregion BUSINESS LOGIC LAYER MEMBERS

        #region BusinessLogicLayer
        protected BllDalEventType BllDalEventType {get {return this.EventArgs.EventType;}}
        #endregion BusinessLogicLayer
 
        /// <summary>
        /// Shared state for one processing run. Content, Title, Tag, Id, WordDocument, Result,
        /// IsOnExit and BllDalEventType all read through it, and ResetFilterMenuList replaces it.
        /// </summary>
        public ContentControlEventArgs EventArgs { get; set; }
        public string SelectedRadioInput { get; set; }
        protected string Content { get { return EventArgs.Content; } }
        protected string Title { get { return EventArgs.Title; } }
        protected string Tag { get { return EventArgs.Tag; } set {EventArgs.Tag=value;} }
        protected string Id { get { return EventArgs.Id; } set { EventArgs.Id = value; } }
        protected IWordDocument WordDocument { get { return EventArgs.WordDocument; } }
        protected ContentControlResult Result { get { return EventArgs.Result; } }
        protected bool IsOnExit { get { return EventArgs.IsOnExit; } }
        public bool IsAdditionalInputRequired { get; set; }
        public bool IsInitialized { get; set; }

        /// <summary>
        /// This is the starting point for this Processor - it starts the chain of events to process the ContentControl
        /// </summary>
        public virtual void Process()
        {
            if (!IsOnExit)
            {
                Logger.Log("ContentControlBase.Process: handling Tag [{1}] Title = {2}.  Calling ProcessContentControlDataRequest()", this.Name, Tag, Title);
                ProcessContentControlDataRequest();

                // Instructional text is requested only when the data carried on the args is an
                // actual Word ContentControl, and only after the data request has been started.
                var contentControl=this.EventArgs.UserControlData as Microsoft.Office.Interop.Word.ContentControl;
                if (contentControl != null)
                {
                    var instructionalFacade = this.Container.Resolve<InstructionalTextFacade>();
                    Logger.Log("ContentControlBase.Process: Calling {1}.ShowControlInstructionalText( control.Tag={2} )", this.Name, instructionalFacade.GetType().FullName, Tag);
                    instructionalFacade.GetInstructionalText(this, new InstructionalTextEventArgs() { ContentControl = contentControl, ContentControlTag = Tag });
                }
            }
            else
            {
                ProcessContentControlOnExit();
            }
        }

        /// <summary>
        /// This may be overridden by DbLookup for example to register a SelectionChanged event
        /// </summary>
        protected virtual void ProcessContentControlOnExit()
        {
            Logger.Log("ContentControlBase.ProcessContentControlOnExit: the OnExit event is not performing any processing for Title=[{1}] Tag=[{2}]\r\nRaising TreeEvent to clear Custom Tags and Available Content", this.Name, Title, Tag);
            // Subscribers receive a TreeEventArgs with no LibraryTreeData, unlike the populated
            // one that HandleLibraryTreeData publishes.
            EventAggregator.GetEvent<TreeEvent>().LogAndPublish(Logger, this, "OnLibraryDataExit", new TreeEventArgs(),null);
        }
 
        public virtual void ProcessContentControlDataRequest()
        {
            // This guard also covers calls that bypass Process, such as the one from
            // ResetFilterMenuList.
            if (this.IsOnExit) return;

            Logger.Log("ContentControlBase.ProcessContentControlDataRequest: using BLL {1} and subscribing to its ContentControlEvent", this.Name, ContentControlBll.GetType().FullName);
            // The handler is subscribed before the BLL call so that an event raised synchronously
            // is not missed. It removes itself only once a DataRetrieved event arrives.
            ContentControlBll.ContentControlEvent += this.ContentControlDataRequestHandler;
  
            var filterInformation = Container.Resolve<IFilterInformation>();

            Logger.Log("ContentControlBase.ProcessContentControlDataRequest: retrieving filter information so that it can set ContentControlEventArgs.FilterInformation property", this.Name);
            
            var fe = filterInformation.GetFilterInformation(this, new FilterEventArgs(WordDocument, EventArgs));

            var f = fe.ToString();

            // The string form of the filter is stored in the application settings under
            // FilterInformation, overwriting the value from any earlier run.
            this.AppSettings.SetSetting("FilterInformation", f);
            Logger.Log("ContentControlBase.ProcessContentControlDataRequest: calling {1}.ProcessContentControl() using filter settings [{2}]. Results handled by ContentControlBase.ContentControlDataRequestHandler()", this.Name, this.ContentControlBll.GetType().Name, f);

            // A new args object is sent rather than EventArgs itself, so the BLL sees only Tag,
            // Title, Content, the filter and the processor's LibraryTreeData, not the document or
            // the control.
            ContentControlEventArgs eventArgs = new ContentControlEventArgs()
            {
                Tag = Tag,
                Title = Title,
                Content = Content,
                FilterInformation = fe,
                LibraryTreeData = this.LibraryTreeData
            };

            ContentControlBll.ProcessContentControl(this, eventArgs);
            
            // Checked after the BLL call. The args carry this processor's LibraryTreeData unless
            // the BLL replaced it, so tree data is published only when one of the two supplied a
            // list.
            if (eventArgs.LibraryTreeData != null)
            {
                Logger.Log("ContentControlBase.ProcessContentControlDataRequest: invoking virtual method HandleLibraryTreData with {0}", eventArgs.GetType().Name);
                this.HandleLibraryTreeData(this, eventArgs);
            }
            else
            {
                Logger.Log("BYPASS: ContentControlBase.ProcessContentControlDataRequest: {0}.LibraryTreeData was null - not invoking HandlLibraryTreeData", eventArgs.GetType().Name);
            }
        }

        /// <summary>
        /// Raises the TreeEvent with the LibraryTreeData of the given ContentControlEventArgs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void HandleLibraryTreeData(object sender, EventArgs e)
        {
            var a =  e as ContentControlEventArgs;

            if (a == null)
            {
                Logger.Log("BYPASS: {0}.HandleLibraryTreeData was expecting e as ContentEventArgs, was actually {1}", 
                Name, e.GetType().Name);
                return;
            }

            Logger.Log("ContentControlBase.HandleLibraryTreeData: virtual method raises TreeEvent with {0}.LibraryTreeData", a.GetType().Name); 
            if (a.LibraryTreeData != null)
            {
                // Document and control context come from the processor's own EventArgs because the
                // args built for the BLL lack them. TreeEvent subscribers get both through
                // TreeEventArgs.EventArgs.
                a.UserControlData = this.EventArgs.UserControlData;
                a.WordDocument = this.EventArgs.WordDocument;
                EventAggregator.GetEvent<TreeEvent>().LogAndPublish(Logger, this, "ProcessContentControlDataRequest", new TreeEventArgs() { LibraryTreeData = a.LibraryTreeData, EventArgs = a });
            }
        }

        /// <summary>
        /// nb this is used to Reset the FilterMenuList in LibraryFilterEventHandler via IContentControl interface
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ResetFilterMenuList(object sender, EventArgs e)
        {

            // Replaces the processor's EventArgs with one that holds only the filter, so Tag,
            // Title and Content in the following request are those of a fresh args object. The
            // reset flag then reaches the handler, which copies it onto the BLL's filter
            // information.
            var filterEventArgs = new ContentControlEventArgs() { FilterInformation = e as LibraryFilterEventArgs };
            this.EventArgs = filterEventArgs;
            this.EventArgs.FilterInformation.IsFilterListReset = true;
            ProcessContentControlDataRequest();
        }

        
        /// <summary>
        /// Note ContentControlResult is used with a BllBase where ListItemResult is a WorkFlowResult
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ContentControlDataRequestHandler(object sender, ContentControlEventArgs e)
        {
            // Other event types are ignored and leave the subscription in place, so the handler
            // keeps listening until data arrives.
            if (e.EventType != BllDalEventType.DataRetrieved) return;

            Logger.Log("ContentControlBase.ContentControlDataRequestHandler: received message from bll -> [{1}] Payload follows:\r\n{2}", 
                this.Name,
                e.Result.FriendlyMessage, e.Result.PayLoad 
            );
            

            //Persist the Tag for the Filter associated with this ContentControl
            e.LibraryFilter ="filterRow";
            // Reads this.EventArgs.FilterInformation, so EventArgs must still hold filter
            // information when the BLL responds.
            e.FilterInformation.IsFilterListReset = this.EventArgs.FilterInformation.IsFilterListReset;
            //****************************************************************
            var data = ContentControlBll.GetControlDataFromPayload<IEnumerable<string>>(sender, e);

            //****************************************************************

            // Send the item payload to the registered subscribers of the Library Event for a specific library type
            var a = new LibraryEventArgs(LibraryType.FilterData) { ContentControlEventArgs = e, Data = data };
            
            EventAggregator.GetEvent<LibraryEvent>().LogAndPublish(Logger, this, "ContentControlDataRequestHandler", a, string.Format(" {0}", a.LibraryType));
            // Unsubscribing after publishing keeps one subscription per request, since
            // ProcessContentControlDataRequest adds the handler again on every call.
            ContentControlBll.ContentControlEvent -= this.ContentControlDataRequestHandler;
        }

        /// <summary>
        /// Default returns the given element unchanged and ignores the facade.
        /// </summary>
        public virtual XElement LibraryToXElements(ICptDataFacade facade, XElement LobjXElement)
        {
           return LobjXElement;
        }

        /// <summary>
        /// Default yields an empty list, so no tree nodes are produced unless a derived class
        /// overrides this.
        /// </summary>
        public virtual List<LibraryTreeParent> LibraryFilterToTreeNodes(string filterStr, XElement LobjXElement,string PobjTag)
        {
            return new List<LibraryTreeParent>();
        }
    }
}
