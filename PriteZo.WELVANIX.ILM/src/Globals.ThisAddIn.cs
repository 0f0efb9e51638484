using System;


namespace PriteZo.WELVANIX.ILM
{
    // 
    // This file contains the generated code for the project, and
    // should not be modified. If you need to access any of the objects
    // on this page, see "Accessing Word and Excel host item objects and controls"
    // at http://go.microsoft.com/fwlink/?LinkId=241143. For design-time
    // documentation for the host-level APIs and members available,
    // see "Programming the Microsoft Office Document Model" at
    // http://go.microsoft.com/fwlink/?LinkId=240407.
    // 

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "16.0.0.0")]
    internal sealed partial class Globals
    {
        private static ThisAddIn _ThisAddIn;

        private static Microsoft.Office.Tools.Word.ApplicationFactory _factory;

        private static ThisRibbonCollection _ThisRibbonCollection;

        private Globals()
        {
        }
        
        internal static ThisAddIn ThisAddIn
        {
            get
            {
                return _ThisAddIn;
            }
            set
            {
                if ((_ThisAddIn == null))
                {
                    _ThisAddIn = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Microsoft.Office.Tools.Word.ApplicationFactory Factory
        {
            get
            {
                return _factory;
            }
            set
            {
                if ((_factory == null))
                {
                    _factory = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                if ((_ThisRibbonCollection == null))
                {
                    _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "16.0.0.0")]
    internal sealed partial class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) :
                base(factory)
        {
        }
    }
}
