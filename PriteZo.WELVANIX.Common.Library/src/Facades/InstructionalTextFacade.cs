/*
 * Fetches instructional text for Word content controls and pulls PNG pictures out of them. Each
 * GetInstructionalText overload resolves a DefaultInstructionalTextBll from the container,
 * attaches a handler to its InstructionalTextEvent and starts ProcessInstructionalTextAsync. When
 * the BLL raises that event, the handler publishes it through the Prism event aggregator and then
 * raises this facade's own InstructionalTextEvent. The picture methods parse the control range's
 * WordOpenXML, which is Flat OPC package XML, and read the base64 binaryData of the part whose
 * contentType is image/png.
 */
namespace PriteZo.WELVANIX.Common.Library.Facades
{
    #region USING DIRECTIVES
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    using Microsoft.Practices.Prism.PubSubEvents;
    using Microsoft.Practices.Unity;

    using Global.Common.Library.Base;
    using Global.Common.Library.Attributes;

    using Office.Interop.Library.Events;
    using Office.Interop.Library.Extensions;

    using Office.WordAddIn.Library.Base;
    using Office.WordAddIn.Library.Entities;
    using Office.WordAddIn.Library.Events;
    using Office.WordAddIn.Library.Extensions;
    using Office.WordAddIn.Library.Helpers;
    using Office.WordAddIn.Library.Implementation;
    #endregion USING DIRECTIVES

    [UseCase("020-020-010-010-040-010")]
    public class InstructionalTextFacade : ClassBase
    {

        /// <summary>
        /// Returns false when the lookup found no control, after logging and showing a modal
        /// warning box, so the caller can stop. Any non-null control passes.
        /// </summary>
        public bool Validated(Microsoft.Office.Interop.Word.ContentControl control, string tag)
        {
            if (control == null)
            {
                var txt = string.Format("!!!! the tag [{0}] NOT supported in the WELVANIX !!!!", tag);
                Logger.Log(txt);
                MessageBox.Show(txt, "NOT SUPPORTED", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        [Obsolete]
        public void GetInstructionalText(Microsoft.Office.Interop.Word.ContentControls controls)
        {
            Logger.Log("{0}.GetInstructionalText(ContentControls)", Name);

            var instructionalTextBll = Container.Resolve<DefaultInstructionalTextBll>();
            // The handler publishes to the aggregator first and only then raises the local event,
            // so aggregator subscribers see each result before direct subscribers of this facade.
            instructionalTextBll.InstructionalTextEvent += (s,e) =>
            {
                Logger.Log("PUBLISH: InstructionalTextEvent for [{0}]", e.ContentControlTag);
                Container.Resolve<IEventAggregator>().GetEvent<InstructionalTextEvent>().LogAndPublish(Logger, this, "GetInstructionalText(controls)", e);
                OnInstructionalTextEvent(e);
            };

            instructionalTextBll.ProcessInstructionalTextAsync(controls, new InstructionalTextEventArgs());
        }

        public void GetInstructionalText(object sender, EventArgs e)
        {
            // Expects e to be InstructionalTextEventArgs that carries the control; the same args
            // object is handed on to the BLL.
            var control = (e as InstructionalTextEventArgs).ContentControl;

            Logger.Log("{0}.GetInstructionalText(ContentControls)", Name);

            var instructionalTextBll = Container.Resolve<DefaultInstructionalTextBll>();
            instructionalTextBll.InstructionalTextEvent += (s, e1) =>
            {
                Container.Resolve<IEventAggregator>().GetEvent<InstructionalTextEvent>().LogAndPublish(Logger, this, "GetInstructionalText(control)", e1);
                OnInstructionalTextEvent(e1);
            };

            instructionalTextBll.ProcessInstructionalTextAsync(control, e);
        }

        public void GetInstructionalText(string tag)
        {
            Logger.Log("{0}.GetInstructionalText({1})", Name,tag);

            var instructionalTextBll = this.Container.Resolve<DefaultInstructionalTextBll>();
            instructionalTextBll.InstructionalTextEvent += (s, e) =>
                {
                    Container.Resolve<IEventAggregator>().GetEvent<InstructionalTextEvent>().LogAndPublish(Logger, this, "GetInstructionalText(tag)", e);
                    OnInstructionalTextEvent(e);
                };
            
            // With no control to read, the tag is set as both the lookup key and the initial text,
            // and null is passed for the control.
            var instructionalTextEventArgs = new InstructionalTextEventArgs();
            instructionalTextEventArgs.ContentControlTag = tag;
            instructionalTextEventArgs.Text = tag;
            instructionalTextBll.ProcessInstructionalTextAsync(null, instructionalTextEventArgs);
        }

        public string GetBinaryPictureAsString(Microsoft.Office.Interop.Word.ContentControl control)
        {
            var part = XElement.Parse(control.Range.WordOpenXML);

            // Selects Flat OPC pkg:part elements whose pkg:contentType is image/png; the first
            // binaryData beneath them is returned as base64 text, so the range must contain a PNG
            // part.
            var xml = from p in part.DescendantsAndSelf(Pkg+"part")
                      where p.Attribute(Pkg + "contentType").Value == "image/png"
                      select p;

            return xml.DescendantsAndSelf(Pkg+"binaryData").FirstOrDefault().Value;
        }

        public string GetPictureFor(Microsoft.Office.Interop.Word.Document document, string contentControl)
        {
            string binaryData = null;
            // Picture controls are found by the rule tag plus "_picture", so the tag "Logo" looks
            // up "Logo_picture". When no such control exists, the method returns null after
            // Validated shows its warning.
            var picture = document.SelectContentControlsByTag(contentControl+"_picture").FirstOrDefault();
            if (!Validated(picture, contentControl + "_picture")) return null;
            var part = XElement.Parse(picture.Range.WordOpenXML);
            
            var xml = from p in part.DescendantsAndSelf(Pkg + "part")
                      where p.Attribute(Pkg + "contentType").Value == "image/png"
                      select p;

            binaryData = xml.DescendantsAndSelf(Pkg + "binaryData").FirstOrDefault().Value;

            var tempFolder = AppSettings.GetSetting("TempFolder");
            // The file name is the TempFolder setting followed by XmlPicture.png, passed through
            // AddGuid. The returned path is where StringHelper was asked to write the binary data.
            var pngFileName = string.Format("{0}XmlPicture.png", tempFolder).AddGuid();

            Container.Resolve<StringHelper>().SaveBinaryFileAndRaiseMessageEvent(  pngFileName, binaryData); 

            return pngFileName;
        }

        const string Pkg = "{http://schemas.microsoft.com/office/2006/xmlPackage}";

        protected virtual void OnInstructionalTextEvent(InstructionalTextEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            EventHandler<InstructionalTextEventArgs> handler = InstructionalTextEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<InstructionalTextEventArgs> InstructionalTextEvent;
    }
}
