/*
 * Inspects a Word application for a protected view window and for the document being worked on,
 * reporting outcomes through the injected Diagnostics service. Exceptions from either method body
 * are shown and logged instead of rethrown: SetProtectedViewFlag then returns the stored flag,
 * GetActiveDocument returns null.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using static PriteZo.WELVANIX.Office.Interop.Library.Constant;

namespace PriteZo.WELVANIX.Office.Interop.Library.Helpers
{
    [UseCase(Ms_020_020_010_010_030_010)]
    public class ApplicationHelper
    {
        /// <summary>
        /// Both injected services are used without null checks, so they must be set before either
        /// method runs.
        /// </summary>
        [Dependency]
        public IDiagnostic Diagnostics { get; set; }

        public bool IsProtectedView { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }

        /// <summary>
        /// Sets the "IsProtectedView" flag.
        /// </summary>
        /// <param name="application">The instance of word application being opened.</param>
        public bool SetProtectedViewFlag(Microsoft.Office.Interop.Word.Application application)
        {
            try
            {
                // The flag is stored on the instance before it is returned, so later reads of
                // IsProtectedView see the latest result.
                IsProtectedView = application.ActiveProtectedViewWindow != null;

                if (IsProtectedView)
                {
                    Diagnostics.ShowMessage(this, new MessageEventArgs("PROTECTED active document found"));
                }

                return IsProtectedView;
            }
            catch (Exception e)
            {
                // Unlike GetActiveDocument, this message includes the stack trace.
                var message = "EXCEPTION:\r\n" + e.Message + e.StackTrace;

                Diagnostics.ShowMessage(this, new MessageEventArgs(message));

                Logger.Log(message);

                // If reading the window threw before the assignment, the earlier value is
                // returned; a true from a previous call stays true.
                return IsProtectedView;
            }
        }

        /// <summary>
        /// Retrieve the active document.
        /// </summary>
        /// <param name="application">The instance of word application being opened.</param>
        public Microsoft.Office.Interop.Word.Document GetActiveDocument(Microsoft.Office.Interop.Word.Application application)
        {
            try
            {
                // A protected view window takes precedence and its document is returned with no
                // diagnostic message.
                if (application.ActiveProtectedViewWindow != null)
                {
                    return application.ActiveProtectedViewWindow.Document;
                }

                // Requires both a non-null ActiveDocument and at least one open document before
                // reporting success.
                if (application.ActiveDocument != null && application.Documents.Count > 0)
                {
                    Diagnostics.ShowMessage(this, new MessageEventArgs(Constant.Ms_Active_document_found));
                    return application.ActiveDocument;
                }

                Diagnostics.ShowMessage(this, new MessageEventArgs(Constant.Ms_No_active_document_found));
                return null;
            }
            catch (Exception e)
            {
                // Only the exception message is kept here, with the bypass prefix and no stack
                // trace.
                var message = Constant.Ms_BYPASS__ + e.Message;
                Diagnostics.ShowMessage(this, new MessageEventArgs(message));
                Logger.Log(message);

                return null;
            }
        }
    }
}
