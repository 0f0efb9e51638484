/*
 * Lets the user pick a library file and puts its path in the template utility shell box chosen by
 * EventArgs.Tag. The dialog opens in the directory of the path held by the IFileInformation three
 * parents above the main user control, and cancelling changes nothing. Picking for "MasterCpt"
 * also fills the content team and tech-enabled boxes when the name contains "Master".
 */
using Microsoft.Practices.Unity;
using System;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.ILM.Implementation.Processes
{
    [UseCase("020-010-010-070-020-050")]
    public class ProcessorLibraryFileSelect : LibraryBase
    {
        [Dependency]
        public IUserControl UserControl { get; set; }

        [Dependency]
        public IShell Shell { get; set; }

        /// <summary>
        /// Casts the injected shell, so it throws if Shell is not a CptTemplateUtilityShell; new
        /// hides the inherited member of the same name.
        /// </summary>
        public new PriteZo.WELVANIX.Common.Library.Controls.CptTemplateUtilityShell TemplateUtilityShell => (PriteZo.WELVANIX.Common.Library.Controls.CptTemplateUtilityShell)Shell;

        private Common.Library.Controls.CptMainUserControl CptMainUserControl => UserControl as Common.Library.Controls.CptMainUserControl;

        /// <summary>
        /// Throws when UserControl is not a CptMainUserControl, and is null when the third ancestor
        /// does not implement IFileInformation.
        /// </summary>
        private IFileInformation ParentShell => CptMainUserControl.Parent.Parent.Parent as IFileInformation;

        private string FilenameTextBox
        {
            get => ParentShell.FullFilePath;
            set => ParentShell.FullFilePath = value;
        }

        public ProcessorLibraryFileSelect()
        {
            LoggerMessage = "Processing Library File Selection";
        }

        public override void Process(EventArgs e = null)
        {
            Logger.Log("ProcessorLibraryFileSelect.Process: handling processing");

            var fd = new OpenFileDialog
            {
                Filter = "All files (*.*)|*.*|docx files (*.docx)|*.docx|xml files (*.xml)|*.xml|dotx files (*.dotx)|*.dotx",
                InitialDirectory = FilenameTextBox.JustDirectory(),
                Title = "Select a Library file"
            };

            if (fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var tag = EventArgs.Tag;
            switch (tag)
            {
                case "ContentTeamCpt":
                    TemplateUtilityShell.txtContentTeamCpt.Text = fd.FileName;
                    break;
                case "TechEnabledCpt":
                    TemplateUtilityShell.txtTechEnabledCpt.Text = fd.FileName;
                    break;
                case "MasterCpt":
                    TemplateUtilityShell.txtMasterCptFileLocation.Text = fd.FileName;
                    // For "C:\Cpt\Master-CPT.docx", the content team box gets
                    // "C:\Cpt\ContentTeam-CPT.docx" and the tech-enabled box gets
                    // "C:\Cpt\Template-CPT.docx". Every "Master" in the path is replaced, folder
                    // names included.
                    if (fd.FileName.Contains("Master"))
                    {
                        TemplateUtilityShell.txtContentTeamCpt.Text = fd.FileName.Replace("Master", "ContentTeam");
                        TemplateUtilityShell.txtTechEnabledCpt.Text = fd.FileName.Replace("Master", "Template");
                    }
                    break;
                // An unknown tag only logs after the dialog; no box is set.
                default:
                    Logger.Log($"You clicked on {tag} from {Name}.Process()");
                    break;
            }
        }
    }
}
