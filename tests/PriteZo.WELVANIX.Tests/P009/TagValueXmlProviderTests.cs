/*
 * Drives the tag-value store through published data events and checks both the replies and the XML
 * file left behind. The constructor builds the data-event container with TagValueXmlProvider as
 * the ICrudl. It points the EmbeddedUserInstructions setting at a new temporary folder and sets
 * the document property to "CPT", so values land in that folder's CPT.UserInstructions.xml. It
 * also subscribes a handler that keeps only reply events. Send clears those replies, publishes one
 * request and returns its single reply, so each step of the test sees only the answer to its own
 * request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Data.Facades;
using PriteZo.WELVANIX.Common.Data.Providers;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.SharePointConnector.Library;
using Unity;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P009
{
    /// <summary>
    /// CRUDL of tag values published as data events: IocFacade → DataEventBll → GenericDataFactory →
    /// ConcreteFileEvent → TagValueXmlProvider, which keeps them in "&lt;doc&gt;.UserInstructions.xml".
    /// IocContainer.Current holds one static container, so tests building theirs through it share a collection.
    /// </summary>
    [Collection("IocContainer.Current")]
    public class TagValueXmlProviderTests
    {
        private readonly IocFacade MobjFacade = new IocFacade();
        private readonly List<DataEventArgs> MobjAnswers = new List<DataEventArgs>();
        /// <summary>
        /// A random name per test instance keeps runs apart. The trailing slash is needed because
        /// the file path is later built by plain string concatenation.
        /// </summary>
        private readonly string MsFolder = Path.Combine(Path.GetTempPath(), "P009" + Path.GetRandomFileName()) + "/";

        public TagValueXmlProviderTests()
        {
            var LobjContainer = MobjFacade.GetDataEventContainer(c => c.RegisterType<ICrudl, TagValueXmlProvider>().RegisterInstance(new Configurations()));
            var LobjSettings = LobjContainer.Resolve<IAppSettings>();
            LobjSettings.SetSetting("EmbeddedUserInstructions", MsFolder);
            LobjSettings.DocPropertyValue = "CPT";
            // Requests published by Send reach this handler too. Dropping Create, Read, Update,
            // Delete and List leaves only replies such as DataSaved, DataRead or DataListed.
            MobjFacade.NotifyOnDataEvent(a => { if (a.EventType != DataEventType.Create && a.EventType != DataEventType.Read && a.EventType != DataEventType.Update && a.EventType != DataEventType.Delete && a.EventType != DataEventType.List) MobjAnswers.Add(a); });
        }

        private DataEventArgs Send(Func<object, EventArgs, DataEventArgs> PobjMake, string PsTag, object PobjData = null)
        {
            MobjAnswers.Clear();
            // Name selects the file and Tag the element in it. The folder is passed explicitly as
            // well as through the setting.
            var LobjArgs = PobjMake(this, new DataEventFileArgs { Name = "UserInstructions", Tag = PsTag, Data = PobjData, FullFolderPath = MsFolder });
            MobjFacade.PublishDataEvent(this, LobjArgs);
            // Single throws if no reply or more than one distinct reply arrived. Distinct
            // collapses the same reply object delivered more than once.
            return MobjAnswers.Distinct().Single();
        }

        [Fact]
        public void Values_are_created_read_listed_updated_and_deleted_in_the_document_file()
        {
            Assert.Equal(DataEventType.DataSaved, Send(MobjFacade.CreateFileArgs, "Intro", "Hello").EventType);
            // The created tag becomes a child element of the file's root, holding the value as its
            // text.
            Assert.Equal("Hello", XElement.Load(MsFolder + "CPT.UserInstructions.xml").Element("Intro").Value);

            var LobjRead = Send(MobjFacade.ReadFileArgs, "Intro");
            Assert.Equal(DataEventType.DataRead, LobjRead.EventType);
            Assert.Equal("Hello", LobjRead.Data);

            Send(MobjFacade.UpdateFileArgs, "Intro", "Bye");
            Send(MobjFacade.CreateFileArgs, "Outro", "End");
            var LobjList = Send(MobjFacade.ListFileArgs, "UserInstructions");
            Assert.Equal(DataEventType.DataListed, LobjList.EventType);
            // The list reply holds key/value pairs in file order: Intro now carries the updated
            // value and Outro follows it.
            Assert.Equal(new[] { "Intro=Bye", "Outro=End" }, ((List<KeyValue>)LobjList.Data).Select(k => k.Key + "=" + k.Value));

            // Deleting passes empty data. After it, reading the tag gives null data with a "No
            // data found" message, while the other element stays in the file.
            Assert.Equal(DataEventType.DataDeleted, Send(MobjFacade.DeleteFileArgs, "Intro", "").EventType);
            var LobjGone = Send(MobjFacade.ReadFileArgs, "Intro");
            Assert.Null(LobjGone.Data);
            Assert.Contains("No data found", LobjGone.FriendlyMessage);
            Assert.Equal("End", XElement.Load(MsFolder + "CPT.UserInstructions.xml").Element("Outro").Value);
        }
    }
}
