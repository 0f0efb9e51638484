/*
 * Drives a Word add-in task pane user control made of a status box, a library tree, an
 * instructional-text panel and a payload list, using Prism event-aggregator events and WinForms
 * handlers. Initialize must run first: it hides tab headers, attaches UI handlers, subscribes to
 * events and, last, loads the template header list that CleanTitle reads. A TreeEvent rebuilds the
 * tree through HandlePopulateTreeEvent. Selecting a node runs ProcessNode, which publishes
 * InstructionalTextEvent and StatusEvent; this presenter also subscribes to both and uses them to
 * fill its own panes. Double-clicking a node toggles its check glyph, navigates Word, or hands the
 * node and CheckedNodes to the content control stored from AdditionalInputEvent.
 */
using Microsoft.Office.Tools;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Common.Library.Extensions;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.Global.Common.Library.Utils;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using PriteZo.WELVANIX.SharePointConnector.Library;
using WordParaData = PriteZo.WELVANIX.Office.WordAddIn.Library.Entities.WordParaData;

namespace PriteZo.WELVANIX.ILM.Implementation.Presenters
{
    [UseCase("020-020-010-030-160-010")]
    public class MainUserControlWinFormPresenter : ClassBase, IMainUserControlPresenter
    {
        /// <summary>
        /// Last value passed to UpdateProgressBar; the next call compares against it to decide
        /// whether the bar value is written.
        /// </summary>
        int _lastIndex;
        /// <summary>
        /// Height the text/tree splitter returns to when pop-out is switched off. SplitterMoved
        /// only stores distances above 100, so the 25-pixel pop-out collapse never replaces it.
        /// </summary>
        int _splitterHeight = 225;
        /// <summary>
        /// Updated to the main splitter's distance on every SplitterMoved of spcMain.
        /// </summary>
        int _mainSplitterHeight = 759;
        /// <summary>
        /// Toggled on each click of a button tagged "PopOut"; true means the instructional text is
        /// hidden and the custom task pane is shown.
        /// </summary>
        bool _isPopOut;
        /// <summary>
        /// Filled at the end of Initialize and read by CleanTitle for every tree item, so tree
        /// population depends on Initialize having completed.
        /// </summary>
        List<WordHeaderInfo> _wordHeaderInfo;

        /// <summary>
        /// Raised by OnButtonClick after any pop-out handling, and by OnGenericEvent, with the
        /// original sender passed through.
        /// </summary>
        public event EventHandler<EventArgs> GenericEvent;
        public event EventHandler<ItemDragEventArgs> TreeItemDragEvent;
        /// <summary>
        /// Raised through trvLibraryData_DoubleClick and OnTreeNodeDoubleClick whenever the library
        /// tree reports a node double-click, separately from the insertion handler attached in
        /// Initialize.
        /// </summary>
        public event EventHandler<EventArgs> TreeNodeDoubleClickEvent;
        public event EventHandler<EventArgs> TextBoxDoubleClickEvent;

        /// <summary>
        /// Gets or sets the container.
        /// </summary>
        /// <value>
        /// The container.
        /// </value>
        [Dependency]
        public IUnityContainer Container { get; set; }

        /// <summary>
        /// Set by the AdditionalInputEvent subscription and used by the tree double-click handler
        /// to insert a bold node. While it is null, that insertion path is bypassed.
        /// </summary>
        protected IContentControlConcrete CurrentContentControl { get; set; }
        /// <summary>
        /// Checked tree nodes, maintained by the AfterCheck handler through UpdateListWithNode. It
        /// is cleared for each file during tree population and after each insertion.
        /// </summary>
        public List<LibraryTreeNode> CheckedNodes { get; set; } = new List<LibraryTreeNode>();

        /// <summary>
        /// Gets or sets the diagnostic.
        /// </summary>
        /// <value>
        /// The diagnostic.
        /// </value>
        [Dependency]
        public IDiagnostic Diagnostic { get; set; }

        /// <summary>
        /// Gets or sets the view.
        /// </summary>
        /// <value>
        /// The view.
        /// </value>
        [Dependency]
        public IUserControl View { get; set; }

        /// <summary>
        /// Gets or sets the data facade.
        /// </summary>
        /// <value>
        /// The data facade.
        /// </value>
        [Dependency]
        public ICptDataFacade DataFacade { get; set; }

        /// <summary>
        /// Every view access in this presenter goes through this cast, so the injected View must be
        /// a CptMainUserControl or each access throws InvalidCastException.
        /// </summary>
        public CptMainUserControl CptView => (CptMainUserControl)View;

        /// <summary>
        /// Read only inside Initialize, so it must be set before Initialize runs to have any
        /// effect.
        /// </summary>
        public bool IsHidingInstructionalTabs { get; set; } = true;

