/*
 * Carries a folder, a file name and a file filter as strings for zip events.
 */
using System;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class ZipEventArgs : EventArgs
    {
        public string FileFilter { get; set; }
        public string Filename { get; set; }
        public string Folder { get; set; }
    }
}
