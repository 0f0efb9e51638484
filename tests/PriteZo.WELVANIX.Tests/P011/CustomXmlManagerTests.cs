/*
 * Exercises the custom XML manager and its objectives-and-endpoints helpers against a new Word
 * document through interop. The constructor installs a fresh IoC container, which Dispose swaps
 * back out. It adds a data part with a Title and an empty Objectives node, plus a
 * urn:cpt:variables part describing two variables bound to those nodes; the second repeats with
 * section name Objective. Most tests call Initialize first, so the manager reads that variables
 * part. The table tests feed TableText, Word's cell-marked text of an objectives table, through
 * ObjectivesEndpointsManager.ParseTable and pass the parsed result on. The class joins the
 * IocContainer.Current collection because that container is static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Common.DataContracts.Models;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Common.Library.Events;
using PriteZo.WELVANIX.Common.Library.Managers;
using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.ILM.Implementation.Managers;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using Xunit;
using Variable = PriteZo.WELVANIX.Common.Library.Entities.Variable;
using Variables = PriteZo.WELVANIX.Common.Library.Entities.Variables;

namespace PriteZo.WELVANIX.Tests.P011
{
    /// <summary>
    /// The custom XML manager on a stand-in document holding a data part and its urn:cpt:variables part.
    /// </summary>
    [Collection("IocContainer.Current")]
    public class CustomXmlManagerTests : IDisposable
    {
        /// <summary>The table's text as Word gives it: cells end in '\a', paragraphs in a cell are split by '\r'.</summary>
        private const string TableText = "Primary\a\a\aObjective A\aEndpoint 1\rEndpoint 2\aSecondary\a\a\aObjective B\aEndpoint 3\a";

        /// <summary>
        /// Captured before the constructor replaces the container, so Dispose can restore it for
        /// the next test in the collection.
        /// </summary>
        private readonly IUnityContainer _previous = IocContainer.Current.Container;
        /// <summary>
        /// Each test instance opens its own document in a new Word application.
        /// </summary>
        private readonly Document _document = new Application().Documents.Add();
        private readonly CustomXMLPart _data;
        private readonly CustomXmlManager _manager;
        private readonly IUnityContainer _container;

        public CustomXmlManagerTests()
        {
            // Initialize yields a new container. Registering the interface lets tests resolve
            // ICustomXmlManager as well as the concrete class.
            _container = IocContainer.Current.Initialize().RegisterType<ICustomXmlManager, CustomXmlManager>();
            // The part's default namespace is urn:test:data; the variables' XPaths reach it
            // through the ns prefix.
            _data = _document.CustomXMLParts.Add("<Data xmlns=\"urn:test:data\"><Title>Study X</Title><Objectives /></Data>");
            var variables = new Variables();
            // Each variable names the data part by its Id and a node by XPath, which is what the
            // manager binds controls to.
            variables.Variable.Add(new Variable { VariableName = "CPT:Title", CustomXMLPartID = _data.Id, XPath = "/ns:Data/ns:Title" });
            variables.Variable.Add(new Variable
            {
                VariableName = "CPT:ObjectivesPrimary", CustomXMLPartID = _data.Id, XPath = "/ns:Data/ns:Objectives",
                AllowMultiple = true, RepeatingSectionName = "Objective"
            });
            // Stored without an XML declaration via PartXml; Initialize reads the variables back
            // from this part by its namespace.
            _document.CustomXMLParts.Add(PartXml(variables));
            _manager = _container.Resolve<CustomXmlManager>();
        }

        public void Dispose() => IocContainer.Current.Container = _previous;

        /// <summary>The variables part as a document holds it (no UTF-16 declaration).</summary>
        internal static string PartXml(Variables variables) => XDocument.Parse(Serializer.Serialize(variables)).Root.ToString();

        /// <summary>
        /// The sender is null; the namespace selects the variables part within the active document.
        /// </summary>
        private Variables Initialize() =>
            _manager.Initialize(null, new CustomXmlEventArgs { Ns = "urn:cpt:variables", ActiveDocument = _document });

        [Fact]
        public void AddContentControlAndSetBinding_AddsControlNamedForTheVariableAndBoundToItsNode()
        {
            var variables = Initialize();
            // Variables come back in the order they were stored in the part.
            Assert.Equal(new[] { "CPT:Title", "CPT:ObjectivesPrimary" }, variables.Variable.Select(v => v.VariableName));

            _manager.AddContentControlAndSetBinding(_manager, new CustomXmlEventArgs
            {
                ActiveDocument = _document, Variable = variables.Variable[0], XPath = "/ns:Data/ns:Title"
            });

            // Single proves exactly one control was added. It is titled with the variable name and
            // mapped to the data part, so its text is Study X.
            var control = _document.ContentControls.Cast<ContentControl>().Single();
            Assert.Equal("CPT:Title", control.Title);
            Assert.Equal("/ns:Data/ns:Title", control.XMLMapping.XPath);
            Assert.Same(_data, control.XMLMapping.CustomXMLPart);
            Assert.Equal("Study X", control.Range.Text);
        }

        [Fact]
        public void Initialize_RejectsADocumentWithoutTheVariablesPart()
        {
            var plain = new Application().Documents.Add();
            // A new document has no urn:cpt:variables part, so Initialize throws an
            // ArgumentException or a subclass of it.
            Assert.ThrowsAny<ArgumentException>(() =>
                _manager.Initialize(null, new CustomXmlEventArgs { Ns = "urn:cpt:variables", ActiveDocument = plain }));
        }

        [Fact]
        public void AddObjective_AppendsARepeatingSectionPerCallAndBindsAControlToItsText()
        {
            Initialize();
            _manager.IsAddingControl = true;

            // Each call appends an Objective section with a Text child holding the given text, and
            // returns a value that differs from call to call.
            var first = _manager.AddObjective(new CustomXmlEventArgs("CPT:ObjectivesPrimary") { Text = "Objective A" });
            var second = _manager.AddObjective(new CustomXmlEventArgs("CPT:ObjectivesPrimary") { Text = "Objective B" });

            Assert.NotEqual(first, second);
            // The query uses the ns0 prefix for the part's default namespace.
            var sections = _data.SelectNodes("/ns0:Data/ns0:Objectives/ns0:Objective/ns0:Text").Cast<CustomXMLNode>().Select(n => n.Text);
            Assert.Equal(new[] { "Objective A", "Objective B" }, sections);
            var controls = _document.ContentControls.Cast<ContentControl>().ToList();
            Assert.All(controls, c => Assert.Equal("CPT:ObjectivesPrimary", c.Title));
            // The texts are sorted because the controls' order in the document is not asserted.
            Assert.Equal(new[] { "Objective A", "Objective B" }, controls.Select(c => c.XMLMapping.CustomXMLNode.Text).OrderBy(t => t));
        }

        [Fact]
        public void AddObjective_IgnoresAVariableThatDoesNotRepeat()
        {
            Initialize();
            // CPT:Title does not allow multiples, so the call returns an empty string and adds no
            // Objective node.
            Assert.Equal("", _manager.AddObjective(new CustomXmlEventArgs("CPT:Title") { Text = "x" }));
            Assert.Equal(0, _data.SelectNodes("//ns0:Objective").Count);
        }
    
        [Fact]
        public void TableData_ParsedOnEnterGivesTheTreeWithThePrimaryEndpointsInTheSynopsis()
        {
            Initialize();
            var control = _document.ContentControls.Add();
            var args = new ObjectivesEndpointsEventArgs
            {
                ContentControlText = TableText,
                EventArgs = new ContentControlEventArgs { UserControlData = control }
            };
            // Parsing TableText gives Objective A with Endpoints 1 and 2 under Primary, and
            // Objective B with Endpoint 3 under Secondary; the manager receives this when the
            // control is entered.
            args.TableData = _container.Resolve<ObjectivesEndpointsManager>().ParseTable(this, args);

            _manager.OnControlEnter(this, args);
            var tree = _manager.UpdateLibraryTreeData(this, new CustomXmlEventArgs
            {
                EventType = CustomXmlEventType.OnEnter, LibraryTreeData = new List<LibraryTreeParent>()
            });

            var children = tree.Single().Children;
            // Objectives come first, under Root. Endpoints follow, with the parent tag built from
            // the objective's index and its variable name; for example Endpoint 3 sits under
            // 1.CPT:ObjectivesSecondary.
            Assert.Equal(new[] { "Primary Objective #1|Root", "Secondary Objective #1|Root", "Endpoint 1|0.CPT:ObjectivesPrimary",
                "Endpoint 2|0.CPT:ObjectivesPrimary", "Endpoint 3|1.CPT:ObjectivesSecondary" }, children.Select(c => c.Title + "|" + c.ParentTag));
            // Only the primary objective's endpoints start checked for the synopsis; Endpoint 3,
            // under the secondary objective, does not.
            Assert.Equal(new[] { true, true, false }, children.Skip(2).Select(c => c.IsCheckBoxChecked));
        }

        [Fact]
        public void ExportData_IsTheParsedTableWithEachObjectivesEndpointsAsRelatedVariables()
        {
            var args = new ObjectivesEndpointsEventArgs { ContentControlText = TableText };
            args.TableData = _container.Resolve<ObjectivesEndpointsManager>().ParseTable(this, args);

            // Runs without Initialize, so the export needs only the parsed table.
            var xml = _container.Resolve<ICustomXmlManager>().GetObjectiveEndpointsDataXml(this, args);

            var objectives = Serializer.Deserialize<List<ExportData>>(xml);
            // The row heading picks the variable suffix, so Primary gives CPT:ObjectivesPrimary,
            // and each objective's endpoints become its related variables.
            Assert.Equal(new[] { "CPT:ObjectivesPrimary=Objective A", "CPT:ObjectivesSecondary=Objective B" },
                objectives.Select(o => o.VariableName + "=" + o.Value));
            Assert.Equal(new[] { "CPT:EndpointsPrimary=Endpoint 1", "CPT:EndpointsPrimary=Endpoint 2" },
                objectives[0].RelatedVariable.Select(o => o.VariableName + "=" + o.Value));
        }

        [Fact]
        public void UpdateSynopsis_TakesOnlyTheCheckedEndpoints_WithTwelveObjectives()
        {
            // Builds a WordprocessingML row with one single-run paragraph per cell.
            string Row(params string[] cells) => "<w:tr>" + string.Concat(cells.Select(c => $"<w:tc><w:p><w:r><w:t>{c}</w:t></w:r></w:p></w:tc>")) + "</w:tr>";
            // Wraps content in a content control with the given alias, which Word shows as its
            // title, and the ObjectivesAndEndpoints tag.
            string Control(string title, string content) => $"<w:sdt><w:sdtPr><w:alias w:val='{title}'/><w:tag w:val='ObjectivesAndEndpoints'/></w:sdtPr><w:sdtContent>{content}</w:sdtContent></w:sdt>";
            var numbers = Enumerable.Range(0, 12).ToList();
            // Appends an empty synopsis control titled Objective and Endpoints, then the source
            // table control with a header row, a Primary row and twelve objective rows.
            _document.Range(_document.Content.End - 1, _document.Content.End - 1).InsertXML(
                "<w:body xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main'><w:p/>" + Control("Objective and Endpoints", "<w:p/>") +
                Control("Objectives and Endpoints Table", "<w:tbl>" + Row("Objectives", "Endpoints") + Row("Primary", "", "") +
                    string.Concat(numbers.Select(i => Row("Objective " + i, "Endpoint " + i))) + "</w:tbl><w:p/>") + "</w:body>");
            // Only objectives 0 and 11 have their endpoint checked, which covers both ends of the
            // twelve.
            var objectives = numbers.Select(i => new ObjectivesEndpoints
            {
                Index = i, Endpoints = { new Endpoint { Index = 0, IsCheckedForSynopsis = i == 0 || i == 11 } }
            }).ToList();

            _container.Resolve<ProcessorUpdateSynopsis>().UpdateSynopsisTable(_document, objectives);

            // Word collections are one-based, so index 1 is the first matching control, the
            // synopsis.
            var synopsis = _document.SelectContentControlsByTitle("Objective and Endpoints")[1];
            // The synopsis gets the two headings and only the checked pairs. Cell ends "\r\a"
            // become bars so the text compares as one string.
            Assert.Equal("Primary Objectives|Primary Endpoints|Objective 0|- Endpoint 0|Objective 11|- Endpoint 11|", synopsis.Range.Text.Replace("\r\a", "|"));
        }

        [Fact]
        public void ParseTable_SkipsTheTwoCellsAfterAHeadingAndCellsBeforeTheFirst()
        {
            // Intro comes before the first heading, and the Objective and Endpoint header cells
            // follow Primary.
            var table = _container.Resolve<ObjectivesEndpointsManager>().ParseTable(this, new ObjectivesEndpointsEventArgs
            {
                ContentControlText = "Intro\aPrimary\aObjective\aEndpoint\a\aObjective A\a EP 1 \r\rEP 2\aObjective B\aEP 3\a"
            }).ToList();

            // Intro and the two cells after Primary are skipped, so numbering starts at Objective
            // A.
            Assert.Equal(new[] { "0:Objective A", "1:Objective B" }, table.Select(o => o.Index + ":" + o.Text));
            // Endpoint text splits on '\r' and is trimmed. The empty paragraph still yields an
            // endpoint, with empty text at index 1.
            Assert.Equal(new[] { "0:EP 1", "1:", "2:EP 2" }, table[0].Endpoints.Select(e => e.Index + ":" + e.Text));
            // The second objective's endpoints also take the Primary heading's title.
            Assert.All(table[1].Endpoints, e => Assert.Equal("CPT:EndpointsPrimary", e.Title));
        }
    }
}
