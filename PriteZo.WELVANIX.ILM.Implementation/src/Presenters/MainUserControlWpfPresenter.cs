/*
 * Presents the task pane: it turns TreeEvent data into a WinForms tree of library content, shows
 * status and instructional text for the selected node or content control, and edits and saves
 * company-specific instructional text. Initialize has to run once the view, its DataContext and
 * the injected dependencies exist, because it registers the button factory, every EventAggregator
 * subscription and control event, and loads the template headers CleanTitle consults. Selecting a
 * node publishes an InstructionalTextEvent, and the Initialize subscriber turns that event into
 * pane text. A double-click either navigates in Word or inserts through the stored content
 * control. CheckedNodes, CurrentContentControl, the pop-out flag and the static current control
 * tag are shared across these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows;
using System.IO;
using System.Diagnostics;
using Microsoft.Office.Tools;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Common.DataContracts.Models;
using PriteZo.WELVANIX.Common.Data.Interfaces;
using PriteZo.WELVANIX.Common.Library.Connectors;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Common.Library.Extensions;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Results;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.Global.Common.Library.Utils;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.ILM.Implementation.Entities;
using PriteZo.WELVANIX.ILM.Implementation.Extensions;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using PriteZo.WELVANIX.SharePointConnector.Library;
using WordParaData = PriteZo.WELVANIX.Office.WordAddIn.Library.Entities.WordParaData;
using Control = System.Windows.Forms.Control;
using Clipboard = System.Windows.Forms.Clipboard;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using TreeNode = System.Windows.Forms.TreeNode;
using TreeNodeCollection = System.Windows.Forms.TreeNodeCollection;
using TreeView = System.Windows.Forms.TreeView;
using TreeViewEventArgs = System.Windows.Forms.TreeViewEventArgs;
using ToolStripButton = System.Windows.Forms.ToolStripButton;
using TreeViewEventHandler = System.Windows.Forms.TreeViewEventHandler;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using Word = Microsoft.Office.Interop.Word;
using System.Windows.Input;
using CheckBox = System.Windows.Controls.CheckBox;

namespace PriteZo.WELVANIX.ILM.Implementation.Presenters
{
    /// <summary>
    /// ViewModel is the view's DataContext cast with 'as', so it is null unless that DataContext is
    /// a CptMainUserControlViewModel. Most handlers use it directly, so the DataContext has to be
    /// in place before Initialize subscribes them.
    /// </summary>
    public class MainUserControlWpfPresenter : ClassBase, IMainUserControlPresenter
    {
        #region Fields
        /// <summary>
        /// <see cref="PresenterAction" /> DNM    
        /// <represents> Holds is pop out running state. </represents>
        /// </summary>
        private bool _isPopOut;
        /// <summary>
        /// <see cref="BaseClass" /> DNM  
        /// <represents> Holds word header information. </represents>>
        /// </summary>
        private List<WordHeaderInfo> _wordHeaderInfo;
        /// <summary>
        /// <see cref="BaseClass" /> DNM  
        /// <represents> Holds pop in running state. </represents>>
        /// </summary>
        private bool _isPopInClicked;
        /// <summary>
        /// <see cref="PresenterAction" /> DNM    
        /// <represents> Holds the currently selected control tag value</represents>
        /// </summary>
        private static string _currentControlTag = "NotDefined";
        #endregion
        #region Properties
        /// <summary>
        /// Raised last by OnButtonClick, after the internal button handlers have run, and raised
        /// directly by OnGenericEvent.
        /// </summary>
        public event EventHandler<EventArgs> GenericEvent;
        /// <summary>
        /// Raised through OnTreeNodeDoubleClick, which trvLibraryData_DoubleClick calls with the
        /// tree's own event arguments. OnTreeNodeDoubleClickEvent raises it with empty arguments.
        /// </summary>
        public event EventHandler<EventArgs> TreeNodeDoubleClickEvent;
        /// <summary>
        /// Raised only through OnTextBoxDoubleClickEvent.
        /// </summary>
        public event EventHandler<EventArgs> TextBoxDoubleClickEvent;
        /// <summary>
        /// Exposes the same flag that PopOutInInstText flips. Assigning it directly changes which
        /// way the next toggle goes, without resizing the panel or touching the task pane.
        /// </summary>
        public bool IsPopOut
        {
            get { return _isPopOut; }
            set { _isPopOut = value; }
        }
        /// <summary>
        /// <see cref="Library" /> DNM    
        /// <represents> Container - concrete implementation of the type IClassBase </represents>
        /// </summary>
        [Dependency]
        public IUnityContainer Container { get; set; }

        /// <summary>
        /// <see cref="Library" /> DNM    
        /// <represents> Container - concrete implementation of the type IClassBase </represents>
        /// </summary>
        protected IContentControlConcrete CurrentContentControl { get; set; }
        /// <summary>
        /// <see cref="Library.Interfaces.IClassBase" /> (Container Injected) <see cref="UnityContainer" />
        /// <represents> Container - concrete implementation of the type IClassBase </represents>
        /// </summary>
        [Dependency]
        public ICompanyDataFacade CompanyFacade { get; set; }
        /// <summary>
        /// <see cref="Library.Interfaces.IClassBase" /> (Container Injected) <see cref="UnityContainer" />
        /// <represents> Container - concrete implementation of the type IClassBase </represents>
        /// </summary>
        [Dependency]
        public IDataEventBll DataBll { get; set; }

        /// <summary>
        /// <see cref="Library.Interfaces.IClassBase" /> (Container Injected) <see cref="UnityContainer" />
        /// <represents> Container - concrete implementation of the type IClassBase </represents>
        /// </summary>
        [Dependency]
        public IDiagnostic Diagnostic { get; set; }

        /// <summary>
        /// <see cref="Library.Interfaces.IClassBase" /> (Container Injected) <see cref="UnityContainer" />
        /// <represents> Container - concrete implementation of the type IClassBase </represents>
        /// </summary>
        [Dependency]
        public ICptDataFacade DataFacade { get; set; }

        /// <summary>
        /// <see cref="PresenterAction" /> DNM    
        /// <represents> Cast of View to <see cref="ICptMainUserControl" />.</represents>
        /// </summary>
        public ICptMainUserControl CptView => (ICptMainUserControl)View;

        /// <summary>
        /// <see cref="PresenterAction" /> DNM    
        /// <represents> Cast of View DataContext to <see cref="CptMainUserControlViewModel" />.</represents>
        /// </summary>
        public CptMainUserControlViewModel ViewModel => View.DataContext as CptMainUserControlViewModel;

        /// <summary>
        /// The currently checked nodes to be inserted
        /// </summary>
        public List<LibraryTreeNode> CheckedNodes { get; set; } = new List<LibraryTreeNode>();

        public bool IsAuthorized { get; set; }

        public bool IsDeveloperCpt { get; set; }

        /// <summary>
        /// <see cref="ContentControl" /> DNM    
        /// <represents> User control to inject </represents>
        /// </summary>
        [Dependency]
        public IUserControl View { get; set; }

        /// <summary>
        /// <see cref="ContentControl" /> DNM    
        /// <represents> Instruction tab show/hide </represents>
        /// </summary>
        public bool IsHidingInstructionalTabs { get; set; } = true;

        /// <summary>
        /// <see cref="PresenterAction" /> DNM    
        /// <represents> Holds pop out / pop in running state. </represents>
        /// </summary>
        public bool PbIsPopInClicked
        {
            // HandleInstructionalTextPopOut sets this to true before every pop-out toggle, and
            // nothing in this class sets it back to false.
            get { return _isPopInClicked; }
            set { _isPopInClicked = value; }
        }

        /// <summary>
        /// + ButtonFactory
        /// </summary>
        public readonly List<Tuple<string, Action>> ButtonFactory = new List<Tuple<string, Action>>();
        /// <summary>
        /// Valid Buttons
        /// </summary>
        /// 
        private readonly Func<object, bool> _validButton = btnName => btnName != null && ".Edit.Save.Undo".Contains($"{btnName}");
        #endregion

        /// <summary>
        /// Climbs recursively through Parent until it reaches a node at Level 1 and returns that
        /// node. A root node (Level 0) has no parent and yields null. In the tree
        /// HandlePopulateTreeEvent builds, Level 0 is the group root and Level 1 is the per-file
        /// node keyed by filename, so a Level 3 node returns its grandparent, the file node.
        /// </summary>
        private TreeNode GetLevel1Node(TreeNode node)
        {
            if (node.Level == 1) return node;
            if (node.Parent != null) return GetLevel1Node(node.Parent);
            return null;
        }
        /// <summary>
        /// Runs on AfterSelect. Only LibraryTreeNode entries that have Data carry content. The
        /// per-file nodes are plain TreeNodes and reach the first bypass, which publishes the
        /// placeholder instruction. Group roots are LibraryTreeNodes without Data and only clear
        /// the status box.
        /// </summary>
        public void ProcessNode(TreeNode treeNode)
        {
            Logger.Log("{0}.ProcessNode: Handling NodeMouseClick event\r\n", Name);
            if (!(treeNode is LibraryTreeNode nodeClicked))
            {
                Logger.Log("BYPASS: {0}.ProcessNode bypassing because node is not LibraryTreeNode\r\n", Name);
                EventAggregator.GetEvent<InstructionalTextEvent>().LogAndPublish(Logger, this, "ProcessNode(treeNode==null)", new InstructionalTextEventArgs { Text = "No Instructions Found" });
                return;
            }
            if (nodeClicked.Data == null)
            {
                CptView.txtStatus.Text = "";
                Logger.Log("BYPASS: {0}.ProcessNode bypassing node.Data is null\r\n", Name);
                return;
            }

            WordParaData nodeData = nodeClicked.Data;
            // Writes the owning file node's Name (the filename key) into the shared WordParaData
            // on every selection, so later consumers of this data see the document it came from.
            // The value is null when there is no Level 1 ancestor.
            nodeClicked.Data.ParentDocument = GetLevel1Node(nodeClicked)?.Name;
            // Nodes under the file node named Table Data stop here, so neither instructional text
            // nor a status message is published for them.
            if (nodeData.ParentDocument != null && nodeData.ParentDocument == "Table Data")
            {
                return;
            }
            string instructionalText = GetInstructionalText(nodeClicked);
            // The Initialize subscriber for this event first tries to resolve a rich-text XPS path
            // from ParentDocument and the tag. Otherwise it merges company text with this Text
            // into the instructional text pane.
            EventAggregator.GetEvent<InstructionalTextEvent>().LogAndPublish(Logger, this, "ProcessNode(treeNode!=null)", new InstructionalTextEventArgs { ParentDocument = nodeClicked.Data.ParentDocument, ContentControlTag = $"{nodeClicked.Tag}", Text = instructionalText });
            string diagnostic = $"{Name}.ProcessNode:\r\nParent: {nodeData.ParentTag}\r\nTitle: {nodeData.Title}\r\nTag: {nodeData.Tag}\r\nInstructional Text [{nodeData.InstructionalText}]\r\n";
            // The status text is the node's Value, a blank line, then the diagnostic block only
            // while developer mode is checked. Each \n is then replaced by \r\n and a final \r\n
            // is added. With developer mode off and Value 'Dose 10 mg', the result is 'Dose 10
            // mg\r\n\r\n\r\n'.
            string statusMessage = string.Format("{0}\n\n{1}", nodeData.Value, CptView.chkDeveloperMode.IsChecked == true ? diagnostic : "").Replace("\n", "\r\n") + "\r\n";
            // The StatusEvent subscriber in Initialize trims User messages before passing them to
            // MessageHandler, so the trailing line breaks do not reach the status box.
            EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(statusMessage, StatusType.User));
        }

        /// <summary>
        /// Collects the node's own instructional text, then each ancestor's while the ancestor is a
        /// LibraryTreeNode at Level 2 or deeper, so file nodes and roots never contribute. Blank or
        /// whitespace-only texts are skipped, and the nearest text comes first. Example: a Level 4
        /// node with 'A', a Level 3 parent with '' and a Level 2 grandparent with 'B' give 'A', the
        /// '=' separator block with blank lines around it, then 'B'. With nothing collected, the
        /// result is empty.
        /// </summary>
        private string GetInstructionalText(LibraryTreeNode nodeClicked)
        {
            List<string> l = new List<string>();
            string st = string.Empty;
            st = nodeClicked.Data.InstructionalText ?? "";
            if (!string.IsNullOrEmpty(st.Trim()))
                l.Add(st);
            LibraryTreeNode parent = nodeClicked.Parent as LibraryTreeNode;
            for (; parent != null; parent = parent.Parent as LibraryTreeNode)
            {
                if (parent.Level < 2)
                    break;
                st = parent.Data.InstructionalText ?? "";
                if (!string.IsNullOrEmpty(st.Trim()))
                    l.Add(st);
            }
            st = string.Join("\r\n\r\n========================\r\n\r\n", l);
            return st;
        }


        /// <summary>
        /// Rebuilds the whole tree from a TreeEvent. Roots are the distinct Parent values, each
        /// root holds one node per distinct Filename, and each file node holds the children of that
        /// file's entry, nested by ParentTag. Null data only removes any Available Content root and
        /// collapses the grid splitter, leaving the rest of the tree in place.
        /// </summary>
        public void HandlePopulateTreeEvent(TreeEventArgs args)
        {
            string method = Name + $".HandlePopulateTreeEvent(args); ";
            Logger.Log(method + "HANDLING<TreeEvent> subscribed to in Initialize() method");
            var treeViewData = args.LibraryTreeData;

            //bypass
            if (treeViewData == null)
            {
                //make sure no 'Available Content' tree root exists
                TreeNodeCollection _nodes = CptView.trvLibraryData.Nodes;
                int count = _nodes.Count;
                // Runs from the last index down, so removing a node does not shift the positions
                // still to be checked.
                for (int i = count - 1; i >= 0; i--)
                {
                    if (_nodes[i].Text == "Available Content")
                    {
                        _nodes[i].Remove();
                    }
                }
                CptView.SetGridSplitter(0);
                return;
            }

            using (PerformanceMonitor monitor = new PerformanceMonitor($"{method}HandlePopulateTreeEvent: POPULATE TREEVIEW START <<<<<<"))
            {
                // Suspends repainting while nodes are added. EndUpdate is called both at the end
                // and before the early return on a duplicate tag, so any new exit path has to call
                // it as well.
                CptView.trvLibraryData.trvControl.BeginUpdate();

                TreeNodeCollection treeNodeCollection = CptView.trvLibraryData.Nodes;
                // Every non-null populate replaces all roots, including those left by an earlier
                // event.
                treeNodeCollection.Clear();
                monitor.Lapsed($"READING TREE DATA .... ");
                // The Distinct query is deferred, so it is enumerated again each time it is used,
                // including the Count and FirstOrDefault checks inside the child loop.
                IEnumerable<string> treeRoots = treeViewData.Select(r => r.Parent).Distinct();

                foreach (string rootText in treeRoots)
                {
                    //There are a certain places in the tree where filtering is disabled
                    bool filteringIsDisabled = (".Therapeutic Area.Participant Type.".Contains($".{rootText}."));
                    string filters = "";
                    // Only the Custom Tag root shows the active filter: the last '|'-separated
                    // part of FilterString, with a space added after each comma. Example: a
                    // FilterString of 'x|A,B' gives the root text 'Custom Tag (A, B)', while an
                    // empty last part adds nothing.
                    if (rootText == "Custom Tag")
                    {
                        filters = Container.Resolve<IFilterInformation>().FilterString.Split('|').LastOrDefault();
                        if (!string.IsNullOrEmpty(filters)) filters = " (" + filters.Replace(",", ", ") + ")";
                    }
                    // Maps each child Tag to its node so later children can find their parent by
                    // ParentTag. The map is cleared per file, so a ParentTag can only resolve to
                    // an earlier child of the same file.
                    Dictionary<string, LibraryTreeNode> dictParents = new Dictionary<string, LibraryTreeNode>();

                    LibraryTreeNode custTagRoot = new LibraryTreeNode() { Text = $"{rootText}{filters}" };
                    monitor.Lapsed($"PROCESSING STARTED {custTagRoot.Text} <<<<<<");

                    Font normalFont = new Font("Microsoft Sans Serif", 7, FontStyle.Bold);
                    Font customFont = new Font("Microsoft Sans Serif", 7, FontStyle.Bold | FontStyle.Italic);

                    // Both tests are substring checks against a fixed string, not equality checks.
                    // isCustomTag is true for 'Available Content', 'Custom Tag' or any fragment
                    // such as 'Content'. isAvailableContent is true for 'Available Content' or any
                    // fragment of it.
                    bool isCustomTag = "Available Content.Custom Tag".Contains(rootText);
                    bool isAvailableContent = "Available Content".Contains(rootText);
                    // Set once per root, so after the loop the splitter reflects the last root
                    // processed: 20 for Available Content, otherwise 0.
                    CptView.SetGridSplitter(isAvailableContent ? 20 : 0);
                    treeNodeCollection.Add(custTagRoot);

                    // With chkDiag checked, check boxes are hidden on roots, file nodes and nearly
                    // every child. The exception is children nested under an ExclusionCriteria
                    // root entry in a group where filtering is not disabled.
                    if (CptView.chkDiag.IsChecked == true)
                    {
                        custTagRoot.HideCheckBox();
                    }


                    if (isCustomTag)
                    {
                        custTagRoot.NodeFont = normalFont;
                        custTagRoot.Text = custTagRoot.Text;
                    }
                    IEnumerable<string> treeRootData =
                        treeViewData.Where(r => r.Parent == rootText).Select(n => n.Filename).Distinct();

                    foreach (string filename in treeRootData)
                    {
                        //clear them
                        dictParents.Clear();
                        // CheckedNodes is emptied for every file, so any check-box selection made
                        // before a repopulate is lost.
                        CheckedNodes.Clear();

                        // Nodes.Add(filename, filename) sets the node's Name to the filename. That
                        // Name is the key ContainsKey looks up here and the value GetLevel1Node
                        // later reports as ParentDocument.
                        TreeNode node = custTagRoot.Nodes.ContainsKey(filename)
                            ? custTagRoot.Nodes.Find(filename, false).FirstOrDefault()
                            : custTagRoot.Nodes.Add(filename, filename);

                        if (CptView.chkDiag.IsChecked == true)
                        {
                            node.HideCheckBox();
                        }

                        // Only the first entry with this Filename and Parent is used, so the
                        // children of any later entry with the same pair are not shown.
                        LibraryTreeParent parent = treeViewData.FirstOrDefault(f => (f.Filename == filename) && (f.Parent == rootText));
                        bool includeChildren = false;

                        foreach (LibraryTreeChild child in parent.Children)
                        {
                            // includeChildren is recalculated at each Root-level child and then
                            // applies to the nested children that follow, so Children must list
                            // each root entry before its descendants. Example: root tag
                            // 'ExclusionCriteria1' sets it to true, and the next root tag
                            // 'Inclusion' resets it to false.
                            if (child.ParentTag == "Root")
                            {
                                includeChildren = child.Tag.StartsWith("ExclusionCriteria");   //special case for exclusion
                            }

                            // Data and the node Text both come from CleanTitle, so they carry the
                            // same check mark and mapped prefix.
                            WordParaData nodeData = new WordParaData
                            {
                                Title = child.Title,
                                Tag = child.Tag,
                                ParentTag = child.ParentTag,
                                Data = CleanTitle(child),
                                Value = child.Content,
                                InstructionalText = CleanInstructionalText(child.InstructionalText),
                                Column = null,
                                IsCheckBoxChecked = child.IsCheckBoxChecked,
                                IsCheckBoxVisible = child.IsCheckBoxVisible,
                                WordOpenXml = child.WordOpenXml

                            };
                            LibraryTreeNode childNode = new LibraryTreeNode
                            {
                                Text = CleanTitle(child),
                                Data = nodeData,
                                Tag = child.Tag,
                            };

                            // A repeated Tag makes Dictionary.Add throw. For a nested child, this
                            // shows FAILED VALIDATION and abandons the whole population, leaving
                            // the tree partly built. For a repeated Root-level tag, the error is
                            // ignored: the first node stays in the map and the new node is still
                            // added to the tree below.
                            try
                            {
                                dictParents.Add(child.Tag, childNode);
                            }
                            catch (Exception ex)
                            {
                                if (child.ParentTag != "Root")
                                {
                                    MessageBox.Show($"Filename: {filename}\r\nTitle: {child.Title}\r\nTag: {child.Tag} \r\nParent Tag: {child.ParentTag}\r\n\r\n{ex.Message}", "FAILED VALIDATION", MessageBoxButtons.OK);
                                    CptView.trvLibraryData.trvControl.EndUpdate();
                                    return;
                                }
                            }

                            // Placement works as follows. Any tag containing 'Table' goes straight
                            // under the file node. Other nested children go under their mapped
                            // parent and are dropped if their ParentTag is not yet mapped.
                            // Remaining Root-level children go under the file node.
                            if ((child.Tag.Contains(@"Table")) || (child.ParentTag != "Root"))
                            {
                                if (child.Tag.Contains(@"Table"))
                                {
                                    node.Nodes.Add(childNode);
                                    if (CptView.chkDiag.IsChecked == true)
                                    {
                                        childNode.HideCheckBox(); ;
                                    }
                                }
                                else if (dictParents.ContainsKey(child.ParentTag))
                                {
                                    dictParents[child.ParentTag].Nodes.Add(childNode);
                                    if (includeChildren)
                                    {
                                        // Under an ExclusionCriteria root entry, children keep
                                        // their check boxes unless the group is Therapeutic Area
                                        // or Participant Type. The dot-delimited test in
                                        // filteringIsDisabled needs a whole group name, so 'Area'
                                        // alone becomes '.Area.' and does not match.
                                        if (filteringIsDisabled) { childNode.HideCheckBox(); }

                                        // Hides the grandparent's check box, which for a child of
                                        // a Root-level entry is the file node.
                                        if (CptView.chkDiag.IsChecked == true) { childNode.Parent.Parent.HideCheckBox(); }

                                    }
                                    else
                                    {
                                        if (CptView.chkDiag.IsChecked == true) { childNode.HideCheckBox(); }
                                    }

                                }

                            }
                            else
                            {
                                // Root-level tags carrying ':PlainText' lose that marker in
                                // Data.Tag and record it in Column instead, while the node's own
                                // Tag keeps the original. Example: 'Sponsor:PlainText' gives
                                // Data.Tag 'Sponsor' and Column ':PlainText'.
                                bool isColumnFilter = childNode.Data.Tag.Contains(":PlainText");
                                childNode.Data.Tag = childNode.Data.Tag.Replace(":PlainText", "");
                                childNode.Data.Column = isColumnFilter ? ":PlainText" : null;
                                node.Nodes.Add(childNode);
                                if (CptView.chkDiag.IsChecked == true)
                                {
                                    childNode.HideCheckBox();
                                }
                            }
                            // The update button is hidden for every child. It is shown again only
                            // when the tree has a single root whose text contains Objectives and
                            // Endpoints, and in that case each child is also scrolled into view.
                            ICptMainUserControl cv = (ICptMainUserControl)Container.Resolve<IUserControl>();
                            cv.btnUpdateSynopsis.Visibility = Visibility.Hidden;
                            if ((treeRoots.Count()==1 && treeRoots.FirstOrDefault().Contains("Objectives and Endpoints")))
                            {
                                childNode.EnsureVisible();
                                cv.btnUpdateSynopsis.Visibility = Visibility.Visible;
                            }
                            //highlight unformatted topics
                            if (isCustomTag)
                            {
                                // Within the Available Content root, and only when some entry
                                // belongs to Custom Tag, children get the font rule below and then
                                // skip the expansion block through continue.
                                if (node.Parent.Text.Contains("Available Content"))
                                {
                                    if (treeViewData.Any(f => f.Parent.Contains("Custom Tag")))
                                    {
                                        // Bold italic with a tooltip marks nodes whose Data.Tag
                                        // ends with ':Formatted', that have no Column and whose
                                        // data fails the ':PlainText' check. Everything else gets
                                        // the bold normal font. A bold font is also what the
                                        // double-click handler reads as insertable content.
                                        if (!string.IsNullOrEmpty(childNode.Data.Tag) && childNode.Data.Tag.EndsWith(":Formatted") &&
                                            (childNode.Data.Column == null) && !childNode.Data.Contains(":PlainText"))
                                        {
                                            childNode.NodeFont = customFont;
                                            childNode.ToolTipText = "Contains formatted text";
                                        }
                                        else
                                        {
                                            childNode.NodeFont = normalFont;
                                        }
                                        continue;
                                    }
                                }

                                // Clears the parent's own font so it uses the tree's font.
                                // EnsureVisible then makes the parent, and Root-level children
                                // themselves, visible by expanding their ancestors.
                                if (childNode.Parent != null)
                                {
                                    childNode.Parent.NodeFont = null;
                                    childNode.Parent.EnsureVisible();
                                    if (child.ParentTag == "Root")
                                    {
                                        childNode.EnsureVisible();
                                    }
                                    if (!string.IsNullOrEmpty(childNode.Data.Tag) && childNode.Data.Tag.EndsWith(":Formatted") &&
                                        (childNode.Data.Column == null) && !childNode.Data.Contains(":PlainText"))
                                    {
                                        childNode.NodeFont = customFont;
                                        childNode.ToolTipText = "Contains formatted text";
                                    }
                                    else
                                    {
                                        childNode.NodeFont = normalFont;
                                    }
                                    childNode.Text = childNode.Text;
                                }
                            }
                        }
                    }
                    monitor.Lapsed($"PROCESSING STOPPED {custTagRoot.Text} >>>>>>>>");
                }
                // Repainting resumes before the first root is scrolled into view.
                CptView.trvLibraryData.trvControl.EndUpdate();
                if (treeNodeCollection.Count > 0)
                {
                    treeNodeCollection[0].EnsureVisible();
                }
            }
            Logger.Log(Name + ".HandlePopulateTreeEvent: POPULATE TREEVIEW DONE >>>>>>");
            Logger.Log("");
        }

        /// <summary>
        /// Copies the status text to the clipboard when there is any, then clears the box only if
        /// chkClearTextBox is checked.
        /// </summary>
        public void HandleTextBoxDoubleClickEvent(object sender, EventArgs e)
        {
            Logger.Log("{0}.HandleTextBoxDoubleClickEvent", Name);
            string statusText = CptView?.txtStatus.Text;
            if (!string.IsNullOrEmpty(statusText))
            {
                Clipboard.SetText(statusText);
            }

            if (CptView.chkClearTextBox.IsChecked == true)
            {
                CptView.txtStatus.Text = "";
            }
        }

        /// <summary>
        /// Cleans special characters not accepted by Word
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        private string CleanInstructionalText(string title)
        {
            // Replaces every '?' with an apostrophe. A null value stays null, and
            // GetInstructionalText later treats a null text as empty.
            string cleanTitle = title?.Replace(@"?", @"'");
            return cleanTitle;
        }
        /// <summary>
        /// Cleans special characters not accepted by Word
        /// </summary>
        /// <param name="child"></param>
        /// <returns></returns>
        private string CleanTitle(LibraryTreeChild child)
        {
            // Builds the display title in three steps. It drops one leading ':' and, when the
            // child shows a check box, prefixes a check mark plus a space or three spaces. When no
            // template header has the child's tag prefix, or headers are not loaded, it prepends
            // AppSettings.GetMap for that prefix and a space. Example: Title ':Dose', visible and
            // checked, with no matching header, gives '{map} √ Dose'.
            string cleanTitle = child.Title;
            string tag = child.Tag.TextUpToDelimiter(@":");

            if (cleanTitle.StartsWith(":"))
            {
                cleanTitle = cleanTitle.Substring(1);
            }
            if (child.IsCheckBoxVisible)
            {
                cleanTitle = (child.IsCheckBoxChecked ? "√" : "  ") + @" " + cleanTitle;
            }

            var header = _wordHeaderInfo?.FirstOrDefault(h => h.Tag == tag);
            if (header == null)
            {
                cleanTitle = $"{ AppSettings.GetMap(tag)} {cleanTitle}";
            }

            return cleanTitle ?? "";
        }
        #region Initialization

        /// <summary>
        /// Handles only buttons whose names start with btnPopOut, and the suffix picks the action.
        /// FontLarger and FontSmaller change ViewModel.FontSize by one. FontBold switches
        /// UltraLight to Bold and any other weight to UltraLight, so Normal becomes UltraLight.
        /// Other suffixes, such as Edit or Save, are left to the button factory in OnButtonClick.
        /// </summary>
        private void HandleInstructionalTextButton(ToolStripButton button)
        {
            if (!button.Name.StartsWith("btnPopOut"))
            {
                return;
            }
            LogVerbose($"{Name}.HandleInstructionalTextButton: {button.Name} handling Execute");
            string command = button.Name.Substring("btnPopOut".Length);
            int fontSize = ViewModel.FontSize;

            switch (command)
            {
                case "FontLarger":
                    ViewModel.FontSize = fontSize + 1;
                    break;
                case "FontSmaller":
                    ViewModel.FontSize = fontSize - 1;
                    break;
                case "FontBold":
                    FontWeight weight = ViewModel.FontWeight;
                    ViewModel.FontWeight = weight == FontWeights.UltraLight ? FontWeights.Bold : FontWeights.UltraLight;
                    break;
            }
        }

        /// <summary>
        /// Reloads instructional text for the content control around the Word selection, and does
        /// nothing without an active Word application. The other add-in's interface supplies the
        /// name of the document property that identifies the document type. That property's value,
        /// stored in AppSettings.DocPropertyValue, selects '{folder}\{value}.Instructions.xml'. The
        /// folder is the SPInstructionalText setting when the configuration's IsSharePoint flag is
        /// set, and InstructionLocation otherwise. Any missing piece shows a warning and the
        /// placeholder text.
        /// </summary>
        private void HandleRefreshInstructionalTextButton(ToolStripButton button)
        {
            if (button.Name.Equals("btnRefreshInstructional"))
            {
                var wordInstance = Container.Resolve<ActiveWordInstance>();
                if (wordInstance.MobjActiveDocumentApplication == null)
                    return;

                (Container.Parent ?? Container).RegisterInstance("IsInstructionTextPresent", true);

                string templatePropName = string.Empty;
                ICPTRemoteAddin clsICPTRemoteAddin = ((ICPTRemoteAddin)new IcmRemoteAddInConnector().GetAddinInterfaceObject(wordInstance.MobjActiveDocumentApplication, "PriteZo.WELVANIX.ICM"));
                if (clsICPTRemoteAddin != null)
                {
                    templatePropName = clsICPTRemoteAddin.DocPropertyName;
                }

                string templateText = string.Empty;
                // templateText is the Tag of the content control containing the selection, or
                // empty when the selection is outside one. It is the key used to look up the
                // instructions.
                Word.ContentControl parentControl = wordInstance.MobjActiveDocumentApplication.Selection.ParentContentControl;
                if (parentControl != null) { templateText = parentControl.Tag; }

                if (!string.IsNullOrEmpty(templatePropName) && !string.IsNullOrWhiteSpace(templatePropName))
                {
                    AppSettings.DocPropertyValue = ((ICPTRemoteAddin)clsICPTRemoteAddin).DocumentTypeValue(wordInstance.MobjActiveDocumentApplication.ActiveDocument, templatePropName);
                    if (!string.IsNullOrEmpty(AppSettings.DocPropertyValue) && !string.IsNullOrWhiteSpace(AppSettings.DocPropertyValue))
                    {
                        Configurations configuration = Container.Resolve<Configurations>();
                        if (File.Exists((configuration != null && configuration.IsSharePoint ? AppSettings.GetSetting("SPInstructionalText") : AppSettings.GetSetting("InstructionLocation")) + "\\" +
                               AppSettings.DocPropertyValue + ".Instructions.xml"))
                        {
                            // The file's existence is only checked here; the data itself comes
                            // from DefaultInstructionalTextBll.GetInstructionalData.
                            var instructions = Container.Resolve<DefaultInstructionalTextBll>().GetInstructionalData();
                            var text = instructions.GetInstructionalText(templateText);
                            ViewModel.InstructionalText = text;
                        }
                        else
                        {
                            MessageBox.Show($"The Add-In will not display instructions as {AppSettings.DocPropertyValue}.Instructions.xml does not exist.", @"WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ViewModel.InstructionalText = "No Instructions Found";
                        }
                    }

                    else
                    {
                        MessageBox.Show($"The Add-In will not display instructions as we are unable to identify the {templatePropName} or it is empty", @"WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ViewModel.InstructionalText = "No Instructions Found";
                    }
                }

                else
                {
                    MessageBox.Show($"The Add-In will not display instructions as we are unable to identify the {templatePropName} or it is empty", @"WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ViewModel.InstructionalText = "No Instructions Found";
                }

            }
        }
        /// <summary>
        /// Acts only on buttons tagged PopOut, such as the one the TabButtonEvent subscriber
        /// builds, and records PbIsPopInClicked as true on every toggle.
        /// </summary>
        public void HandleInstructionalTextPopOut(ToolStripButton button)
        {
            string tag = button.Tag.ToString();

            if (tag != @"PopOut")
            {
                return;
            }
            PbIsPopInClicked = true;
            PopOutInInstText(tag);
        }

        /// <summary>
        /// Each call flips the pop-out state. Popped out, the embedded panel's height limits drop
        /// to 0 and IsPopout is set. Popped back in, they return to a minimum of 100 and a maximum
        /// of 500. The task pane's Visible always ends equal to the new state, because the only
        /// case the check skips is a hidden pane while popping in. The ViewModel changes happen
        /// even when the view is not hosted in a CustomTaskPane.
        /// </summary>
        public void PopOutInInstText(string PsTag)
        {
            RibbonUI ribbon = Container.Resolve<RibbonUI>();
            _isPopOut = !_isPopOut;

            Logger.Log("{0}.HandleInstructionalTextPopout: HANDLING button tag [{1}] toggle for state isPopout={2} ", Name, PsTag, _isPopOut);

            ViewModel.MaxHeight = _isPopOut ? 0 : 500;
            ViewModel.MinHeight = _isPopOut ? 0 : 100;
            ViewModel.IsPopout = _isPopOut;

            if (!(CptView.Tag is CustomTaskPane pane))
            {
                MessageBox.Show("This is only supported when this control is used in Word documents");
            }
            else
            {
                if (pane.Visible || _isPopOut)
                {
                    pane.Visible = _isPopOut;
                }

                var popout = CptView as WfWpfMainUserControl;
                popout.GspInstructionalText.Visibility = _isPopOut ? Visibility.Collapsed : Visibility.Visible;
                popout.Row2.MinHeight = _isPopOut ? 0 : 33;
            }
            // InvalidateControl makes the Office ribbon query its callbacks for btnInstText again,
            // so that button can reflect the new state.
            ribbon.Ribbon.InvalidateControl(@"btnInstText");
        }
        #endregion
        /// <summary>
        /// Attached only for the duration of SaveHandler's SaveCompanyText call. It reports a
        /// DataSaved event raised during that call, naming the tag that was current at the time.
        /// </summary>
        private void Facade_DataEvent(object sender, DataEventArgs e)
        {
            if (e.EventType == DataEventType.DataSaved)
            {
                System.Windows.MessageBox.Show($"Saved instructional text for [{_currentControlTag}]", @"COMPANY SPECIFIC INSTRUCTIONAL TEXT");
            }
        }

        /// <summary>
        /// The combined text has the layout company + U+00A0 + "\r\n" + 40 dashes + "\r\n" + U+00A0
        /// + system text. Splitting once on that separator gives the company and the system part. For
        /// example, "Co{A0}\r\n----\r\n{A0}Sys" becomes ["Co", "Sys"].
        /// </summary>
        private void EditHandler()
        {
            // Keeps the full text for Undo, then splits it once, and only the company part before
            // the separator is shown for editing. Without a separator, the company part is empty
            // and the whole text is treated as system text: 'Sys' gives OriginalInstructionalText
            // 'Sys' and an empty edit box. The limit of 2 keeps any later separator inside the
            // system part.
            ViewModel.UndoInstructionalText = GetInstructionalText();
            var splitText = ViewModel.UndoInstructionalText.Split(new[] { $"{(char)0xA0}\r\n{"-".Repeat(40)}\r\n{(char)0xA0}" }, 2, StringSplitOptions.None);
            ViewModel.OriginalCompanyInstructionalText = splitText.Length > 1 ? splitText[0] : "";
            ViewModel.OriginalInstructionalText = splitText.Length > 1 ? splitText[1] : ViewModel.UndoInstructionalText;
            ViewModel.InstructionalText = splitText.Length > 1 ? splitText[0] : "";
            ViewModel.InstructionalTextIsReadOnly = false;
        }
        /// <summary>
        /// Restores the snapshot EditHandler took and locks the box. Without a prior Edit, the
        /// snapshot is whatever UndoInstructionalText already held.
        /// </summary>
        private void UndoHandler()
        {
            ViewModel.InstructionalText = ViewModel.UndoInstructionalText;
            ViewModel.InstructionalTextIsReadOnly = true;
        }
        /// <summary>
        /// Saves the edit box as company text for the current control tag. The separator built in
        /// syncText must stay identical to the one used in Initialize's InstructionalTextEvent
        /// subscriber and split in EditHandler.
        /// </summary>
        private void SaveHandler()
        {
            Func<string, string, string> syncText = (companyIt, it) => !string.IsNullOrEmpty(companyIt) ? $"{companyIt}{(char)0xA0}\r\n{"-".Repeat(40)}\r\n{(char)0xA0}{it}" : it;
            string companyText = GetInstructionalText(); // uses ViewModel.InstructionalText which is raw text in editbox
            // The displayed text becomes the company text plus the separator with an empty system
            // part, or empty when no company text was entered; the system text is not appended
            // back. Example: 'Check dose' becomes 'Check dose', U+00A0, \r\n, 40 dashes, \r\n,
            // U+00A0.
            ViewModel.InstructionalText = syncText(companyText, "");
            ViewModel.InstructionalTextIsReadOnly = true;
            DataEventArgs eventArgs = new DataEventArgs(this, companyText, _currentControlTag);
            var facade = Container.Resolve<ICompanyDataFacade>();
            // The handler is attached just for this call and removed right after, so only a
            // confirmation raised during SaveCompanyText is shown.
            facade.DataEvent += Facade_DataEvent;
            facade.SaveCompanyText(this, eventArgs);
            facade.DataEvent -= Facade_DataEvent;
        }

        /// <summary>
        /// Returns the raw edit box text, unlike the tree-node overload, which merges ancestor
        /// texts.
        /// </summary>
        private string GetInstructionalText()
        {
            return ViewModel.InstructionalText;
        }

        /// <summary>
        /// Meant to run once, because each call adds another set of factory entries, aggregator
        /// subscriptions and control event handlers. Order matters here. BuildUp must precede the
        /// instructional text control's Initialize. The InstructionalTextEvent subscription is in
        /// place before DataBll.Initialize.
        /// </summary>
        public void Initialize()
        {

            // Keys are matched against button names with the btnPopOut prefix removed, so
            // btnPopOutSave runs SaveHandler.
            ButtonFactory.Add(new Tuple<string, Action>(@"Edit", EditHandler));
            ButtonFactory.Add(new Tuple<string, Action>(@"Save", SaveHandler));
            ButtonFactory.Add(new Tuple<string, Action>(@"Undo", UndoHandler));

            EventAggregator.GetEvent<ProcessEvent>().Subscribe(processEventArgs =>
            {
                var args = processEventArgs.EventArgs.As<CommandEventArgs>();

                // CanExecute queries return early, so only actual executions are handled.
                if (args.IsCanExecute) { return; }  // This is a 'WHEN'

                // WPF check boxes go to OnCheckBoxClick. WPF buttons that have a name and an
                // OnClick event are copied into a ToolStripButton with the same Name and Tag, so
                // they follow the same OnButtonClick path as the WinForms toolbar.
                if (processEventArgs.Data is CheckBox checkbox)
                {
                    LogInfo($"{Name}.Initialize: HANDLED CHECKBOX <ProcessEvent> Tag=[{checkbox.Tag}] " + $"{checkbox.Name}.{args.EventType} IsChecked=[{checkbox.IsChecked}] ");
                    OnCheckBoxClick(this, processEventArgs);

                }

                if (processEventArgs.Data is System.Windows.Controls.Button button)
                {
                    var name = string.IsNullOrEmpty(button.Name) ? "<No Name>" : button.Name;
                    LogInfo($"{Name}.Initialize: HANDLED BUTTON <ProcessEvent> Tag=[{button.Tag}] " + $"{name}.{args.EventType} ");
                    if (!string.IsNullOrEmpty(button.Name) && args.EventType == CommandEventType.OnClick)
                    {
                        LogInfo($"{Name}.Initialize: HANDLED <ProcessEvent> Tag=[{button.Tag}] transferring name/tag " + "to Toolstrip button and invoking OnButtonClick");
                        ToolStripButton b = new ToolStripButton { Name = button.Name, Tag = button.Tag };
                        OnButtonClick(b, processEventArgs);
                    }
                }
            });
            // BuildUp injects the container's dependencies into the existing instructional text
            // control, which has to happen before its Initialize call below.
            Container.BuildUp(CptView.ctlInstructionalText);

            // chkDiag is checked before its Checked and Unchecked handlers are attached, so this
            // assignment does not turn tree check boxes on. They stay off until the box is
            // unchecked and checked again.
            CptView.chkDiag.IsChecked = true;
            CptView.trvLibraryData.ShowNodeToolTips = true;
            CptView.trvLibraryData.trvControl.CheckBoxes = false;
            CptView.chkDiag.Checked += (sender, args) =>
                                            {
                                                CptView.trvLibraryData.trvControl.CheckBoxes = true;
                                                CptView.trvLibraryData.trvControl.Refresh();
                                            };
            CptView.chkDiag.Unchecked += (sender, args) =>
                                            {
                                                CptView.trvLibraryData.trvControl.CheckBoxes = false;
                                                CptView.trvLibraryData.trvControl.Refresh();
                                            };

            CptView.ctlInstructionalText.Initialize();

            #region Event Subscriptions

            CptView.ctlInstructionalText.ButtonClick += OnButtonClick;


            // Busy/Warning icons visibility
            CptView.lblProgressMessage.VisibleChanged += (sender, args) =>
            {
                CptView.lblProgressMessage.Visible = CptView.btnUpdateSynopsis.Visibility==System.Windows.Visibility.Visible;
            };

            CptView.tbtnRefreshLibraries.Click += OnButtonClick;

            CptView.tbtnPopout.Click += OnButtonClick;

            CptView.trvLibraryData.TreeNodeDoubleClickEvent += trvLibraryData_DoubleClick;
            // Selecting a node, by mouse or keyboard, runs ProcessNode to publish its status and
            // instructional text.
            CptView.trvLibraryData.AfterSelect += (sender, args) => { ProcessNode(args.Node); };

            // Checking a node that has children expands it, copies its state to each direct child
            // and records each child in CheckedNodes through UpdateListWithNode. A leaf records
            // itself, while a node with children is not itself passed to UpdateListWithNode.
            CptView.trvLibraryData.trvControl.AfterCheck += (sender, args) =>
            {
                if (args.Node.Nodes.Count > 0)
                {
                    args.Node.Expand();
                    foreach (TreeNode childNode in args.Node.Nodes)
                    {
                        childNode.Checked = args.Node.Checked;
                        CheckedNodes.UpdateListWithNode(childNode);
                    }
                }
                else
                {
                    CheckedNodes.UpdateListWithNode(args.Node);

                }

            };

            CptView.txtStatus.MouseDoubleClick += HandleTextBoxDoubleClickEvent;

            EventAggregator.GetEvent<AdditionalInputEvent>().Subscribe(args =>
            {
                Logger.Log("HANDLED<AdditionalInputEvent>: handled by {0}.Initialize()", GetType().FullName);
                // Keeps the content control that is waiting for input, so a later double-click on
                // a bold node can hand it the selection and call Process.
                CurrentContentControl = args.Processor;
            }, true);


            EventAggregator.GetEvent<InstructionalTextEvent>().Subscribe(args =>
            {
                //Subscriber for template type button click, if the editbox is visible then default to the system instructions
                Logger.Log("HANDLED<InstructionalTextEvent>: handled by {0}.Initialize()", GetType().FullName);
                
                // A pending edit is abandoned when a new control is selected. The snapshot from
                // EditHandler is restored, and the Edit button is shown again in place of Save and
                // Undo.
                if (ViewModel.InstructionalTextIsReadOnly == false)
                {
                    ViewModel.InstructionalText = ViewModel.UndoInstructionalText;
                    ViewModel.InstructionalTextIsReadOnly = true;
                    CptView.btnPopOutEdit.Visibility = Visibility.Visible;
                    CptView.btnPopOutSave.Visibility = Visibility.Hidden;
                    CptView.btnPopOutUndo.Visibility = Visibility.Hidden;
                }

                // Static field, so the tag is shared by every instance of this presenter.
                // SaveHandler and Facade_DataEvent use it as the save key and message label.
                _currentControlTag = args.ContentControlTag;
                Configurations Settings = Container.Resolve<Configurations>();

                //content control has owner document and is a master template or company template
                if (args.ParentDocument != null && args.RtfPath == null)
                {
                    // The XPS path is '{library folder}RichText\{document name without
                    // extension}\{tag with ':' as '-'}.xps'. The folder is SPLibraryDataFolderPath
                    // under IsSharePoint and LibraryLocation otherwise, joined without adding a
                    // separator. Example: folder 'Lib\', document 'Study.docx' and tag
                    // 'Dose:Formatted' give 'Lib\RichText\Study\Dose-Formatted.xps'. RtfPath is
                    // set only if the file exists.
                    string xpsFileName = args.ContentControlTag.Replace(@":", "-");
                    string libraryLocation = Settings != null && Settings.IsSharePoint ? AppSettings.GetSetting("SPLibraryDataFolderPath") : AppSettings.GetSetting("LibraryLocation");
                    string parentName = Path.GetFileNameWithoutExtension(args.ParentDocument);
                    string xpsPath = libraryLocation + @"RichText\" + parentName + @"\" + xpsFileName + ".xps";
                    if (File.Exists(xpsPath))
                    {
                        args.RtfPath = xpsPath;
                    }
                }

                //content control has no associated document and TOC is assumed.
                if (args.ParentDocument == null && args.RtfPath == null && args.ContentControlTag != null)
                {
                    // Without a parent document, the same path layout is tried under the file name
                    // from the MasterCpt setting.
                    var xpsFileName = args.ContentControlTag.Replace(@":", "-");
                    var libraryLocation = Settings != null && Settings.IsSharePoint ? AppSettings.GetSetting("SPLibraryDataFolderPath") : AppSettings.GetSetting("LibraryLocation");
                    var parentName = Path.GetFileNameWithoutExtension(AppSettings.GetSetting("MasterCpt"));
                    var xpsPath = libraryLocation + @"RichText\" + parentName + @"\" + xpsFileName + ".xps";
                    if (File.Exists(xpsPath))
                    {
                        args.RtfPath = xpsPath;
                    }

                }

                // Rich-text content only switches the pane to the XPS file and clears the status,
                // leaving the instructional text as it was.
                ViewModel.XpsFilename = args.IsRtf ? args.RtfPath : null;

                ViewModel.Status = "";
                if (args.IsRtf)
                {
                    //ContentControl is rich text, do not display instructional text.
                    return;
                }


                // The company text read for this tag decides the layout. With no company text, the
                // pane shows the event's text or the placeholder. When the system text is only the
                // placeholder, it shows the company text and the separator. Otherwise it shows the
                // company text, the separator and the system text, which EditHandler can split
                // apart again.
                var companyInstructionText = CompanyFacade.ReadCompanyText(this,
                    new DataEventArgs(this, args.ContentControlTag));

                if (string.IsNullOrEmpty(companyInstructionText))
                {
                    ViewModel.InstructionalText = args.Text ?? "No Instructions Found";
                    return;
                }


                if (companyInstructionText != null && args.Text == "No Instructions Found")
                {
                    ViewModel.InstructionalText = $"{companyInstructionText}{(char)0xA0}\r\n{"-".Repeat(40)}\r\n{(char)0xA0}";
                    return;
                }


                ViewModel.InstructionalText = $"{companyInstructionText}{(char)0xA0}\r\n{"-".Repeat(40)}\r\n{(char)0xA0}{args.Text}";
            });



            //Load instructions on intialize
            DataBll.Initialize(this, EventArgs.Empty);

            EventAggregator.GetEvent<LibraryEvent>().Subscribe(args =>
            {
                // Only Payload library events fill the library name list.
                if (args.LibraryType != LibraryType.Payload) return;
                Logger.Log("HANDLED<LibraryEvent>: handled by {0}.Initialize()", GetType().FullName);
                // Only populate the library payload list if it has not already been populated.
                // This is to ensure that selecting a filter does not cause a later library load. 
                if (ViewModel.LstPayloadDataSource.Count == 0 ||
                    args.ContentControlEventArgs.FilterInformation.IsFilterListReset)
                {
                    Logger.Log($"{Name}.Initialize: Processing payload data to populate listbox with library names");
                    ViewModel.LstPayloadDataSource.Clear();
                    // Blank names are skipped. The list registered afterwards is a copy made by
                    // ToList, so later edits to LstPayloadDataSource do not change the registered
                    // instance.
                    foreach (var i in args.Data.Where(i => !string.IsNullOrEmpty(i)))
                    {
                        ViewModel.LstPayloadDataSource.Add(i);
                    }

                    // Now inform Product Filter Presenter of the new library names
                    Container.RegisterInstance("AppliedLibraryFilter", ViewModel.LstPayloadDataSource.ToList());
                }
                else
                {
                    Logger.Log($"BYPASS: {Name}.Initialize ContentControlEventArgs.FilterInformation.IsFilterListReset = {args.ContentControlEventArgs.FilterInformation.IsFilterListReset} - bypassing population of library name listbox");
                }
            });

            EventAggregator.GetEvent<ProgressEvent>().Subscribe(args =>
            {
                // Only visibility events are handled: the Busy tag drives the progress label and
                // the Warning tag drives the WPF warning button. Other tags are ignored.
                if (args.EventType != ProgressEventType.Visibility)
                {
                    Logger.Log("BYPASSING: {0}.Initialize-ProgressEvent: does not handle {1}", GetType().FullName, args.EventType);
                    return;
                }

                Logger.Log($"{Name}.Initialize: HANDLED<ProgressEvent>: for [{args.Tag}] " + $"- Setting Warning control visible=[{args.IsVisible}]");

                string tag = $"{args.Tag}";

                switch (tag)
                {
                    case "Busy":
                        CptView.lblProgressMessage.Visible = args.IsVisible;
                        break;
                    case "Warning":
                        ((WfWpfMainUserControl)CptView).btnWarning.Visibility = args.IsVisible ? Visibility.Visible : Visibility.Collapsed;
                        break;
                }

            });

            #region Subscriptions

            //Subscriber for any status messages
            EventAggregator.GetEvent<StatusEvent>().Subscribe(args =>
            {
               
                // User messages are trimmed before display. Diagnostic messages reach
                // MessageHandler untrimmed and only when IsMessage is set, so image-only or
                // progress-only diagnostics change nothing. Other types are ignored.
                if (args.Type == StatusType.User)
                {
                    MessageHandler(args.Message?.Trim());
                }

                if (args.Type == StatusType.Diagnostic)
                {
                    if (!(args.IsMessage || args.IsImage || args.IsProgress)) { return; }
                    if (args.IsMessage)
                    {
                        MessageHandler(args.Message);
                    }
                }



            });

            EventAggregator.GetEvent<TabButtonEvent>().Subscribe(args =>
            {
                // The synthesized button carries only the PopOut tag, so OnButtonClick routes it
                // to HandleInstructionalTextPopOut and the pop-out state flips.
                ToolStripButton b = new ToolStripButton() { Tag = @"PopOut" };
                OnButtonClick(b, args);

            }, true);

            // A second double-click handler alongside the one attached earlier, which raises
            // TreeNodeDoubleClickEvent; both run on each double-click.
            CptView.trvLibraryData.TreeNodeDoubleClickEvent += (sender, eventArgs) =>
            {
                Logger.Log("{0}.Initialize<TreeNodeDoubleClickEvent>: ENTER >> handling double click of node", Name);
                LibraryTreeNode node = CptView.trvLibraryData.SelectedNode;

                // Nodes showing a check mark only toggle it and publish a CheckBoxEvent; nothing
                // is inserted. The text is rebuilt as '√' with no space, or four spaces, before
                // the title, so '√ Dose' becomes '    Dose' when unchecked.
                if (node?.Data != null && node.Data.IsCheckBoxVisible)
                {

                    string nodeText = node.Text.Replace("√", "").Trim();
                    node.Data.IsCheckBoxChecked = !node.Data.IsCheckBoxChecked;

                    if (node.Data.IsCheckBoxChecked)
                    {
                        node.Text = "√" + nodeText;
                    }
                    else
                    {
                        node.Text = @"    " + nodeText;
                    }

                    EventAggregator.GetEvent<CheckBoxEvent>().LogAndPublish(Logger, this, "Initialize", new CheckBoxEventArgs {EventDescription = node.Data.ParentTag, IsChecked = node.Data.IsCheckBoxChecked, Tag = node.Data, Title = node.Data.Title });

                    return;
                }
                if (node == null)
                {
                    Logger.Log("BYPASS: {0}.Initialize<TreeNodeDoubleClickEvent> No node selected for processing, aborting...", Name);
                    return;
                }

                // Nodes without a bold font navigate instead of inserting. The node is raised to
                // its Level 2 ancestor, Available Content entries are ignored, and a
                // WordPositionNavEvent carries the tag part returned by TextUpToChar. Bold nodes,
                // which HandlePopulateTreeEvent creates under roots where isCustomTag holds, are
                // inserted instead.
                if (!(node.NodeFont?.Bold == true))
                {
                    while (node.Level > 2)
                    {
                        node = (LibraryTreeNode)node.Parent;
                    }

                    //Ignore database double clicks
                    if (node.Parent?.Parent != null)
                    {
                        if (node.Parent.Parent.Text == "Available Content")
                        {
                            return;
                        }
                    }


                    string clickedTag = node.Tag.TextUpToChar(@":");
                    EventAggregator.GetEvent<WordPositionNavEvent>().LogAndPublish(Logger, this, "Initialize", new WordPositionNavEventArgs { ControlTag = clickedTag });
                }
                else
                {
                    if (CurrentContentControl == null)
                    {
                        Logger.Log("BYPASS: {0}.Initialize<TreeNodeDoubleClickEvent> current content control is null", Name);
                        return;
                    }
                    // The result is set before the blank check, so even a blank node leaves the
                    // result assigned and additional input marked as no longer required.
                    CurrentContentControl.IsAdditionalInputRequired = false;
                    // SelectedNodes refers to the CheckedNodes list itself, and that list is
                    // cleared after Process, so the processor has to read it during Process.
                    CurrentContentControl.EventArgs.Result = new TreeNodeResult { SelectedNode = node, SelectedNodes = CheckedNodes };

                    WordParaData data = node.Data;
                    // IsBlankMessage is true only for '<no content>' or '.', so a null or empty
                    // Value still proceeds to insertion.
                    if (data != null && IsBlankMessage(data.Value))
                    {
                        Logger.Log("{0}.Initialize<TreeNodeDoubleClickEvent>: EXIT << processing bypassed - no data to insert", Name);
                        MessageBox.Show(@"No data available to insert", @"NO DATA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The same args object is published again with IsVisible false to hide the
                    // Busy indicator once Process returns.
                    var progressArgs = new ProgressEventArgs { IsVisible = true, EventType = ProgressEventType.Visibility, Tag = "Busy" };
                    EventAggregator.GetEvent<ProgressEvent>().Publish(progressArgs);
                    CurrentContentControl.Process();
                    CheckedNodes.Clear();
                    progressArgs.IsVisible = false;
                    EventAggregator.GetEvent<ProgressEvent>().Publish(progressArgs);
                    Logger.Log("{0}.Initialize<TreeNodeDoubleClickEvent>: EXIT << processing complete", Name);
                }

            };

            //Event to reload template headers
            EventAggregator.GetEvent<TreeEvent>().Subscribe(HandlePopulateTreeEvent);
            Logger.Log($"{Name}.Initialize: handling Treeview events (NodeMouseClick, AfterSelect, TreeEvent) POPULATES treeview via HandlePopulateTreeEvent method.");


            var requestResult = DataFacade.GetTemplateHeaders(this, EventArgs.Empty);
            // Template headers are loaded after the TreeEvent subscription. Until they arrive,
            // CleanTitle finds no header and prefixes every title with its mapped name.
            _wordHeaderInfo = requestResult.GetData<List<WordHeaderInfo>>();

            EventAggregator.GetEvent<ControlEvent>().Subscribe(args =>
            {
                // Handles a drop on the add-in, using only the first dropped file.
                if (args.ControlType != ControlType.AddInDragDrop || args.ControlEvent != ControlEventType.Drop) return;
                string[] files = args.GetData<DragEventArgs>().Data.GetData(DataFormats.FileDrop) as string[];
                if (files == null || files.Length < 1) return;

                string xpsLibrary = AppSettings.GetSetting("LibraryLocation");
                string path = files.FirstOrDefault();
                string folder = Path.GetDirectoryName(path);
                string file = Path.GetFileNameWithoutExtension(path);

                // A file named CompanySpecific, with any extension, is handed to the company
                // facade instead of being copied. A success message follows a Success data event.
                if (file == "CompanySpecific")
                {
                    try
                    {
                        var facade = Container.Resolve<ICompanyDataFacade>();
                        facade.DataEvent += (s1, e1) =>
                        {
                            if (e1.EventType == DataEventType.Success)
                            {
                                System.Windows.Forms.MessageBox.Show(@"Transfer completed!", @"COMPANY LIBRARY");
                            }
                        };
                        facade.TransferFile(this, new FileEventArgs { Name = file, Path = folder, FullPath = path });
                    }
                    catch (Exception imex)
                    {
                        System.Windows.Forms.MessageBox.Show(Path.GetFileName(path) + " failed to transfer!! \r\n" + imex.Message);
                    }
                    return;
                }

                string destinationPath = xpsLibrary + file + ".zip";

                // Any other file must be a package whose name starts with 'pkg' and ends with
                // '.zip', ignoring case. It is copied to LibraryLocation plus the original name
                // and '.zip', so 'Pkg_A.ZIP' passes and goes to '{LibraryLocation}Pkg_A.zip'.
                // File.Copy does not overwrite, so an existing package with that name reports a
                // failure.
                if (Path.GetFileNameWithoutExtension(path.ToLower()).StartsWith("pkg") == false || path.ToLower().EndsWith(@".zip") == false)
                {
                    MessageBox.Show(@"You must provide a valid package (generated by authoring tool)", @"INVALID PACKAGE");
                    return;
                }

                try
                {
                    File.Copy(path, destinationPath);
                    MessageBox.Show(Path.GetFileName(path) + " successfully copied to \r\nCPT Libraries folder", @"FILE TRANSFER", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception imex)
                {
                    MessageBox.Show(Path.GetFileName(path) + " failed to transfer!! \r\n" + imex.Message);
                }
            });

            EventAggregator.GetEvent<ControlEvent>().Subscribe(args =>
            {
                // Every preference change is stored in settings. The edit-button preference also
                // sets the edit box visibility immediately.
                if (args.ControlType != ControlType.UserPreference || args.ControlEvent != ControlEventType.Change) return;



                var userPreference = args.GetData<UserPreference>();

                if (userPreference.Key == "EditButtonVisibilityKey")
                {
                    ViewModel.EditBoxVisibility = userPreference.Value ? Visibility.Visible : Visibility.Collapsed;
                }
                AppSettings.SetSetting(userPreference.Key, $"{userPreference.Value}");
            });

            EventAggregator.GetEvent<ControlEvent>().Subscribe(args =>
            {
                // A second subscriber to the same change events. It stores the
                // Prompt_to_Update_BuiltIn_Libraries value, which the handler above has also
                // stored.
                if (args.ControlType != ControlType.UserPreference || args.ControlEvent != ControlEventType.Change) return;

                var userPreference = args.GetData<UserPreference>();

                if (userPreference.Key == "Prompt_to_Update_BuiltIn_Libraries")
                {
                    AppSettings.SetSetting(userPreference.Key, $"{userPreference.Value}");
                }

            });
            // Applies the stored edit-button preference at start-up; later changes arrive through
            // the UserPreference subscriber.
            ViewModel.EditBoxVisibility = AppSettings.GetValue<bool>("EditButtonVisibilityKey") ? Visibility.Visible : Visibility.Collapsed;
            #endregion

            #endregion 

        }


        /// <summary>
        /// Treats only '&lt;no content&gt;' and '.' as blank, after trimming and lowercasing. So '
        /// &lt;No Content&gt; ' is blank, while null, empty or whitespace-only text is not.
        /// </summary>
        public bool IsBlankMessage(string message)
        {
            string msg = message?.Trim().ToLower();
            if (string.IsNullOrEmpty(msg))
            {
                return false;
            }
            return msg == "<no content>" || msg == ".";
        }

        /// <summary>
        /// Blank markers erase the status. Otherwise the message replaces the status when developer
        /// mode is unchecked. With developer mode checked, an unchecked chkStatusOrder puts the
        /// newest message first and a checked one appends it: status 'A' with message 'B' gives
        /// 'B\r\nA' or 'A\r\nB'. A null IsChecked fails the '== false' tests, so it acts like
        /// checked.
        /// </summary>
        public void MessageHandler(string statusMessage)
        {
            if (IsBlankMessage(statusMessage))
            {
                ViewModel.Status = "";   // Erase status
                return;
            }

            if ((CptView.chkDeveloperMode.IsChecked == false) == true)
            {
                ViewModel.Status = statusMessage;
                return;
            }
            if ((CptView.chkStatusOrder.IsChecked == false) == true)
            {
                ViewModel.Status = statusMessage + "\r\n" + ViewModel.Status;
                return;
            }
            ViewModel.Status = String.IsNullOrEmpty(ViewModel.Status) ? statusMessage : ViewModel.Status + "\r\n" + statusMessage;
            return;
        }

        /// <summary>
        /// Raises GenericEvent directly, skipping the button handling that OnButtonClick performs.
        /// </summary>
        public virtual void OnGenericEvent(object sender, EventArgs e)
        {
            Logger.Log("{0}.OnButtonClick: button tag = [{1}] ", Name, (sender as ToolStripButton)?.Tag ?? "<null>");
            GenericEvent?.Invoke(sender, e);
        }

        protected virtual void OnTreeNodeDoubleClickEvent()
        {
            TreeNodeDoubleClickEvent?.Invoke(this, EventArgs.Empty);

        }

        protected virtual void OnTreeNodeDoubleClick(EventArgs e)
        {
            TreeNodeDoubleClickEvent?.Invoke(this, e);

        }

        protected virtual void OnTextBoxDoubleClickEvent()
        {
            TextBoxDoubleClickEvent?.Invoke(this, EventArgs.Empty);

        }
        /// <summary>
        /// Every ToolStripButton passes through all three handlers, each of which ignores buttons
        /// it does not own, and then through the factory. GenericEvent is raised last for any
        /// sender, including senders that are not ToolStripButtons.
        /// </summary>
        public void OnButtonClick(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            Logger.Log("{0}.OnButtonClick: button tag = [{1}] ", Name, button?.Tag ?? "<null>");
            if (button != null)
            {
                HandleInstructionalTextButton(button);
                HandleRefreshInstructionalTextButton(button);
                HandleInstructionalTextPopOut(button);

                var test = button.Name;
                // Strips the btnPopOut prefix, so btnPopOutUndo gives 'Undo'. _validButton then
                // tests the name against '.Edit.Save.Undo' as a substring, so FontLarger is
                // rejected and the font buttons never reach the factory.
                if(test.Contains("btnPopOut"))
                {
                    test = button.Name.Substring("btnPopOut".Length);
                }
                var m = ButtonFactory.Find(f => f.Item1 == (test ?? ""));
                if (_validButton(test))
                {
                    m?.Item2();
                }
            }
            //Invoke generic events after all other event subscribers have handled the event
            GenericEvent?.Invoke(sender, e);
        }
        public void OnCheckBoxClick(object sender, EventArgs eventArgs)
        {
            var checkBox = (eventArgs as ProcessEventArgs)?.Data as CheckBox;
        }

        /// <summary>
        /// Forwards the tree's double-click arguments unchanged to TreeNodeDoubleClickEvent
        /// subscribers.
        /// </summary>
        private void trvLibraryData_DoubleClick(object sender, EventArgs e)
        {
            OnTreeNodeDoubleClick(e);
        }

        /// <summary>
        /// Dispatcher.Invoke runs the change synchronously on the status control's UI thread at the
        /// given priority. It can be called from another thread and blocks until the change is
        /// done. Hidden keeps the text's layout space, unlike Collapsed.
        /// </summary>
        public void SetImageStatusBarVisibility(bool PbIsStatusBarVisible, DispatcherPriority PobjPriority)
        {
            this.CptView.tbcStatusTreeview.Dispatcher.Invoke(PobjPriority,
                                                               (Action)(() =>
                    {
                        CptView.txtAvailableContent.Visibility = (PbIsStatusBarVisible) ? Visibility.Visible : Visibility.Hidden;
                    }));
        }

        /// <summary>
        /// Maps 1, 2 and 3 to WorkingHard0, WorkingHard1 and WorkingHard2. Any other index, such as
        /// 0 or 7, gives WorkingHard3.
        /// </summary>
        private static ImageSource GetImageUsingIndex(int imgIndex)
        {
            Image image = new Image();
            image.Source = new BitmapImage(new Uri(@"../Resources/Connected.png", UriKind.RelativeOrAbsolute));

            switch (imgIndex)
            {
                case 1:
                    image.Source = new BitmapImage(new Uri(@"../Resources/WorkingHard0.jpg", UriKind.RelativeOrAbsolute));
                    break;
                case 2:
                    image.Source = new BitmapImage(new Uri(@"../Resources/WorkingHard1.jpg", UriKind.RelativeOrAbsolute));
                    break;
                case 3:
                    image.Source = new BitmapImage(new
                                                 Uri(@"../Resources/WorkingHard2.jpg", UriKind.RelativeOrAbsolute));
                    break;
                default:
                    image.Source = new BitmapImage(new
                              Uri(@"../Resources/WorkingHard3.jpg", UriKind.RelativeOrAbsolute));
                    break;
            }

            return image.Source;
        }

    }
}
