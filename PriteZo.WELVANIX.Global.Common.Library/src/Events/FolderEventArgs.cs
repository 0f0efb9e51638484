/*
 * Identifies an embedded file by assembly, folder and filename. FolderName starts as
 * "Embedded.Files".
 */
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using System;
using System.Reflection;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class FolderEventArgs : EventArgs
    {
        public Assembly Assembly
        {
            get { return _assembly; }
            set
            {
                // An AssemblyName set before Assembly is kept, so only a missing name is derived
                // from the assembly.
                if (AssemblyName == null)
                    AssemblyName = value.GetAssemblyName();
                _assembly = value;
            }
        }
        public string AssemblyName { get; set; }
        public string Filename { get; set; }
        public string FolderName { get; set; } = "Embedded.Files";
        private Assembly _assembly;
    }
}