        public bool IsAuthorized { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is developer CPT.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is developer CPT; otherwise, <c>false</c>.
        /// </value>
        public bool IsDeveloperCpt { get; set; }

        /// <summary>
        /// Both accessors throw NotSupportedException, so any read or write of this property fails.
        /// </summary>
        public bool PbIsPopInClicked
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Climbs parents recursively until a level-1 node is found. For example, a level-3 node
        /// returns its grandparent. A level-0 node, or a chain that ends without reaching level 1,
        /// gives null.
        /// </summary>
        TreeNode GetLevel1Node(TreeNode node)
        {
            if (node.Level == 1)
            {
                return node;
            }

            if (node.Parent != null)
            {
                return GetLevel1Node(node.Parent);
            }

            // couldnt find level 1 node but there is a parent so return null, so upstream processing bypassed
            return null;
        }

        /// <summary>
        /// Runs for every AfterSelect of the library tree. It publishes the node's combined
        /// instructional text to the instructional pane and the node's value to the status box.
        /// </summary>
        public void ProcessNode(TreeNode treeNode)
        {
            Logger.Log("{0}.ProcessNode: Handling NodeMouseClick event\r\n", Name);

            // check for node type
            if (!(treeNode is LibraryTreeNode nodeClicked))
            {
                Logger.Log("BYPASS: {0}.ProcessNode bypassing because node is not LibraryTreeNode\r\n", Name);
                // Publishing empty text clears the instructional pane. Because the event carries
                // no tag or parent document, the subscriber skips the RTF file lookup.
                EventAggregator.GetEvent<InstructionalTextEvent>().LogAndPublish(Logger, this, "ProcessNode(treeNode==null)", new InstructionalTextEventArgs { Text = "" });
                return;
            }

            // check for node data
            if (nodeClicked.Data == null)
            {
                // Only the status box is cleared here; the instructional pane keeps its previous
                // text.
                CptView.txtStatus.Text = "";

                Logger.Log("BYPASS: {0}.ProcessNode bypassing node.Data is null\r\n", Name);
                return;
            }

            WordParaData nodeData = nodeClicked.Data;

            // Re-computed on every click. The level-1 ancestor is the file node, created with the
            // filename as its key, so ParentDocument becomes that filename, or null if no level-1
            // ancestor exists.
            nodeClicked.Data.ParentDocument = GetLevel1Node(nodeClicked)?.Name;

            if (nodeData.ParentDocument != null)
            {
                // Nodes under a file node named "Table Data" stop here, leaving both panes
                // unchanged.
                if (nodeData.ParentDocument == "Table Data")
                {
                    return;
                }
            }

            string instructionalText = GetInstructionalText(nodeClicked);

            // ContentControlTag carries the node's Tag; the subscriber turns it into the RTF file
            // name under the parent document's folder.
            EventAggregator.GetEvent<InstructionalTextEvent>().LogAndPublish(Logger, this, "ProcessNode(treeNode!=null)",
                new InstructionalTextEventArgs()
                {
                    ParentDocument = nodeClicked.Data.ParentDocument,
                    ContentControlTag = $"{nodeClicked.Tag}",
                    Text = instructionalText
                });

            // Diagnostic details that are appended to the status message only when developer mode
            // is checked.
            string debugMessage = Name + ".ProcessNode:\r\n" + "Parent: " + nodeData.ParentTag + "\r\nTitle: " + nodeData.Title + "\r\nTag: " + nodeData.Tag + "\r\nInstructional Text [" + nodeData.InstructionalText + "]\r\n";
            // The "\n" to "\r\n" conversion is undone by the next line, which removes every
            // "\r\n". For example, Value "A\nB" with developer mode off becomes
            // "A\r\nB\r\n\r\n\r\n" here and "AB" after the removal.
            string message = $"{nodeData.Value}\n\n{(CptView.chkDeveloperMode.Checked ? debugMessage : "")}".Replace("\n", "\r\n") + "\r\n";
            message = message.Replace("\r\n", "");
            // This presenter's own StatusEvent subscription passes Message-type messages, trimmed,
            // to MessageHandler.
            EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(message, StatusType.Message));
        }

        /// <summary>
        /// Collects the node's own text first, then each LibraryTreeNode ancestor's text while the
        /// ancestor's level is 2 or more, nearest first. Example: a level-4 node with "C", an empty
        /// level-3 parent and a level-2 grandparent with "A" give "C", the separator block, then
        /// "A".
        /// </summary>
        string GetInstructionalText(LibraryTreeNode nodeClicked)
        {
            List<string> instructionalTextList = new List<string>();

            // Null becomes empty, and whitespace-only texts are skipped, so they add no empty
            // separator blocks.
            string instructionalText = nodeClicked.Data.InstructionalText ?? "";

            if (!string.IsNullOrEmpty(instructionalText.Trim()))
            {
                instructionalTextList.Add(instructionalText);
            }

            for (LibraryTreeNode treeNode = nodeClicked.Parent as LibraryTreeNode; treeNode != null; treeNode = treeNode.Parent as LibraryTreeNode)
            {
                if (treeNode.Level < 2)
                {
                    break;
                }

                instructionalText = treeNode.Data.InstructionalText ?? "";

                if (!string.IsNullOrEmpty(instructionalText.Trim()))
                {
                    instructionalTextList.Add(instructionalText);
                }
            }

            instructionalText = string.Join("\r\n\r\n========================\r\n\r\n", instructionalTextList);
            return instructionalText;
        }

