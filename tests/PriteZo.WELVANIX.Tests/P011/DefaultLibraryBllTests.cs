/*
 * Checks the default library business logic against a temporary folder: which files it lists,
 * which libraries' XML it reads, that a content-control base answers library calls itself, and
 * that the instructional-text control loads a tag's rich-text file. The constructor gives each
 * test a freshly initialized IoC container whose data facade is a folder-listing double and whose
 * LibraryLocation points at a new temp folder. Dispose puts the earlier container back and deletes
 * the folder. The IocContainer.Current collection keeps these tests from running alongside others
 * that replace the same container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Common.Library.Bll;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Common.Library.Processors.ContentControls;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Results;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P011
{
    [Collection("IocContainer.Current")]
    public class DefaultLibraryBllTests : IDisposable
    {
        /// <summary>Test double of the data facade: lists the folder's files (the only member the listing calls).</summary>
        private class FolderFacade : ICptDataFacade
        {
            /// <summary>
            /// Uses the extension argument as the Directory.GetFiles search pattern and strips the
            /// directories, so the business class sees bare names such as LIB-A.docx.
            /// </summary>
            public List<string> GetAllLibraryDataFilenames(string libraryFolder, string extension) =>
                Directory.GetFiles(libraryFolder, extension).Select(Path.GetFileName).ToList();
            public ICptDataAccessLayer DataAccessLayer { get; set; }
            public event EventHandler<FacadeEventArgs> FacadeEvent;
            /// <summary>
            /// Every other member throws, so a test that reaches one fails instead of quietly
            /// getting a default.
            /// </summary>
            public Task ChangeDataLayer(object sender, EventArgs e) => throw new NotSupportedException();
            public Task InitializeEnvironment(object sender, EventArgs e) => throw new NotSupportedException();
            public List<string> GetAppConfigLibraryNamesThisRelease(object sender, EventArgs e) => throw new NotSupportedException();
            public DataContainer GetAvailableLibraryWordDocFilenames(object sender, EventArgs e) => throw new NotSupportedException();
            public DataContainer GetLibraryContentAsXml(object sender, EventArgs e) => throw new NotSupportedException();
            public void GetInstructionalText(object sender, EventArgs e) => throw new NotSupportedException();
            public FacadeDalResult GetTechEnabledCptTags(object sender, EventArgs e) => throw new NotSupportedException();
            public FacadeDalResult GetTemplateHeaders(object sender, EventArgs e) => throw new NotSupportedException();
            public void UnpackageUpdates(object sender, EventArgs e) => throw new NotSupportedException();
        }

        /// <summary>
        /// Presenter double whose members do nothing; its ViewModel starts as a ViewModelBase
        /// rather than null.
        /// </summary>
        private class TextPresenter : IInstructionalTextPresenter
        {
            public IView View { get; set; }
            public IViewModel ViewModel { get; set; } = new ViewModelBase();
            public IPresenterProcessor PresenterProcessor { get; set; }
            public void Initialize(object sender, EventArgs e) { }
            public void OnLoaded(object sender, EventArgs e) { }
            public void SetInstructionalText(string instructionalText) { }
            public void ButtonClick(object sender, EventArgs e) { }
        }

        /// <summary>
        /// Taken before the constructor's Initialize call, so Dispose can restore it for later
        /// tests.
        /// </summary>
        private readonly IUnityContainer _previous = IocContainer.Current.Container;
        /// <summary>
        /// A new folder for each test instance. The trailing separator lets the tests build paths
        /// by plain concatenation, as in _folder + name + ".docx".
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "p011-lib-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        private readonly DefaultLibraryBll _bll;

        public DefaultLibraryBllTests()
        {
            Directory.CreateDirectory(_folder);
            var container = IocContainer.Current.Initialize().RegisterType<ICptDataFacade, FolderFacade>();
            var settings = container.Resolve<IAppSettings>().SetSetting("LibraryLocation", _folder);
            _bll = new DefaultLibraryBll { Container = container, AppSettings = settings, Logger = container.Resolve<ILogger>() };
        }

        public void Dispose()
        {
            IocContainer.Current.Container = _previous;
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void Libraries_AreTheFoldersWordAndXmlFilesAndOnlyLibFilesAreRead()
        {
            // Each name gets a .docx and an .xml whose library element carries the name.
            // readme.txt is the one file the listing should leave out.
            foreach (var name in new[] { "LIB-B", "LIB-A", "Notes" })
            {
                File.WriteAllText(_folder + name + ".docx", "");
                File.WriteAllText(_folder + name + ".xml", $"<library name=\"{name}\" />");
            }
            File.WriteAllText(_folder + "readme.txt", "");

            Assert.Equal(new[] { "LIB-A.docx", "LIB-A.xml", "LIB-B.docx", "LIB-B.xml", "Notes.docx", "Notes.xml" },
                _bll.GetAvailableLibraryFiles(null, null));

            // An entry may pack several documents separated by commas. Here the input names LIB-B,
            // Notes and LIB-A, yet only LIB-A and LIB-B come back, in that order, so Notes is
            // skipped.
            var data = _bll.CreateXElementFromXmlFiles(new DataEventArgs<List<string>>(new List<string> { "LIB-B.docx,Notes.docx", "LIB-A.docx" }));
            Assert.Equal(new[] { "LIB-A", "LIB-B" }, data.XmlData.Elements("library").Select(e => (string)e.Attribute("name")));
        }

        [Fact]
        public void GetAvailableLibraryFiles_RequiresTheLibraryLocation()
        {
            // An empty location makes the listing throw InvalidDataException.
            _bll.AppSettings.SetSetting("LibraryLocation", "");
            Assert.Throws<InvalidDataException>(() => _bll.GetAvailableLibraryFiles(null, null));
        }

        [Fact]
        public void ContentControlBase_LibraryCallsAnswerWithoutRecursing()
        {
            var libraries = new XElement("libraries");
            var control = new ContentControlBase();

            // The base answers both calls itself: the libraries element comes back as the same
            // object, and the filter yields no tree nodes.
            Assert.Same(libraries, control.LibraryToXElements(null, libraries));
            Assert.Empty(control.LibraryFilterToTreeNodes("LIB-A.docx|", libraries, ""));
        }

        [Fact]
        public void InstructionalTextControl_LoadsTheTagsRtfFileFromTheLibrarysRichTextFolder()
        {
            // The folder is named after the parent document without its extension, and the tag
            // IT:Safety becomes the file name IT-Safety. The .xps beside it holds no rich text, so
            // the assertions pass only if the .rtf is the file that is read.
            var folder = Directory.CreateDirectory(Path.Combine(_folder + "RichText", "Protocol")).FullName;
            File.WriteAllText(Path.Combine(folder, "IT-Safety.xps"), "PK\u0003\u0004 not rich text");
            File.WriteAllText(Path.Combine(folder, "IT-Safety.rtf"), @"{\rtf1\ansi Follow the safety rules.}");
            // Registers the presenter double on the container the constructor set up, so resolving
            // the control supplies it.
            var container = IocContainer.Current.Container.RegisterType<IInstructionalTextPresenter, TextPresenter>();
            var view = container.Resolve<InstructionalTextControl>();
            view.Initialize();

            var args = new InstructionalTextEventArgs("IT:Safety") { ParentDocument = "Protocol.docx", Text = "Plain" };
            container.Resolve<IEventAggregator>().GetEvent<InstructionalTextEvent>().Publish(args);

            // The handler records the file it chose on the event arguments, and the box shows the
            // RTF's text rather than the Plain text passed in.
            Assert.EndsWith("IT-Safety.rtf", args.RtfPath);
            Assert.Equal("Follow the safety rules.", view.rtbInstructionalText.Text.Trim());
        }
    }
}
