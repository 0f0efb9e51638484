/*
 * Stores and fetches tag-value text in a per-document XML file for the CRUDL operations of ICrudl.
 * Each operation first copies its sender (as FileEventArgs) and e (as DataEventArgs) into the two
 * public properties, which the private helper properties then read. The XML root comes from
 * ReadDocument, child elements named by the tag are read or changed, and Update and Delete write
 * the root back through SaveDocument. Results are returned by changing the incoming DataEventArgs,
 * switching its EventType to a Data* completion value and publishing that same instance as a
 * DataEvent. List, Read, Update and Delete catch exceptions and publish them instead of throwing,
 * and Create goes through Update.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Common.Data.Providers
{
    /// <summary>
    /// A default set of CRUDL operations (via the <see cref="ICrudl"/>)
    /// </summary>
    public class TagValueXmlProvider : ClassBase
        , ICrudl
    {
        #region xmlFile property naming
        /// <summary>
        /// /User Instructions folder location for XML data file
        /// </summary>
        public const string CompanySpecific = "UserInstructions";
        #endregion

        #region private action to set the event type
        /// <summary>
        /// Sets the event type on the data event args
        /// </summary>
        private Action<EventArgs, DataEventType> SetType = (e, t) => { (e as DataEventArgs).EventType = t; };
        #endregion

        #region private default properties to reduce code
        /// <summary>
        /// Interpolation turns a null Tag into an empty string, and stripping spaces keeps it a
        /// valid XML element name, so "No Tag" becomes "NoTag".
        /// </summary>
        private string tag => $"{DataEventData?.Tag}".Replace(" ", "");
        /// <summary>
        /// value and name fall back to an empty string when the sender was not a FileEventArgs,
        /// while path, fullPath and type dereference their source directly.
        /// </summary>
        private string value => FileEventData != null ? FileEventData.Data.ToString() : String.Empty;
        private string name => FileEventData != null ? FileEventData.Name : String.Empty;
        private string path => FileEventData.Path;
        private string fullPath => FileEventData.FullPath;
        private DataEventType type => DataEventData.EventType;
        #endregion

        #region XML file properties
        /// <summary>
        /// Embedded 'User Instructions' folder location
        /// </summary>
        public string EmbeddedUserInstructions => AppSettings.GetSetting("EmbeddedUserInstructions");

        /// <summary>
        /// SharePoint 'User Instructions' folder location
        /// </summary>
        public string SPUserInstructions => AppSettings.GetSetting("SPUserInstructions");
        #endregion

        /// <summary>
        /// Incoming data event args
        /// </summary>
        public DataEventArgs DataEventData { get; set; }

        /// <summary>
        /// Incoming file (location) args
        /// </summary>
        public FileEventArgs FileEventData { get; set; }

        /// <summary>
        /// List action, returns all stored (TAG-VALUE) objects
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void List(object sender, EventArgs e)
        {
            // Any failure, including a missing DataEventArgs, is published as an
            // ExceptionEventArgs from this instance rather than thrown to the caller.
            try
            {
                // Must run before anything else, because tag, name and the other helpers read the
                // properties it sets, which otherwise still hold the previous call's arguments.
                UpdateParms(sender, e);

                var dataEvent = DataEventData;
                Logger.Log($"{Name}.List: Processing [{tag}]");
                // DescendantsAndSelf includes the root, so a tag equal to the root name matches
                // the whole document; the search uses the unstripped Tag, not the space-free tag.
                var results = ReadDocument()?
                                .DescendantsAndSelf($"{dataEvent.Tag}");

                if (!results.Any())
                {
                    dataEvent.FriendlyMessage = $"{Name}.List: No data found for tag [{tag}]";
                    Logger.Log(dataEvent.FriendlyMessage);
                }
                else
                {
                    // Each direct child of a matched element becomes one pair, e.g.
                    // <Setup><Step1>Open</Step1></Setup> with tag Setup gives one KeyValue with
                    // Key Step1 and Value Open.
                    var dataResult = results
                        .Elements()
                        .Select(record => new KeyValue
                        {
                            Key = record?.Name.LocalName,
                            Value = record?.Value
                        });
                    dataEvent.Data = dataResult.ToList();
                }
                Logger.Log($"{Name}.List: EventType=[{dataEvent.EventType}]  Tag=[{dataEvent.Tag}]  Data=[{dataEvent.Data ?? "<null>"}]");
                // The type is changed before publishing so subscribers can tell this result apart
                // from the List request that carried the same args.
                SetType(dataEvent, DataEventType.DataListed);
                EventAggregator.GetEvent<DataEvent>().Publish(dataEvent);
            }
            catch (Exception exception)
            {
                var exceptionEvent = new ExceptionEventArgs(exception);
                PublishException(this, exceptionEvent);
            }
        }

        /// <summary>
        /// Create uses update
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Create(object sender, EventArgs e)
        {
            UpdateParms(sender, e);
            Logger.Log($"{Name}.Create: *** uses update ***  {tag}");
            Update(sender, e);
        }

        /// <summary>
        /// Read a value from a datastore
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Read(object sender, EventArgs e)
        {
            try
            {
                UpdateParms(sender, e);
                // Returns without publishing anything, so a subscriber gets no DataRead event for
                // an empty tag.
                if (string.IsNullOrEmpty(tag))
                {
                    Logger.Log($"{Name}.Read: BYPASS - no tag provided");
                    return;
                }
                var dataEvent = DataEventData;
                Logger.Log($"{Name}.Read: Processing [{tag}]");
                object tagName = DataEventData.Tag;
                // Maps the literal "No Tag" to the space-free name that Update writes through tag,
                // so both methods address the same element.
                if (tagName.ToString() == "No Tag")
                    tagName = "NoTag";
                var results = ReadDocument()?.DescendantsAndSelf($"{tagName}");
                if (!results.Any())
                {
                    dataEvent.FriendlyMessage = $"{Name}.Read: No data found for tag [{tag}]";
                    Logger.Log(dataEvent.FriendlyMessage);
                }
                else
                    dataEvent.Data = results.FirstOrDefault().Value;
                Logger.Log($"{Name}.Read: EventType=[{dataEvent.EventType}]  Tag=[{dataEvent.Tag}]  Data=[{dataEvent.Data ?? "<null>"}]");
                SetType(dataEvent, DataEventType.DataRead);
                EventAggregator.GetEvent<DataEvent>().Publish(dataEvent);
            }
            catch (Exception exception)
            {
                var exceptionEvent = new ExceptionEventArgs(exception);
                PublishException(this, exceptionEvent);
            }
        }

        /// <summary>
        /// Update an existing datastore
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Update(object sender, EventArgs e)
        {
            try
            {
                UpdateParms(sender, e);
                // With a FileEventArgs sender the stored text is its Data converted to string;
                // otherwise the DataEventArgs Data object is passed on as it is.
                var data = (FileEventData != null) ? value : DataEventData.Data;
                Logger.Log($"{Name}.Update: {tag} [{data}]");
                var document = ReadDocument();
                // Sets or creates a direct child of the root named by tag, e.g. tag "Step 1" with
                // data "Open" yields <Step1>Open</Step1>; a null data removes that child.
                document.SetElementValue($"{tag}", data);
                SaveDocument(document);
                // SetType casts e to DataEventArgs, so an e of another type throws here and is
                // handled by the catch below.
                SetType(e, DataEventType.DataSaved);
                Logger.Log($"{ Name}.Update: PUBLISHING<DataEvent.DataSaved> for [{tag}] data");
                EventAggregator.GetEvent<DataEvent>().Publish(e as DataEventArgs);
            }
            catch (Exception exception)
            {
                var exceptionEvent = new ExceptionEventArgs(exception);
                PublishException(sender, exceptionEvent);
            }
        }

        /// <summary>
        /// Delete, well...this just REPLACES the element with NULL entities
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Delete(object sender, EventArgs e)
        {
            try
            {
                var dataEvent = DataEventData;
                UpdateParms(sender, e);
                Logger.Log($"{Name}.Delete: {tag} [{value}]");
                var document = ReadDocument();
                // Writes the element first, then removes every element matching the unstripped
                // Tag, so the matched element is absent from the saved file.
                document.SetElementValue($"{tag}", value);
                var results = document.DescendantsAndSelf($"{DataEventData.Tag}");
                if (!results.Any())
                {
                    dataEvent.FriendlyMessage = $"{Name}.Delete: No data found for tag [{tag}]";
                    Logger.Log(dataEvent.FriendlyMessage);
                }
                else
                    results.Remove();
                SaveDocument(document);
                SetType(e, DataEventType.DataDeleted);
                Logger.Log($"{ Name}.Update: PUBLISHING<DataEvent.DataSaved> for [{tag}] data");
                EventAggregator.GetEvent<DataEvent>().Publish(e as DataEventArgs);
            }
            catch (Exception exception)
            {
                var exceptionEvent = new ExceptionEventArgs(exception);
                PublishException(sender, exceptionEvent);
            }
        }

        #region private update and read/save methods that are repetitive
        /// <summary>
        /// Update standard reference variables
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateParms(object sender, EventArgs e)
        {
            // sender carries the file location and e the data request.
            FileEventData = sender as FileEventArgs;   // make file properties accessible
            DataEventData = e as DataEventArgs;
        }

        /// <summary>
        /// Read the XML document file, or start a new element when it does not exist
        /// </summary>
        /// <returns></returns>
        private XElement ReadDocument()
        {
            // The configuration is resolved on each call, so a change to IsSharePoint takes effect
            // on the next read or save.
            var container = Container.Resolve<PriteZo.WELVANIX.SharePointConnector.Library.Configurations>();
            // Plain concatenation, so the folder setting must end with a path separator, e.g.
            // "C:\UI\" plus "Doc42" gives "C:\UI\Doc42.UserInstructions.xml".
            var fileName = !container.IsSharePoint
                ? EmbeddedUserInstructions + AppSettings.DocPropertyValue + ".UserInstructions.xml"
                : SPUserInstructions + AppSettings.DocPropertyValue + ".UserInstructions.xml";

            // A missing file starts an empty root named after the file event's Name, which becomes
            // the root element once SaveDocument writes it.
            if(File.Exists(fileName)) 
                return XElement.Load(fileName);
            else
                return new XElement(name);
        }

        /// <summary>
        /// Save document, creating its folder when needed
        /// </summary>
        /// <param name="document"></param>
        private void SaveDocument(XElement document)
        {
            var container = Container.Resolve<PriteZo.WELVANIX.SharePointConnector.Library.Configurations>();
            var fileName = !container.IsSharePoint
                ? EmbeddedUserInstructions + AppSettings.DocPropertyValue + ".UserInstructions.xml"
                : SPUserInstructions + AppSettings.DocPropertyValue + ".UserInstructions.xml";

            // Same choice of setting as for the file name, so the created folder is the one the
            // file is written into.
            var folderPath = !container.IsSharePoint
                ? EmbeddedUserInstructions
                : SPUserInstructions;

            if (!Directory.Exists(folderPath))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(folderPath);
            }

            // The root is wrapped in a document so a declaration naming version 1.0 and utf-16 is
            // written ahead of it.
            var doc = new XDocument(document) { Declaration = new XDeclaration("1.0", "utf-16", "") };
            doc.Save(fileName);
        }
        #endregion
    }
}
