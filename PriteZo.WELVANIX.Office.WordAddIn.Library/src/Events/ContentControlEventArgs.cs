/*
 * Payloads exchanged between the business layer and the data layer for content controls. A
 * ContentControlEventArgs instance makes one request round trip. It carries the filter, the
 * subscription token, the current stage as EventType, and the result. ContentEventArgs is a
 * smaller record holding only a tag, a title and content.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.DataContracts.Models;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    [UseCase("020-020-010-030-070-060")]
    public class ContentControlEventArgs : EventArgs
    {
        #region PROPERTIES
        /// <summary>
        /// Unity sets this only when the instance is built up through the container; an instance
        /// made with new leaves it null.
        /// </summary>
        [Dependency] public IConvertString StringBll { get; set; }

        public string Content { get; set; }
        /// <summary>
        /// DefaultContentControlBll sets DalDataRequest before calling the data layer and
        /// BllDataReceived after it handles DalDataReceived.
        /// </summary>
        public BllDalEventType EventType { get; set; }

        private LibraryFilterEventArgs _filterInformation;
        /// <summary>
        /// Reading never returns null: setting null makes the next read create a new empty filter.
        /// </summary>
        public LibraryFilterEventArgs FilterInformation { get => _filterInformation ?? (_filterInformation = new LibraryFilterEventArgs()); set => _filterInformation = value; }

        public string Id { get; set; }
        public    bool         IsOnExit             { get; set; }
        public    bool         IsCheckboxChange     { get; set; }
        public    bool         IsCurrentVersionCheckBoxChage     { get; set; }
        public    bool         ProcessControlAgain  { get; set;  }
        private   string       _libraryFilter;
        /// <summary>
        /// Defaults to "row", which GetControlDataFromPayload uses as the element name when it
        /// picks values from the payload.
        /// </summary>
        public    string       LibraryFilter    { get => _libraryFilter ?? (_libraryFilter = "row"); set => _libraryFilter = value; }
        /// <summary>
        /// Holds the token from Subscribe, so that the handler can remove exactly this subscription
        /// once the data arrives.
        /// </summary>
        public    SubscriptionToken EventToken { get; set; }

        public List<LibraryTreeParent> LibraryTreeData { get; set; }

        /// <summary>
        /// The handler reads FriendlyMessage and the payload from it, so it must be set before the
        /// DalDataReceived event is published.
        /// </summary>
        public ContentControlResult Result { get; set; }

        public string Tag { get; set; }

        public string Title { get; set; }

        public object UserControlData { get; set; }

        public IWordDocument WordDocument { get; set; }
        public string WordOpenXml { get; set; }

        #endregion
        #region CONSTRUCTORS
        public ContentControlEventArgs()
        {
        }
        #endregion
    }

    [UseCase("020-020-010-030-070-070")]
    public class ContentEventArgs : EventArgs
    {
        #region PROPERTIES
        public string Content { get; set; }

        public string Tag { get; set; }  
        public string Title { get; set; }

        #endregion
        #region CONSTRUCTORS
        public ContentEventArgs()
        {
        }
        #endregion
    }
}
