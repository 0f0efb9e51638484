/*
 * Reads the ribbon's markup, its dynamic menus and its item callbacks on the shared host, with
 * each test first setting up the active document. It checks that every callback name in the markup
 * is a public method of the ribbon class, and that linked-menu items keep special characters. It
 * also checks that the text tools drop-down is filled at load and that Convert Document follows
 * the active document's type.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;
using PriteZo.WELVANIX.ICM;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>
    /// Tests in the ICM collection share the single started add-in and run one at a time.
    /// </summary>
    [Collection("ICM")]
    public class RibbonTests
    {
        [Fact]
        public void EveryCallbackTheRibbonAndTheAddVariableMenuName_IsAPublicMethodOfTheRibbon()
        {
            VariableTests.StudyDocument("", VariableTests.TextVariable("CPT:Title"), VariableTests.TextVariable("CPT:Drug"));
            var menu = XElement.Parse(IcmHost.Ribbon.OnGetContent(new RibbonControl("AddVariableDynamicMenu", "AddVariable")));
            var markup = XElement.Parse(IcmHost.Ribbon.GetCustomUI("Microsoft.Word.Document"));
            // Collects every onLoad, onAction and get… attribute value from the static markup and
            // the Add Variable menu; Distinct leaves each name once.
            var callbacks = markup.DescendantsAndSelf().Concat(menu.DescendantsAndSelf()).Attributes()
                .Where(a => a.Name.LocalName == "onLoad" || a.Name.LocalName == "onAction" || a.Name.LocalName.StartsWith("get"))
                .Select(a => a.Value).Distinct().ToList();

            // Each menu button carries its variable's name as its tag.
            Assert.Equal(new[] { "CPT:Drug", "CPT:Title" }, menu.Elements().Select(b => (string)b.Attribute("tag")).OrderBy(t => t));
            Assert.Contains("AddContentControl", callbacks);
            Assert.Empty(callbacks.Where(c => !IcmHost.Ribbon.GetType().GetMethods().Any(m => m.Name == c && m.IsPublic)));
            Assert.Equal(IcmHost.RibbonUI, ICM.Globals.ThisAddIn.LobjRibbonUI);
        }

        [Fact]
        public void LinkedMenu_ShowsAnItemsTextWithAmpersandAndQuotes_AsItReads()
        {
            var endpoint = VariableTests.TextVariable("CPT:Endpoint");
            (endpoint.Linked, endpoint.LinkedVariable, endpoint.RepeatingSectionName) = (true, "CPT:Title", "Arms & Doses");
            var document = VariableTests.StudyDocument("Dose & \"low\"", VariableTests.TextVariable("CPT:Title"), endpoint);
            // The range 0 to 12 spans all twelve characters of Dose & "low", so the content
            // control wraps the whole text under the title of the first repeating entry.
            document.ContentControls.Add(Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlText, document.Range(0, 12)).Title = "CPT:Endpoint[1:1]";

            IcmHost.Ribbon.OnGetContent(new RibbonControl("AddVariableDynamicMenu", "AddVariable"));
            var item = XElement.Parse(IcmHost.Ribbon.GetFirstLevelLinkedMenuOneToMany(new RibbonControl("Endpoints", "CPT:Endpoint"))).Elements().First();

            // The label joins the repeating section name with the entry number, and the
            // description is the control's text. Ampersand and quotes survive the XML round trip
            // unchanged.
            Assert.Equal(("Arms & Doses 1", "Dose & \"low\""), ((string)item.Attribute("label"), (string)item.Attribute("description")));
        }

        [Fact]
        public void RibbonLoad_ReadsTheTextToolsTemplate_TheStylesDropDownLists()
        {
            var styles = new RibbonControl("DropStyles", "DropWordStyles");

            // The template read at ribbon load yields one style: its label is Example Text, it is
            // selected at index "0", and the add-in stores the style name CPT Example Text.
            Assert.Equal(1, IcmHost.Ribbon.GetTextToolItemCount(styles));
            Assert.Equal("Example Text", IcmHost.Ribbon.GetTextToolItemLabel(styles, 0));
            Assert.Equal("0", IcmHost.Ribbon.GetSelectedItemID(styles));
            Assert.Equal("CPT Example Text", ICM.Globals.ThisAddIn.LsStyleName);
        }

        [Fact]
        public void ConvertDocument_IsEnabledWhileTheActiveDocumentIsOfTypeCSR()
        {
            var convert = new RibbonControl("DocumentConversion", "DocumentConversion");
            var document = VariableTests.StudyDocument("", VariableTests.TextVariable("CPT:Title"));
            ((DocumentProperties)document.CustomDocumentProperties).Add(Utility.GetDocPropertyKey(), false, MsoDocProperties.msoPropertyTypeString, "CSR");
            var file = Path.Combine(Path.GetTempPath(), "icm-csr-" + System.Guid.NewGuid() + ".docx");
            document.SaveAs2(file);

            IcmHost.NewDocument("plain");
            // A new plain document is active, so the button is off.
            Assert.False(IcmHost.Ribbon.GetRiboonButtonEnable(convert));

            IcmHost.Application.Documents.Open(file);
            Assert.True(IcmHost.Ribbon.GetRiboonButtonEnable(convert));

            // another document opened and closed (as Readability statistics does): the CSR one is active again
            IcmHost.NewDocument("plain").Close();
            Assert.True(IcmHost.Ribbon.GetRiboonButtonEnable(convert));
        }
    }
}
