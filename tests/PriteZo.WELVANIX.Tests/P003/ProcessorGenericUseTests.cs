using System.Collections.Generic;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.ILM.Implementation;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.SharePointConnector.Library;
using Unity;
using WordParaData = PriteZo.WELVANIX.Office.WordAddIn.Library.Entities.WordParaData;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>Insert library content (I4): the double-clicked node's content lands in the content control at the selection.</summary>
    public class ProcessorGenericUseTests : IlmFolders
    {
        [Fact]
        public void The_selected_node_content_is_inserted_after_the_selection_in_the_rich_text_control()
        {
            FolderDal.UpdateEnvironment(Container);
            Container.RegisterInstance(new Configurations());
            var LobjDoc = new Word.Application().Documents.Add();
            LobjDoc.Range().Text = "Objectives: \r";
            var LobjControl = LobjDoc.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, LobjDoc.Range(0, 12));
            LobjControl.Tag = "Objectives";
            LobjDoc.Range(12, 12).Select();

            var LobjFile = new TreeNode { Name = "CPTLIB-V001-PT-N01.docx" };
            var LobjNode = new LibraryTreeNode { Data = new WordParaData { Value = "Safety first.", Column = null } };
            LobjFile.Nodes.Add(LobjNode);
            var LobjProcessor = Container.Resolve<ProcessorGenericUse>();
            LobjProcessor.IsAdditionalInputRequired = false;
            LobjProcessor.LibraryTreeData = new List<LibraryTreeParent> { new LibraryTreeParent { Parent = "Available Content", Filename = LobjFile.Name } };
            LobjProcessor.EventArgs = new ContentControlEventArgs
            {
                UserControlData = LobjControl,
                WordDocument = new WordDocumentImplementation { WordDocumentInstance = LobjDoc },
                Tag = "Objectives",
                Result = new TreeNodeResult { SelectedNode = LobjNode }
            };

            LobjProcessor.Process();

            Assert.Equal("Objectives: Safety first.", LobjControl.Range.Text);
            Assert.Equal(LobjFile.Name, Settings.GetSetting("SelectedLibrary"));
            Assert.True(LobjDoc.Application.ScreenUpdating);
        }
    }
}
