/*
 * Supplies instructional text read from SharePoint and caches the parsed list between calls.
 * GetInstructionalData asks the SharePoint facade for the XML data file, and a handler attached to
 * the facade's DataArrivedEvent parses the arriving text into the cached list. A boolean flag in
 * the parent container forces one refetch.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Data.Bll;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.ILM.Data.Dal;
using PriteZo.WELVANIX.Office.SharePoint.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;

namespace PriteZo.WELVANIX.Data.SharePoint.Dal
{
    public class SpInstructionalTextDal : InstructionalTextDalBase
    {
        private const string IsInstructionTextPresent = "IsInstructionTextPresent";
        private IEnumerable<InstructionalText> _instructionalList;
        private SharePointFacade _facade;

        [Dependency]
        public SharePointFacade SpFacade
        {
            // Resolution goes through the setter rather than the field, so the event handler is
            // attached even when the facade is created lazily.
            get { return _facade ?? (SpFacade = Container.Resolve<SharePointFacade>()); }
            set
            {
                _facade = value;
                OnFacadePropertySet();
            }
        }
        public override IEnumerable<InstructionalText> GetInstructionalData()
        {
            Logger.Log(Constant.Ms_SP_GetLibraryContentAsXml, GetType().Name);

            // The flag is read from the parent container when there is one, so children sharing
            // that parent see the same flag.
            var parent = Container.Parent ?? Container;
            if (parent.IsRegistered<bool>(IsInstructionTextPresent) && parent.Resolve<bool>(IsInstructionTextPresent))
            {
                _instructionalList = null;
                // Resetting the flag to false makes the invalidation apply to this call only.
                parent.RegisterInstance(IsInstructionTextPresent, false);
            }

            if (_instructionalList != null)
            {
                return _instructionalList;
            }

            var arg = new SharePointEventArgs(CptFile.XmlData);
            SpFacade.GetSharePointFile(this, arg);

            // The list is assigned only by the DataArrivedEvent handler, so this is null unless
            // the facade raised the event before GetSharePointFile returned.
            return _instructionalList;
        }

        private void OnFacadePropertySet()
        {
            _facade.DataArrivedEvent += (sender, eventArgs) =>
            {
                // Events for other file types raised on the same facade are ignored here.
                if (eventArgs.LibraryFileType != CptFile.XmlData)
                {
                    return;
                }

                Logger.Log(Constant.Ms_SP_OnFacadePropertySet, GetType().Name);

                // Unmarshalling (from text to format)
                var xml = eventArgs.TextContent != null ? XElement.Parse(eventArgs.TextContent) : null;

                // Null text yields an empty list rather than null, so an empty fetch is still
                // cached and not requested again.
                _instructionalList = (xml == null) ? new List<InstructionalText>() : xml.XmlToInstructionalTextList();
            };
        }


    }
}
