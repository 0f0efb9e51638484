using System;
using System.Reflection;
using System.Runtime.InteropServices;
using log4net;
using PriteZo.WELVANIX.Common.Library.Utils;

namespace PriteZo.WELVANIX.SharePointConnector
{
    /// <summary>
    /// Holds an opened Word document for a using block; Dispose lets go of the document object
    /// (closing it stays with the caller).
    /// </summary>
    public class WordDocument : IDisposable
    {
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public Microsoft.Office.Interop.Word.Document worddocument;

        public void Dispose()
        {
            try
            {
                if (worddocument != null && Marshal.IsComObject(worddocument))
                    Marshal.ReleaseComObject(worddocument);
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, SPConstants.Ms_Sharepoint, SPConstants.Ms_WordDocument + "." + SPConstants.Ms_Dispose, ex.ToString(), LogLevel.Error);
            }
            worddocument = null;
        }
    }
}
