/*
 * Creates a company library from an embedded template and writes it to the filename typed in the
 * authoring shell's text box, unless that file already exists. It then calls the facade's
 * GetTechEnabledCptTags and logs whether the file was created or left alone.
 */
using Microsoft.Practices.Unity;
using System;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.ILM.Implementation.Processes.Libraries
{
    public class ProcessorCreateCompLib : LibraryBase
    {
        [Dependency]
        public ICptDataFacade Facade { get; set; }
        [Dependency]
        public IUserControl MainUserControl { get; set; }

        public ProcessorCreateCompLib()
        {
            LoggerMessage = "Create company library request completed (see status window for results)";
        }

        public override void Process(EventArgs e = null)
        {
            // The shell is reached by going up three parents from the injected user control. The
            // control must sit at exactly that depth inside a CptLibraryAuthoringShell, or a cast
            // throws.
            var toFileName = ((CptLibraryAuthoringShell) ((System.Windows.Forms.UserControl) MainUserControl).Parent.Parent.Parent).txtCompanyLibraryFilename.Text;
            var u = Container.Resolve<ILM.Implementation.Libraries.EmbeddedFileUtil>();
            var le = new LibraryEventArgs
            {
                LibraryFilename = "CMPLIB-V001-PT-Custom-Library.docx", 
                OverrideOutputFilename = toFileName
            };

            Logger.Log($"{Name}.Process: handling processing [{toFileName}]");

            var f = u.CreateFileFromEmbeddedIfNotExist(this, le);
            Facade.GetTechEnabledCptTags(this, null);
            // A state of Exists means the target was already there and nothing was written; any
            // other state is reported as created.
            Logger.Log($"{Name}.Process: COMPLETED => {toFileName} {(f.State==Office.WordAddIn.Library.Types.EmbeddedStateType.Exists  ? " existed - did not overwrite (aborted)" : " did not exist - CREATED.")}");
        }


    }
}
