/*
 * Reads library content for callers that pass a FolderEventArgs. GetTextFile returns the text of a
 * file in the folder named by the LibraryLocation setting, and GetLibraryResource returns an
 * embedded resource stream with this class's assembly set on the args. Both throw
 * ArgumentException for any other argument type. Any other failure is published through
 * ClassBase's Log4Net channel and the method returns null.
 */
using Microsoft.Practices.Unity;
using System;
using System.IO;
using System.Reflection;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;

namespace PriteZo.WELVANIX.ILM.Data.Embedded
{
    public class EmbeddedUtil
        : ClassBase
    {
        /// <summary>
        /// Returns the file text, "" when the file does not exist, and null when reading fails, so
        /// callers can tell a missing file from an error.
        /// </summary>
        public string GetTextFile(object sender, EventArgs e)
        {
            string returnValue = string.Empty;
            var args = e as FolderEventArgs;
            if (args == null) { throw new ArgumentException($"{Constant.Ms_Was_expecting_type_FolderEventArgs}"); }
            try
            {
                // Assembly is filled in only when unset; the read below goes by LibraryLocation
                // and Filename alone.
                if (args.Assembly == null)
                {
                    args.Assembly = this.GetType().Assembly;
                }

                // Path.Combine returns Filename alone when it is rooted, e.g. "C:\x.txt"; a null
                // LibraryLocation makes it throw, which the catch turns into a null result.
                var read400 = Path.Combine(AppSettings.GetSetting("LibraryLocation"), args.Filename);
                if (File.Exists(read400))
                {
                    using (var rt = File.OpenText(read400))
                    {
                        if (rt == null) { return string.Empty; }
                        returnValue = rt.ReadToEnd();
                    }
                }

                return returnValue;
            }

            catch (Exception exc)
            {
                var args1 = Container.Resolve<Log4NetEventArgs>();
                args1.Exception = exc;
                args1.Message = exc.Message;
                args1.MethodName = Constant.Ms_GetLibraryResourceText__;

                base.PublishLog4NetException(this, args1);

                return null;
            }
        }

        public Stream GetLibraryResource(object sender, EventArgs e)
        {
            var thisEventArg = e as FolderEventArgs;
            if (thisEventArg == null) { throw new ArgumentException($"{Constant.Ms_Was_expecting_type_FolderEventArgs}"); }

            try
            {
                // Unlike GetTextFile, this always overwrites Assembly, so e carries this class's
                // assembly into GetEmbeddedResource whatever the caller set.
                thisEventArg.Assembly = this.GetType().Assembly;

                return e.GetEmbeddedResource();
            }
            catch (Exception exc)
            {
                var argsEx = (ExceptionEventArgs)Container.Resolve<Log4NetEventArgs>();
                argsEx.Exception = exc;
                argsEx.Message = exc.Message;
                argsEx.MethodName = Constant.Ms_GetLibraryResourceText__;

                base.PublishLog4NetException(this, argsEx);

                return null;
            }
        }
    }
}