        /// <summary>
        /// This is handling the TreeEvent raised by MainWindow when the App is launched (after Initialize())
        /// it broadcasts the entities that are used to populate the main treeview
        /// </summary>
        /// <param name="args"></param>
        public void HandlePopulateTreeEvent(TreeEventArgs args)
        {
            string mts = $"{Name}.HandlePopulateTreeEvent(args); ";
            Logger.Log(mts + "HANDLING<TreeEvent> subscribed to in Initialize() method");

            // A null list means libraries were removed; a non-null list fully rebuilds the tree.
            List<LibraryTreeParent> libTreeData = args.LibraryTreeData;

            // Clears the treeview when packages uninstalled and removed in Manage Library
            if (libTreeData == null)
            {
                var nodes = CptView.trvLibraryData.Nodes;

                // Leaves first two built-in nodes
                for (int i = nodes.Count - 1; i > 1; --i)
                {
                    nodes[i].Remove();
                }

                return;
            }

            using (PerformanceMonitor pm = new PerformanceMonitor(mts + $"HandlePopulateTreeEvent: POPULATE TREEVIEW START <<<<<<"))
            {
                // Suppresses repainting until EndUpdate. The validation-failure return below calls
                // EndUpdate itself so that the tree does not stay frozen.
                CptView.trvLibraryData.trvControl.BeginUpdate();

                TreeNodeCollection rootNodes = CptView.trvLibraryData.Nodes;
                // Unlike the null branch, this clears every root node, including the first two.
                rootNodes.Clear();

                pm.Lapsed("READING TREE DATA .... ");
                // Each distinct Parent value becomes one root node, in the order it first appears
                // in the data.
                IEnumerable<string> ienumRootNodeTypes = libTreeData.Select(r => r.Parent).Distinct();

                foreach (var rootText in ienumRootNodeTypes)
                {
                    // Wrapping both sides in dots makes only whole names match. "Therapeutic Area"
                    // matches through ".Therapeutic Area.", while "Area" gives ".Area." and does
                    // not.
                    bool isAdditionalContent =
                        ".Therapeutic Area.Participant Type.".Contains($".{rootText}.");

                    string filterStr = "";

                    if (rootText == "Custom Tag")
                    {
                        // Uses the text after the last '|' of the filter string. For example,
                        // "x|a,b" makes the root read "Custom Tag (a;b)". A string without '|' is
                        // used whole.
                        filterStr = Container.Resolve<IFilterInformation>().FilterString.Split('|').LastOrDefault();
                        if (!string.IsNullOrEmpty(filterStr))
                        {
                            filterStr = $" ({filterStr.Replace(",", ";")})";
                        }
                    }

                    // Maps tags to nodes so children can find their parent. It is cleared for each
                    // file, so parents resolve only within the same file.
                    var libDict = new Dictionary<string, LibraryTreeNode>();
                    var root = new LibraryTreeNode { Text = rootText + filterStr };

                    pm.Lapsed("PROCESSING STARTED " + root.Text + " <<<<<<");

                    Font boldFont = new Font("Microsoft Sans Serif", 7, FontStyle.Bold),
                        newFont = new Font("Microsoft Sans Serif", 7, FontStyle.Bold | FontStyle.Italic);

                    // Both checks test whether the long string contains rootText, so any exact
                    // substring matches. "Available Content", "Custom Tag" and "Content" all set
                    // isCustomTagContentSource, and only substrings of "Available Content" set
                    // isHideCheckbox.
                    bool isCustomTagContentSource = "Available Content.Custom Tag".Contains(rootText),
                        isHideCheckbox = "Available Content".Contains(rootText);

                    // Runs once per root, so the last root processed decides whether the 20-pixel
                    // message panel is shown.
                    CptView.trvLibraryData.spcAdditionalContentMessage.SplitterDistance = isHideCheckbox ? 20 : 0;

                    rootNodes.Add(root);

                    // Hides checkbox in Diagnostic mode
                    if (CptView.chkDiag.Checked)
                    {
                        root.HideCheckBox();
                    }

                    // The "Custom Tag" parent node would be showed as 'Custom Tag' and filter name if any
                    if (isCustomTagContentSource)
                    {
                        root.NodeFont = boldFont;
                        root.Text = root.Text; // reset current text to complete update
                    }

                    // One file node per distinct filename under this root. The filename is both
                    // the node key and its text.
                    foreach (var filename in libTreeData
                                                    .Where(r => r.Parent == rootText)
                                                    .Select(n => n.Filename)
                                                    .Distinct())
                    {
                        libDict.Clear();
                        // Any checked-node list gathered before repopulation is dropped here.
                        CheckedNodes.Clear();

                        TreeNode fileNode;

                        // The key is the filename, which ProcessNode later reads back as
                        // ParentDocument through GetLevel1Node.
                        if (root.Nodes.ContainsKey(filename))
                        {
                            fileNode = root.Nodes.Find(filename, false).FirstOrDefault();
                        }
                        else
                        {
                            fileNode = root.Nodes.Add(filename, filename);
                        }

                        // Hides checkbox in Diagnostic mode
                        if (CptView.chkDiag.Checked)
                        {
                            fileNode.HideCheckBox();
                        }

                        // Only the first entry for this filename and root is read. It cannot be
                        // null because the filename came from the same data.
                        var libData = libTreeData
                                .FirstOrDefault(x => x.Filename == filename && x.Parent == rootText);

                        // Reset only when a Root-level child is met, so the flag covers every
                        // following child, in list order, until the next Root-level child. For
                        // example, Root "ExclusionCriteria1" followed by its descendants marks all
                        // of them.
                        bool isExclusionCriteria = false;
                        foreach (var nodeTreeData in libData.Children)
                        {
                            if (nodeTreeData.ParentTag == "Root")
                            {
                                isExclusionCriteria = nodeTreeData.Tag.StartsWith("ExclusionCriteria");
                            }

                            // Column starts as "Tree". Only Root-level non-table items later have
                            // it replaced with null or ":PlainText", which decides the
                            // formatted-font check below.
                            var data = new WordParaData
                            {
                                Title = nodeTreeData.Title,
                                Tag = nodeTreeData.Tag,
                                ParentTag = nodeTreeData.ParentTag,
                                Data = CleanTitle(nodeTreeData),
                                Value = nodeTreeData.Content,
                                InstructionalText = CleanInstructionalText(nodeTreeData.InstructionalText),
                                Column = "Tree",
                                IsCheckBoxChecked = nodeTreeData.IsCheckBoxChecked,
                                IsCheckBoxVisible = nodeTreeData.IsCheckBoxVisible,
                                WordOpenXml = nodeTreeData.WordOpenXml
                            };

                            var item = new LibraryTreeNode
                            {
                                Text = CleanTitle(nodeTreeData),
                                Data = data,
                                Tag = nodeTreeData.Tag
                            };

                            // A duplicate tag makes Dictionary.Add throw. For Root-level children
                            // the error is ignored, the first node stays in the map and the
                            // duplicate is still added to the file node. Any other duplicate shows
                            // a message and stops population, leaving a partly built tree.
                            try
                            {
                                libDict.Add(nodeTreeData.Tag, item);
                            }
                            catch (Exception tagException)
                            {
                                if (nodeTreeData.ParentTag != "Root")
                                {
                                    MessageBox.Show(
                                        $"Filename: {filename}\r\nTitle: {nodeTreeData.Title}\r\nTag: {nodeTreeData.Tag} \r\nParent Tag: {nodeTreeData.ParentTag}\r\n\r\n{tagException.Message}",
                                        "FAILED VALIDATION",
                                        MessageBoxButtons.OK);

                                    CptView.trvLibraryData.trvControl.EndUpdate();
                                    return;
                                }
                            }

                            // processes table nodes
                            if (nodeTreeData.Tag.Contains("Table") || nodeTreeData.ParentTag != "Root")
                            {
                                // table nodes added to file node
                                if (nodeTreeData.Tag.Contains("Table"))
                                {
                                    fileNode.Nodes.Add(item);

                                    // Hides checkbox in Diagnostic mode
                                    if (CptView.chkDiag.Checked)
                                    {
                                        item.HideCheckBox();
                                    }
                                }
                                else if (libDict.ContainsKey(nodeTreeData.ParentTag))
                                {
                                    // Relies on each parent appearing earlier in the same file's
                                    // list. If the parent tag is not in the map, the item is not
                                    // attached and its Parent stays null.
                                    libDict[nodeTreeData.ParentTag].Nodes.Add(item);

                                    if (isExclusionCriteria)
                                    {
                                        if (isAdditionalContent)
                                        {
                                            item.HideCheckBox();
                                        }

                                        // Hides checkbox in Diagnostic mode
                                        if (CptView.chkDiag.Checked)
                                        {
                                            // The grandparent is the node two levels above this
                                            // item, for example the file node when the parent is a
                                            // Root-level item.
                                            item.Parent.Parent.HideCheckBox();
                                        }
                                    }
                                    else
                                    {
                                        // Hides checkbox in Diagnostic mode
                                        if (CptView.chkDiag.Checked)
                                        {
                                            item.HideCheckBox();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // level 1 child nodes added to file
                                bool hasPlainText = item.Data.Tag.Contains(":PlainText");
                                // Removes the marker from Data.Tag and records it in Column; the
                                // tree node's own Tag keeps the original text. For example,
                                // "Obj:PlainText" gives Data.Tag "Obj" and Column ":PlainText",
                                // while "Obj" gives Column null.
                                item.Data.Tag = item.Data.Tag.Replace(":PlainText", "");
                                item.Data.Column = hasPlainText ? ":PlainText" : null;

                                fileNode.Nodes.Add(item);
                                // Hides checkbox in Diagnostic mode
                                if (CptView.chkDiag.Checked)
                                {
                                    item.HideCheckBox();
                                }
                            }

                            // Resolves the view from the container again for each item. The update
                            // button is disabled every time and re-enabled only in the single
                            // "Objectives and Endpoints" root case.
                            var mainUserControl = (CptMainUserControl)Container.Resolve<IUserControl>();
                            // Disable Load Doc. Condis button for initial load
                            mainUserControl.btnUpdateSynopsis.Enabled = false;

                            // Makes the node visible when only the 'Objectives and Endpoints' filter is shown
                            if ((ienumRootNodeTypes.Count() == 1) && ienumRootNodeTypes.FirstOrDefault().Contains("Objectives and Endpoints"))
                            {
                                item.EnsureVisible();
                                // Enable load-related button if in Objectives and Endpoints filter
                                mainUserControl.btnUpdateSynopsis.Enabled = true;
                            }

                            if (isCustomTagContentSource)
                            {
                                // Changes nodes in Parent 'Available Content' to Bold or Bold+Italic
                                if (fileNode.Parent.Text.Contains("Available Content"))
                                {
                                    // Regardless of filtered nodes or filtered names
                                    if (libTreeData.Any(f => f.Parent.Contains("Custom Tag")))
                                    {
                                        // Italic-bold needs a tag ending in ":Formatted" and a
                                        // null Column. Non-root items keep Column "Tree", so only
                                        // Root-level items can get the italic font.
                                        if (!string.IsNullOrEmpty(item.Data.Tag) &&
                                             (item.Data.Tag.EndsWith(":Formatted") &&
                                              item.Data.Column == null &&
                                              !item.Data.Contains(":PlainText")))
                                        {
                                            item.NodeFont = newFont;
                                            item.ToolTipText = "Contains formatted text";
                                        }
                                        else
                                        {
                                            item.NodeFont = boldFont;
                                        }

                                        // Skips the parent styling and scrolling below for items
                                        // under an "Available Content" root.
                                        continue;
                                    }
                                }

                                // Parent is null for items whose parent tag was not found, so they
                                // get no font or visibility change.
                                if (item.Parent != null)
                                {
                                    // A null font makes the parent use the tree's default,
                                    // non-bold font. The double-click handler treats non-bold
                                    // nodes as navigation targets and bold nodes as insertions.
                                    item.Parent.NodeFont = null;
                                    item.Parent.EnsureVisible();

                                    if (nodeTreeData.ParentTag == "Root")
                                    {
                                        item.EnsureVisible();
                                    }

                                    if (!string.IsNullOrEmpty(item.Data.Tag) &&
                                            item.Data.Tag.EndsWith(":Formatted") &&
                                            item.Data.Column == null &&
                                            !item.Data.Contains(":PlainText"))
                                    {
                                        item.NodeFont = newFont;
                                        item.ToolTipText = "Contains formatted text";
                                    }
                                    else
                                    {
                                        item.NodeFont = boldFont;
                                    }

                                    item.Text = item.Text;
                                }
                            }
                        } // end nodeTreeData loop
                    } // end loop on filename
                    pm.Lapsed("PROCESSING STOPPED " + root.Text + " >>>>>>>>");
                } // end loop on root node types
                CptView.trvLibraryData.trvControl.EndUpdate();

                if (rootNodes.Count > 0)
                {
                    // Scrolls back to the top once all roots are added.
                    rootNodes[0].EnsureVisible();
                }
            }
            Logger.Log(Name + $".HandlePopulateTreeEvent: POPULATE TREEVIEW DONE >>>>>>");
            Logger.Log("");
        }

        /// <summary>
        /// Copies the status text to the clipboard when it has any text, then clears the box if
        /// chkClearTextBox is checked, even when nothing was copied.
        /// </summary>
        public void HandleTextBoxDoubleClickEvent(object sender, EventArgs e)
        {
            Logger.Log("{0}.HandleTextBoxDoubleClickEvent", Name);
            string text = CptView?.txtStatus.Text;

            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text);
            }

            if (CptView.chkClearTextBox.Checked)
            {
                CptView.txtStatus.Text = "";
            }
        }
        /// <summary>
        /// Null passes through as null. Every '?' is replaced, including real question marks in the
        /// text.
        /// </summary>
        string CleanInstructionalText(string title)
        {
            // Convert '?' to '
            // Apostrophes are being interpreted by Word as ? in header and control tags
            return title?.Replace("?", "'");
        }
        /// <summary>
        /// Builds the display text in this order: strips one leading ':', prefixes the check glyph,
        /// then prefixes the header bullet or the AppSettings map value. For example, Title
        /// ":Aims", a checked visible box and bullet "•" give "• √ Aims". The double-click handler
        /// depends on the space between bullet and glyph.
        /// </summary>
        string CleanTitle(LibraryTreeChild child)
        {
            string title = child.Title;
            // The part of the tag returned by TextUpToDelimiter(":") is the key for both the
            // header lookup and the settings map.
            string tag = child.Tag.TextUpToDelimiter(":");

            if (title.StartsWith(":"))
            {
                title = title.Substring(1);
            }

            if (child.IsCheckBoxVisible)
            {
                title = (child.IsCheckBoxChecked ? "√" : "   ") + " " + title;
            }

            var wi = _wordHeaderInfo
                            .FirstOrDefault(h => h.Tag == tag);

            if (wi == null)
            {
                // Used only when no template header has this tag; a matching header's bullet takes
                // its place.
                title = AppSettings.GetMap(tag) + " " + title;
            }

            if (wi != null)
            {
                title = wi.Bullet + " " + title;
            }

            return title;
        }

        /// <summary>
        /// Only buttons tagged "PopOut" act. Popping out hides the instructional controls before
        /// collapsing the splitter to 25. Popping in restores _splitterHeight before showing them
        /// again.
        /// </summary>
        public void HandleInstructionalTextPopOut(ToolStripButton button)
        {
            if (button.Tag.ToString() != "PopOut")
            {
                return;
            }

            _isPopOut = !_isPopOut;

            Logger.Log("{0}.HandleInstructionalTextPopout: HANDLING button tag [{1}] toggle for state isPopout={2} ", Name, button.Tag, _isPopOut);

            if (_isPopOut)
            {
                CptView.ctlInstructionalText.IsInstructionalTextVisible = false;
                CptView.ctlInstructionalText.tb_InstructionalText.Visible = false;
                CptView.ctlInstructionalText.IsToolstripVisible = false;
            }

            // The hide and show steps on either side of this line make the controls disappear
            // before the splitter collapses and reappear only after it is restored.
            CptView.spcTextTree.SplitterDistance = _isPopOut ? 25 : _splitterHeight;

            if (!_isPopOut)
            {
                CptView.ctlInstructionalText.tb_InstructionalText.Visible = true;
                CptView.ctlInstructionalText.IsInstructionalTextVisible = true;
                CptView.ctlInstructionalText.IsToolstripVisible = true;
            }

            // The view's Tag must hold the Word custom task pane. Otherwise the layout has already
            // been toggled, but the pane visibility is not.
            CustomTaskPane tag = CptView.Tag as CustomTaskPane;
            if (tag == null)
            {
                MessageBox.Show("This is only supported when this control is used in Word documents");
                return; 
            }
            tag.Visible = _isPopOut;
        }

        /// <summary>
        /// Flat buttons with a fixed 0x1 header size make the tab strip effectively invisible, so
        /// pages change only through code such as SetImageStatusBarVisibility and
        /// SetInstructionalToRtf.
        /// </summary>
        void HideTabs(TabControl tabControl)
        {
            tabControl.Appearance = TabAppearance.FlatButtons;
            tabControl.ItemSize = new Size(0, 1);
            tabControl.SizeMode = TabSizeMode.Fixed;
        }

        public void Initialize()
        {
            HideTabs(CptView.tbcStatusTreeview);

            if (IsHidingInstructionalTabs)
            {
                HideTabs(CptView.ctlInstructionalText.tb_InstructionalText);
            }

            // Unity injects dependencies into the existing instructional-text control before its
            // own Initialize runs below.
            Container.BuildUp(CptView.ctlInstructionalText);
            CptView.trvLibraryData.spcAdditionalContentMessage.SplitterDistance = 0;
            CptView.chkDiag.Visible = false;
            CptView.trvLibraryData.ShowNodeToolTips = true;
            CptView.trvLibraryData.trvControl.CheckBoxes = true;
            // Checkboxes follow chkDiag, which is hidden here, so they appear only if chkDiag is
            // already checked.
            CptView.trvLibraryData.trvControl.CheckBoxes = CptView.chkDiag.Checked;

            // Every button routes through OnButtonClick. Only ToolStripButton senders get pop-out
            // handling, and all of them raise GenericEvent.
            CptView.btnAboutLibraries.Click += OnButtonClick;
            CptView.btnLibraryFilter.Click += OnButtonClick;
            CptView.btnLibraryFolder.Click += OnButtonClick;
            CptView.btnWarning.Click += OnButtonClick;
            CptView.btnUpdateSynopsis.Click += OnButtonClick;

            CptView.chkDiag.CheckStateChanged += (object sender, EventArgs args) =>
            {
                CptView.trvLibraryData.trvControl.CheckBoxes = CptView.chkDiag.Checked;
                CptView.trvLibraryData.trvControl.Refresh();
                // Pumps pending window messages so the checkbox change repaints at once.
                Application.DoEvents();
            };

            CptView.ctlInstructionalText.Initialize(true);
            CptView.ctlInstructionalText.ButtonClick += OnButtonClick;

            CptView.lblProgressMessage.VisibleChanged += (object sender, EventArgs args) =>
            {
                // Whenever the label's visibility changes, it is forced to the opposite of the
                // update button's visibility, so the two are not shown together.
                CptView.lblProgressMessage.Visible = !CptView.btnUpdateSynopsis.Visible;
            };

            CptView.lstPayloadData.DragEnter += (sender, e) =>
            {
                // Only file drops are accepted, and only as a copy.
                e.Effect = e.Data.GetData(DataFormats.FileDrop) != null ? DragDropEffects.Copy : DragDropEffects.None;
            };

            CptView.lstPayloadData.DragDrop += (sender, e) =>
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];

                if (files == null || files.Length == 0)
                {
                    return;
                }

                string destinationPath = AppSettings.GetSetting("LibraryLocation");
                // Only the first dropped file is handled; any others are ignored.
                string fileName = files.FirstOrDefault();
                string directoryPath = Path.GetDirectoryName(fileName);
                string onlyFilename = Path.GetFileNameWithoutExtension(fileName);

                // A file named "CompanySpecific", with any extension, goes to the company data
                // facade instead of the package copy below.
                if (onlyFilename == "CompanySpecific")
                {
                    try
                    {
                        var dataFacade = Container.Resolve<ICompanyDataFacade>();
                        // Attached on every such drop to whatever instance the container returns;
                        // it shows the completion message when the package is reported as updated.
                        dataFacade.DataEvent += (o, dataEventArgs) =>
                        {
                            if (dataEventArgs.EventType == DataEventType.PackageUpdated)
                            {
                                MessageBox.Show("Transfer completed!", "COMPANY LIBRARY");
                            }
                        };

                        dataFacade.TransferFile(sender, new FileEventArgs { Name = onlyFilename, Path = directoryPath, FullPath = fileName });
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(
                            Path.GetFileName(fileName) +
                            " failed to transfer!! \r\n" + exception.Message);
                    }

                    return;
                }

                // Plain concatenation, so the LibraryLocation setting must end with a path
                // separator. For example, "Libs\" and "pkgA" give "Libs\pkgA.zip".
                string zipFileName = destinationPath + onlyFilename + ".zip";

                // The check is case-insensitive: the name must start with "pkg" and end in ".zip".
                // "PKG_Study.ZIP" passes, while "Study.zip" is rejected.
                if (!(Path.GetFileNameWithoutExtension(fileName.ToLower()).StartsWith("pkg") &&
                       fileName.ToLower().EndsWith(".zip")))
                {
                    MessageBox.Show(
                        "You must provide a valid package (generated by authoring tool)",
                        "INVALID PACKAGE");

                    return;
                }

                try
                {
                    // File.Copy without overwrite throws when the target already exists; the catch
                    // below reports that as a failed transfer.
                    File.Copy(fileName, zipFileName);
                    MessageBox.Show(
                        Path.GetFileName(fileName) +
                        " successfully copied to \r\nCPT Libraries folder",
                        "FILE TRANSFER",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(
                        Path.GetFileName(fileName) +
                        " failed to transfer!! \r\n" + exception.Message);
                }
            };

            CptView.spcTextTree.SplitterMoved += (sender, args) =>
            {
                // Distances of 100 or less, such as the 25-pixel pop-out collapse, are not stored,
                // so popping back in restores a usable height.
                if (CptView.spcTextTree.SplitterDistance > 100)
                {
                    _splitterHeight = CptView.spcTextTree.SplitterDistance;
                }
            };

            CptView.spcMain.SplitterMoved += (sender, args) =>
            {
                _mainSplitterHeight = CptView.spcMain.SplitterDistance;
            };

            CptView.tbtnRefreshLibraries.Click += OnButtonClick;
            CptView.tbtnPopout.Click += OnButtonClick;

            // The tree's double-click is handled twice: this handler re-raises it as the
            // presenter's own event, and the handler added further down performs the toggle,
            // navigate or insert logic.
            CptView.trvLibraryData.TreeNodeDoubleClickEvent += new EventHandler<EventArgs>(trvLibraryData_DoubleClick);

            CptView.trvLibraryData.AfterSelect += (sender, args) =>
            {
                ProcessNode(args.Node);
            };

            CptView.trvLibraryData.trvControl.AfterCheck += (sender, args) =>
            {
                // Setting a child's Checked raises AfterCheck for that child, so a check cascades
                // through every level below. Leaf nodes add themselves to CheckedNodes through the
                // else branch.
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

            CptView.txtStatus.DoubleClick += HandleTextBoxDoubleClickEvent;

            // Keeps the content control processor awaiting additional input
            EventAggregator.GetEvent<AdditionalInputEvent>().Subscribe((args) =>
            {
                // The true argument to Subscribe keeps a strong reference to this handler, so it
                // is not lost to garbage collection while the presenter lives.
                Logger.Log("HANDLED<AdditionalInputEvent>: handled by {0}.Initialize()", GetType().FullName);
                CptView.txtStatus.Visible = true;
                CurrentContentControl = args.Processor;
            }, true);

            EventAggregator.GetEvent<InstructionalTextEvent>().Subscribe((args) =>
            {
                Logger.Log("HANDLED<InstructionalTextEvent>: handled by {0}.Initialize()", GetType().FullName);
                // Load template level instructional text from files
                if (args.ParentDocument != null && args.RtfPath == null)
                {
                    // Builds the path as LibraryLocation + "RichText\" + document name without
                    // extension + "\" + tag with ':' turned into '-' + ".rtf". Example:
                    // "Protocol.docx" and "Obj:Formatted" give
                    // "...RichText\Protocol\Obj-Formatted.rtf".
                    string text = args.ContentControlTag.Replace(":", "-");
                    string path = AppSettings.GetSetting("LibraryLocation");
                    string par = Path.GetFileNameWithoutExtension(args.ParentDocument);
                    string rtfpath = path + "RichText" + "\\" + par + "\\" + text + ".rtf";

                    // RtfPath is set only when the file exists; otherwise it stays null and the
                    // root-level lookup below may still try.
                    if (File.Exists(rtfpath))
                    {
                        args.RtfPath = rtfpath;
                    }
                }

                // Load root level instructional text from files
                if (args.ParentDocument == null && args.RtfPath == null && args.ContentControlTag != null)
                {
                    // Without a parent document, the file name from the MasterCpt setting takes
                    // the document's place in the same folder pattern.
                    string text = args.ContentControlTag.Replace(":", "-");
                    string path = AppSettings.GetSetting("LibraryLocation");
                    string par = Path.GetFileNameWithoutExtension(AppSettings.GetSetting("MasterCpt"));
                    string rtfpath = path + "RichText" + "\\" + par + "\\" + text + ".rtf";

                    if (File.Exists(rtfpath))
                    {
                        args.RtfPath = rtfpath;
                    }
                }

                // Switches the hidden tab page to rich text or plain text before either control is
                // filled.
                SetInstructionalToRtf(args.IsRtf);

                if (args.IsRtf)
                {
                    CptView.ctlInstructionalText.rtbInstructionalText.LoadFile(args.RtfPath);
                    // Shows the loaded RTF at 80 percent of its size.
                    CptView.ctlInstructionalText.rtbInstructionalText.ZoomFactor = 0.8f;
                }
                else
                {
                    CptView.ctlInstructionalText.rtbInstructionalText.Text = "";
                }

                // Each instructional update clears the status box, and the plain text is
                // normalised to "\r\n" line breaks and trimmed for the TextBox.
                CptView.txtStatus.Text = "";
                CptView.ctlInstructionalText.txtInstructional.Text =
                    args.Text.Replace("\n", "\r\n").Trim();
            });

            // Populates the library name list
            EventAggregator.GetEvent<LibraryEvent>().Subscribe((args) =>
            {
                // Only LibraryManager events fill the library name list; all others are ignored.
                if (args.LibraryType != LibraryType.LibraryManager)
                {
                    return;
                }

                Logger.Log("HANDLED<LibraryEvent>: handled by {0}.Initialize()", GetType().FullName);

                // The list is rebuilt only when it is empty or the filter list was reset;
                // otherwise the existing names and selection stay.
                if (CptView.lstPayloadData.Items.Count == 0 ||
                    args.ContentControlEventArgs.FilterInformation.IsFilterListReset)
                {
                    Logger.Log("{0}.Initialize: Processing payload data to populate listbox with library names", Name);

                    CptView.lstPayloadData.Items.Clear();

                    // Null or empty names are skipped, so they never become blank list entries.
                    foreach (var item in args.Data
                        .Where(i => !string.IsNullOrEmpty(i)))
                    {
                        CptView.lstPayloadData.Items.Add(item);
                    }

                    if (CptView.lstPayloadData.Items.Count > 0)
                    {
                        // Default highlight 'Master Template'
                        CptView.lstPayloadData.SelectedIndex = 0;
                    }

                    CptView.lstPayloadData.Refresh();
                }
                else
                {
                    Logger.Log(
                        "BYPASS: {0}.Initialize ContentControlEventArgs.FilterInformation.IsFilterListReset = {1} - bypassing population of library name listbox",
                        Name,
                        args.ContentControlEventArgs.FilterInformation.IsFilterListReset);
                }
            });

            EventAggregator.GetEvent<ProgressEvent>().Subscribe((args) =>
            {
                // Only Busy-type progress events are handled. Within them, the Tag picks the
                // control whose visibility changes.
                if (args.EventType != ProgressEventType.Busy)
                {
                    Logger.Log("BYPASSING: {0}.Initialize-ProgressEvent: does not handle {1}", GetType().FullName, args.EventType);
                    return;
                }

                Logger.Log($"{Name}.Initialize: HANDLED<ProgressEvent>: for [{args.Tag}] " +
                    $"- Setting Warning control visible=[{args.IsVisible}]");

                // Interpolation turns a null Tag into an empty string, which matches no case and
                // changes nothing.
                switch ($"{args.Tag}")
                {
                    case "Busy":
                        CptView.lblProgressMessage.Visible = args.IsVisible;
                        break;

                    case "Warning":
                        CptView.btnWarning.Visible = args.IsVisible;
                        break;
                }
            });

            EventAggregator.GetEvent<StatusEvent>().Subscribe((args) =>
            {
                // Message-type events show trimmed text and then return at the Image check below,
                // because their type is not Image.
                if (args.Type == StatusType.Message)
                {
                    MessageHandler(args.Message?.Trim());
                }

                if (args.Type != StatusType.Image)
                {
                    return;
                }

                // If none of the three flags is set, the status tab switches to the second page
                // and the progress offset is still applied.
                bool isImage = args.IsMessage || args.IsImage || args.IsProgress;

                SetImageStatusBarVisibility(isImage);

                if (!isImage)
                {
                    UpdateProgressBar(args.ProgressBarOffset);
                    return;
                }

                if (args.IsMessage)
                {
                    // Unlike the Message-type path above, this message is passed untrimmed.
                    MessageHandler(args.Message);
                }

                if (args.IsImage)
                {
                    UpdateImage(args.ImageIndex);
                }

                if (args.IsProgress)
                {
                    UpdateProgressBar(args.ProgressBarOffset);
                }

                // Pumps window messages so the status changes repaint during long work.
                Application.DoEvents();
            });

            EventAggregator.GetEvent<TabButtonEvent>().Subscribe((args) =>
            {
                // Builds a ToolStripButton tagged "PopOut" so the tab event follows the same path
                // as a real pop-out click. It toggles pop-out and raises GenericEvent with this
                // button as the sender.
                var tb = new ToolStripButton()
                {
                    Tag = "PopOut"
                };

                OnButtonClick(tb, args);
            }, true);

            // Three outcomes, checked in order: nodes with a visible checkbox toggle their glyph,
            // non-bold nodes navigate Word, and bold nodes are inserted through the current
            // content control.
            CptView.trvLibraryData.TreeNodeDoubleClickEvent += (sender, eventArgs) =>
            {
                Logger.Log("{0}.Initialize<TreeNodeDoubleClickEvent>: ENTER >> handling double click of node", Name);

                var node = CptView.trvLibraryData.SelectedNode;

                // Handles double-click Check-Uncheck
                if (node?.Data != null && node.Data.IsCheckBoxVisible)
                {
                    var newText = node.Text;

                    string oldGlyph = node.Data.IsCheckBoxChecked ? "√" : "   ";
                    // Finds the glyph between the spaces CleanTitle put around it. For example, "•
                    // √ Aims" gives start 2 and becomes "•", five spaces, "Aims". The unchecked
                    // form is found by searching for five spaces and restores "• √ Aims".
                    int start = newText.IndexOf(" " + oldGlyph + " ") + 1;
                    node.Data.IsCheckBoxChecked = !node.Data.IsCheckBoxChecked;
                    node.Text = newText.Substring(0, start) + (node.Data.IsCheckBoxChecked ? "√" : "   ") + newText.Substring(start + oldGlyph.Length);
                    // Publishes the toggled state with the node data as Tag, then returns, so
                    // checkbox nodes are never navigated to or inserted.
                    EventAggregator.GetEvent<CheckBoxEvent>().LogAndPublish(Logger, this, "Initialize", new CheckBoxEventArgs()
                    {
                        EventDescription = node.Data.ParentTag,
                        IsChecked = node.Data.IsCheckBoxChecked,
                        Tag = node.Data,
                        Title = node.Data.Title
                    });
                    return;
                }

                if (node == null)
                {
                    Logger.Log("BYPASS: {0}.Initialize<TreeNodeDoubleClickEvent> No node selected for processing, aborting...", Name);
                    return;
                }

                // Non-bold nodes climb to level 2, the top content item under a file node, so
                // navigation always targets that top section.
                if (node.NodeFont == null || !node.NodeFont.Bold)
                {
                    while (node.Level > 2)
                        node = (LibraryTreeNode)node.Parent;

                    // Exclusion from source document action section
                    if (node.Parent?.Parent != null)
                    {
                        // Exact text match; only the Custom Tag root has filter text appended, so
                        // "Available Content" roots always match here.
                        if (node.Parent.Parent.Text == "Available Content")
                        {
                            return;
                        }
                    }

                    // navigate to corresponding word section
                    var targetSectionTag = node.Tag.TextUpToChar(":");
                    // The part of the level-2 node's tag returned by TextUpToChar(":") is
                    // published as the control tag to navigate to.
                    EventAggregator
                        .GetEvent<WordPositionNavEvent>()
                        .LogAndPublish(Logger, this, "Initialize", new WordPositionNavEventArgs { ControlTag = targetSectionTag });
                    return;
                }

                if (CurrentContentControl == null)
                {
                    Logger.Log("BYPASS: {0}.Initialize<TreeNodeDoubleClickEvent> current content control is null", Name);
                    return;
                }

                // Marks the waiting content control as satisfied and gives it the selected node
                // and the CheckedNodes list itself. Process must run before that list is cleared.
                CurrentContentControl.IsAdditionalInputRequired = false;
                CurrentContentControl.EventArgs.Result = new TreeNodeResult() { SelectedNode = node, SelectedNodes = CheckedNodes };

                var data = node.Data;

                // Only "<no content>" or "." counts as blank here. A null or empty value is not
                // blank and continues to insertion.
                if (IsBlankMessage(data?.Value))
                {
                    Logger.Log("{0}.Initialize<TreeNodeDoubleClickEvent>: EXIT << processing bypassed - no data to insert", Name);
                    MessageBox.Show("No data available to insert", "NO DATA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                ProgressEventArgs args = new ProgressEventArgs
                {
                    IsVisible = true,
                    EventType = ProgressEventType.Busy,
                    Tag = "Busy"
                };

                // Shows the busy label through this presenter's own ProgressEvent subscription.
                // The same args object is published again with IsVisible false once Process
                // returns.
                EventAggregator.GetEvent<ProgressEvent>().Publish(args);

                CurrentContentControl.Process();

                CheckedNodes.Clear();

                CptView.txtStatus.Visible = true;

                args.IsVisible = false;
                EventAggregator.GetEvent<ProgressEvent>().Publish(args);

                Logger.Log("{0}.Initialize<TreeNodeDoubleClickEvent>: EXIT << processing complete", Name);
            };

            // All triggered by events published by MainWindowController when it loads/reloads library(ies)
            //  These forward the entities supplied to it to the method that populates the treeview.

            EventAggregator.GetEvent<TreeEvent>().Subscribe(HandlePopulateTreeEvent);
            Logger.Log("{0}.Initialize: handling Treeview events (NodeMouseClick, AfterSelect, TreeEvent) POPULATES treeview via HandlePopulateTreeEvent method.", Name);

            // Loads the header bullets that CleanTitle needs. TreeEvent handling before this point
            // would find _wordHeaderInfo null.
            var wordHeaderInfoResult = DataFacade
                .GetTemplateHeaders(this, EventArgs.Empty);

            _wordHeaderInfo = wordHeaderInfoResult.GetData<List<WordHeaderInfo>>();
        }

        /// <summary>
        /// Compares the trimmed, lower-cased text to "&lt;no content&gt;" and ".". For example, "
        /// &lt;No Content&gt; " is blank, while null, empty or whitespace-only text returns false.
        /// </summary>
        public bool IsBlankMessage(string message)
        {
            string text = message?.Trim().ToLower();

            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            return text == "<no content>" || text == ".";
        }

        public void MessageHandler(string statusMessage)
        {
            // Calls from other threads are queued with BeginInvoke and return at once, so the box
            // updates later on the UI thread.
            if (CptView.txtStatus.InvokeRequired)
            {
                CptView.BeginInvoke(new MethodInvoker(() => MessageHandler(statusMessage)));
                return;
            }

            if (IsBlankMessage(statusMessage))
            {
                CptView.txtStatus.Text = "";
                return;
            }

            // Outside developer mode, each message replaces the previous one.
            if (!CptView.chkDeveloperMode.Checked)
            {
                CptView.txtStatus.Text = statusMessage;
                return;
            }

            // In developer mode, the status order box chooses the layout. Unchecked puts the
            // newest message on top, and checked appends it at the bottom without a leading break
            // when the box is empty.
            if (!CptView.chkStatusOrder.Checked)
            {
                CptView.txtStatus.Text = statusMessage + "\r\n" + CptView.txtStatus.Text;
                return;
            }

            CptView.txtStatus.Text =
          string.IsNullOrEmpty(CptView.txtStatus.Text)
              ? statusMessage
              : CptView.txtStatus.Text + "\r\n" + statusMessage;
        }

        public virtual void OnGenericEvent(object sender, EventArgs e)
        {
            var button = sender as ToolStripButton;
            Logger.Log("{0}.OnButtonClick: button tag = [{1}] ", Name, button?.Tag ?? "<null>");
            GenericEvent?.Invoke(sender, e);
        }
        protected virtual void OnTreeItemDragEvent(ItemDragEventArgs e)
        {
            TreeItemDragEvent?.Invoke(this, e);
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
        /// Pop-out handling runs before GenericEvent is raised, so subscribers see the toggled
        /// layout. Senders that are not ToolStripButtons skip pop-out handling.
        /// </summary>
        public void OnButtonClick(object sender, EventArgs e)
        {
            var button = sender as ToolStripButton;
            Logger.Log("{0}.OnButtonClick: button tag = [{1}] ", Name, button?.Tag ?? "<null>");

            if (button != null)
            {
                HandleInstructionalTextPopOut(button);
            }

            GenericEvent?.Invoke(sender, e);
        }

        public void SetImageStatusBarVisibility(bool visible)
        {
            if (CptView.tbcStatusTreeview.InvokeRequired)
            {
                CptView.BeginInvoke(new MethodInvoker(() => SetImageStatusBarVisibility(visible)));
                return;
            }

            // The tab headers are hidden, so this is how the status area switches between the
            // image page and the second page.
            CptView.tbcStatusTreeview.SelectedTab = visible
                        ? CptView.tbcStatusTreeviewPg1
                        : CptView.tbcStatusTreeviewPg2;
        }

        public void SetInstructionalToRtf(bool isRtfVisible)
        {
            // Checks the status tab control's thread affinity and marshals through the view, which
            // owns the same UI thread as the instructional control.
            if (CptView.tbcStatusTreeview.InvokeRequired)
            {
                CptView.BeginInvoke(new MethodInvoker(() => SetInstructionalToRtf(isRtfVisible)));
                return;
            }

            CptView.ctlInstructionalText.tb_InstructionalText.SelectedTab = isRtfVisible
                        ? CptView.ctlInstructionalText.tbpgRichTextBox
                        : CptView.ctlInstructionalText.tbpgTextBox;
        }

        void trvLibraryData_DoubleClick(object sender, EventArgs e)
        {
            OnTreeNodeDoubleClick(e);
        }

        public void UpdateImage(int imgIndex)
        {
            if (CptView.pbxMainStatusImage.InvokeRequired)
            {
                CptView.BeginInvoke(new MethodInvoker(() => UpdateImage(imgIndex)));
                return;
            }

            // The image is looked up by index through ResourceUtility on the UI thread.
            CptView.pbxMainStatusImage.Image
                = ResourceUtility.GetImageUsingIndex(imgIndex);
        }

        public void UpdateProgressBar(int barIndex)
        {
            if (CptView.pbxMainStatusImage.InvokeRequired)
            {
                CptView.BeginInvoke(new MethodInvoker(() => UpdateProgressBar(barIndex)));
                return;
            }

            // The bar is written only when the index is negative or above the last recorded index,
            // and then it is clamped to 0..Maximum. With _lastIndex 40 and Maximum 100, a call
            // with 130 writes 100, while a call with 30 writes nothing and only records 30.
            if (barIndex < 0 || barIndex > _lastIndex)
            {
                if (barIndex > CptView.pgbMainStatusBar.Maximum)
                {
                    barIndex = CptView.pgbMainStatusBar.Maximum;
                }

                if (barIndex < 0)
                {
                    barIndex = 0;
                }

                CptView.pgbMainStatusBar.Value = barIndex;
            }

            _lastIndex = barIndex;
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public void PopOutInInstText(string PsTag)
        {
            throw new NotSupportedException();
        }
    }
}
