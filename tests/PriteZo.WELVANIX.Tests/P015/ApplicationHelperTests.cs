/*
 * Checks ApplicationHelper's protected-view handling against a Word application object: the flag
 * is set from whether a protected view window is active, and the document it reports comes from
 * that window first. Otherwise it falls back to the open document, and it gives null when none is
 * open. The helper is resolved from a Unity container with a debug logger and a no-op diagnostic.
 */
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Global.Common.Library.Implementation;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Office.Interop.Library.Helpers;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P015
{
    public class ApplicationHelperTests
    {
        private readonly ApplicationClass _application = new ApplicationClass();

        /// <summary>
        /// Resolving through the container supplies ApplicationHelper's logger and diagnostic
        /// dependencies.
        /// </summary>
        private readonly ApplicationHelper _helper = new UnityContainer()
            .RegisterType<ILogger, DebugLogger>()
            .RegisterType<IDiagnostic, DiagnosticNop>()
            .Resolve<ApplicationHelper>();

        [Fact]
        public void ProtectedView_IsDetectedAndItsDocumentComesFirst()
        {
            var open = _application.Documents.Add();
            // The protected document belongs to a separate Application, so the match below can
            // only come from the protected view window.
            var protectedDocument = new Application().Documents.Add();
            _application.ActiveProtectedViewWindow = new ProtectedViewWindow { Document = protectedDocument };

            // SetProtectedViewFlag both returns the result and stores it in IsProtectedView.
            Assert.True(_helper.SetProtectedViewFlag(_application));
            Assert.True(_helper.IsProtectedView);
            Assert.Same(protectedDocument, _helper.GetActiveDocument(_application));

            // Once the window is cleared, the flag drops and the ordinary open document is
            // returned again.
            _application.ActiveProtectedViewWindow = null;

            Assert.False(_helper.SetProtectedViewFlag(_application));
            Assert.False(_helper.IsProtectedView);
            Assert.Same(open, _helper.GetActiveDocument(_application));
        }

        [Fact]
        public void GetActiveDocument_WithNoDocumentOpen_GivesNull()
        {
            // Each test gets a fresh application; with no documents open the result is null and
            // the flag false.
            Assert.Null(_helper.GetActiveDocument(_application));
            Assert.False(_helper.SetProtectedViewFlag(_application));
        }
    }
}
