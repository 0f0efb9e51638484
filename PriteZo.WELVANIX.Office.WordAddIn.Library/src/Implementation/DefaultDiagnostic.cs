/*
 * Writes diagnostic messages to the injected logger only while IsDiagnostics is true. Each message
 * is prefixed with the sender's type name and, when the sender has a UseCase attribute, with "[D]"
 * and its id. GetDiagnosticMode reports whether a marker file exists under the user's Documents
 * folder. It does not set IsDiagnostics itself; callers decide what to do with the result.
 */
using System;
using System.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation
{
    public class DefaultDiagnostic: IDiagnostic
    {
        #region IMPLEMENTED PROPERTIES
        public bool IsDiagnostics { get; set; }
        [Dependency]
        public ILogger Logger { get; set; }
        #endregion
        #region IMPLEMENTED METHODS
        public void ShowMessage(object sender, params object[] args)
        {
            if (!IsDiagnostics) return;
            var message = String.Format("{0}: {1}", sender.GetType().Name, GetStringFromArgs(args));
            // Passing true also finds the attribute when it is declared on a base class of the
            // sender.
            var customAttributes = sender.GetType().GetCustomAttributes(typeof(UseCaseAttribute), true);
            if (customAttributes.Any())
            {
                var attribute = customAttributes.FirstOrDefault() as UseCaseAttribute;
                if(attribute != null)
                    message = String.Format("[D] {0} {1}", attribute.UseCaseId, message);
            }
            Logger.Log(message);
        }
        #endregion
        #region PRIVATE METHODS
        /// <summary>
        /// The first argument supplies the template, either as a string or as the Message of a
        /// MessageEventArgs, and a second argument fills it; any further arguments are ignored. For
        /// example, ("{0}.Process: Entered", "DefaultWordDocumentManager") gives
        /// "DefaultWordDocumentManager.Process: Entered". A first argument of any other type leaves
        /// the message "".
        /// </summary>
        private string GetStringFromArgs(params object[] args)
        {
            if (args == null) return "";
            var message = "";
            var obj = args.FirstOrDefault();
            if (obj != null)
            {
                if (args[0] is MessageEventArgs eventArgs)
                    message = eventArgs.Message;
                if (args[0].GetType().Name == "String")
                    message = string.Format("{0}", args[0]);
                if (args.Length > 1)
                    message = string.Format(message, args[1]);
            }

            return message;
        }
        #endregion

        public bool GetDiagnosticMode(object sender, EventArgs e)
        {
            try
            {
                // Personal is the user's Documents folder, so the marker is
                // CptLibraries\CptDiag.txt inside it.
                var baseLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                var marker       = string.Format("{0}\\CptLibraries\\CptDiag.txt", baseLocation);
                return System.IO.File.Exists(marker);
            }
            catch(Exception){}
            return false;
        }
    }
}
