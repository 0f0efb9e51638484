/*
 * Drives a WinForms tree of library content. Initialize binds the control once and routes node
 * clicks to ProcessNode, which logs the instructional text and value of the clicked part.
 * HandlePopulateTreeEvent rebuilds the tree from LibraryTreeParent data as group, file name and
 * tagged parts, nesting parts under their parent tag. The last data set is kept in a static field
 * so the next populate call can decide whether to rebuild. Initialize must run before any populate
 * call, because the tree field is only set there.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.SharePointConnector.Library;
using WordParaData = PriteZo.WELVANIX.Office.WordAddIn.Library.Entities.WordParaData;

namespace PriteZo.WELVANIX.ILM.Implementation.Bll
{
    [UseCase("020-020-010-030-160-010")]
    public class LibraryTreeViewBll : ClassBase
    {
        /// <summary>
        /// Set by the first Initialize call; later Initialize calls return early and leave it
        /// unchanged.
        /// </summary>
        private TreeView trvLibraryData;
        /// <summary>
        /// Static, so it is shared by every instance. It holds the data of the last rebuild, which
        /// the next HandlePopulateTreeEvent call checks for the Custom Tags and Available Content
        /// groups.
        /// </summary>
        private static System.Collections.Generic.List<LibraryTreeParent> _lastTreeData = null;

        public void Initialize(object sender, EventArgs e)
        {
            if (trvLibraryData != null)
                return;

            trvLibraryData = sender as TreeView;

            Logger.Log("{0}.Initialize: handling Treeview events (NodeMouseClick, AfterSelect, TreeEvent) POPULATES treeview via HandlePopulateTreeEvent method.", Name);
            trvLibraryData.NodeMouseClick += (sndr, args) =>
            {
                ProcessNode(args.Node);
            };
            trvLibraryData.ShowNodeToolTips = true;
        }

        private void ProcessNode(TreeNode treeNode)
        {
            Logger.Log("{0}.ProcessNode: Handling NodeMouseClick event\r\n", Name);

            var nodeClicked = treeNode as LibraryTreeNode;
            // File nodes are plain TreeNodes created by Nodes.Add, so clicks on them land here and
            // publish an empty text to clear the instructional text display.
            if (nodeClicked == null)
            {
                Logger.Log("BYPASS: {0}.ProcessNode bypassing because node is not LibraryTreeNode\r\n", Name);
                EventAggregator.GetEvent<InstructionalTextEvent>().LogAndPublish(
                    Logger, this, "ProcessNode(treeNode==null)", new InstructionalTextEventArgs { Text = "" });
                return;
            }

            // When a node is double clicked, the first mouse click may hit a node without data
            if (nodeClicked.Data == null)
            {
                // Group nodes are LibraryTreeNodes created without Data, so clicks on them also
                // stop here.
                Logger.Log("BYPASS: {0}.ProcessNode bypassing node.Data is null\r\n", Name);
                return;
            };

            var myData = nodeClicked.Data;
            string text = getInstructionalText(nodeClicked);

            if (String.IsNullOrEmpty(text))
                text = "<none>";

            // Line feeds in Value become CR-LF pairs to match the log's line endings; a null Value
            // formats as an empty string.
            var data = String.Format("{0}", myData.Value).Replace("\n", "\r\n") + "\r\n";

            if (String.IsNullOrEmpty(data))
                data = "<none>";

            // The logger prefix is blanked for this one entry and then restored, so the text and
            // data lines appear without the usual prefix while later log lines keep it.
            Func<string> PrefixFunc = Logger.LoggerPrefix;
            Logger.LoggerPrefix = () => "";
            Logger.Log("TEXT=> {0}\r\n\r\nDATA=> {1}\r\n", text, data);
            Logger.LoggerPrefix = PrefixFunc;          
        }

        /// <summary>
        /// Collects the non-blank instructional text of the clicked node, then of each
        /// LibraryTreeNode ancestor down to level 2, nearest first, joined by a separator line.
        /// Levels 0 and 1 are the group and file nodes, which carry no such text. For example, a
        /// part at level 4 under parts at levels 3 and 2 yields up to three sections, with its own
        /// text first.
        /// </summary>
        private string getInstructionalText(LibraryTreeNode nodeClicked)
        {
            var list = new System.Collections.Generic.List<string>();

            // String.Format turns a null text into an empty string, so Trim never meets null.
            String instuctionalText = String.Format("{0}", nodeClicked.Data.InstructionalText);
            if (!String.IsNullOrEmpty(instuctionalText.Trim()))
                list.Add(instuctionalText);

            // Loop through parent nodes
            for (var parentNode = nodeClicked.Parent as LibraryTreeNode; parentNode != null; parentNode = parentNode.Parent as LibraryTreeNode)
            {
                if (parentNode.Level < 2)
                    break;

                instuctionalText = String.Format("{0}", parentNode.Data.InstructionalText);
                if (!String.IsNullOrEmpty(instuctionalText.Trim()))
                    list.Add(instuctionalText);
            }

            instuctionalText = String.Join("\r\n\r\n========================\r\n\r\n", list);
            return instuctionalText;
        }


        /// <summary>
        /// Rebuilds the whole tree only when the tree is empty, the previous data held a Custom
        /// Tags or Available Content group, or the new data has such a group; otherwise the current
        /// tree is left as it is.
        /// </summary>
        public void HandlePopulateTreeEvent(TreeEventArgs args)
        {
            Logger.Log("HANDLED<TreeEvent>: {0}.HandlePopulateTreeEvent Populating Treeview with Library Data", Name);

            var treeData = args.LibraryTreeData;

            var hadCustomTags = _lastTreeData != null && _lastTreeData.Any(t => t.Parent == "Custom Tags");
            var hadAvailableContent = _lastTreeData != null && _lastTreeData.Any(t => t.Parent == "Available Content");
            var treeRootNode = trvLibraryData.Nodes;

            // Contains is a substring test on the literal, so a Parent of "Available Content",
            // "Custom Tag" or "Custom Tags" counts, and so would an empty Parent.
            var hasContentRoot = treeData.Any(f => "Available Content.Custom Tags".Contains(f.Parent));
            var isTreeEmpty = treeRootNode.Count == 0;

            if (!(isTreeEmpty || hadCustomTags || hadAvailableContent || hasContentRoot))
            {
                return;
            }

            // Get first level: Distinct Root nodes
            _lastTreeData = treeData;
            // The static snapshot is replaced before the tree is cleared, so the next call's check
            // reflects this data even if this build stops early.
            treeRootNode.Clear();
            foreach (var rootText in treeData.Select(r => r.Parent).Distinct())
            {
                String tagOptions = "";
                if (rootText == "Custom Tag")
                {
                    // For the Custom Tag group, the label gets the last '|' segment of the filter
                    // string with its commas spaced; for example, a filter string "x|a,b" gives
                    // "Custom Tag (a, b)".
                    tagOptions = Container.Resolve<IFilterInformation>().FilterString.Split('|').LastOrDefault();
                    if (!String.IsNullOrEmpty(tagOptions))
                        tagOptions = String.Format(" ({0})", tagOptions.Replace(",", ", "));
                }

                var nodeRef = new System.Collections.Generic.Dictionary<String, LibraryTreeNode>();
                var parentNode = new LibraryTreeNode { Text = String.Format("{0}{1}", rootText, tagOptions) };
                var boldFont = new Font("Microsoft Sans Serif", 7F, FontStyle.Bold);
                var boldItalicFont = new Font("Microsoft Sans Serif", 7F, FontStyle.Bold | FontStyle.Italic);
                // This is another substring test: it is true for the "Available Content" and
                // "Custom Tag" groups, which get bold styling below.
                var isAvailableContentCustomTag = "Available Content.Custom Tag".Contains(rootText);
                treeRootNode.Add(parentNode);
                if (isAvailableContentCustomTag)
                {
                    parentNode.NodeFont = boldFont;
                    parentNode.Text = parentNode.Text; // <= Force gettting bold
                }

                // Get second level: Distinct file names
                foreach (var filename in treeData.Where(r => r.Parent == rootText).Select(r => r.Filename).Distinct())
                {
                    // Tag lookup is scoped to one file, so parent tags resolve only among parts of
                    // the same file.
                    nodeRef.Clear();
                    var fileNode = (parentNode.Nodes.ContainsKey(filename))
                        ? parentNode.Nodes.Find(filename, false).FirstOrDefault()
                        : parentNode.Nodes.Add(filename, filename);

                    // Get third level : DocPart->Options
                    foreach (var dataPartTag in treeData.FirstOrDefault(f => f.Filename == filename && f.Parent == rootText).Children)
                    {
                        // Only the first entry matching both the file name and the group supplies
                        // parts. Data repeats the title, while Value carries the content logged on
                        // click.
                        var myData = new WordParaData
                        {
                            Title = dataPartTag.Title,
                            Tag = dataPartTag.Tag,
                            ParentTag = dataPartTag.ParentTag,
                            Data = dataPartTag.Title,
                            Value = dataPartTag.Content,
                            WordOpenXml = dataPartTag.WordOpenXml,
                            InstructionalText = CleanInstructionalText(dataPartTag.InstructionalText),
                            Column = "Tree",
                        };

                        var newSubNode = new LibraryTreeNode
                        {
                            Text = CleanTitle(dataPartTag.Title),
                            Data = myData,
                            Tag = dataPartTag.Tag
                        };

                        try
                        {
                            // Dictionary.Add throws on a repeated Tag. For a non-root part, the
                            // whole build stops after the message and leaves the tree partly
                            // filled. A repeated root-level tag is tolerated and the node is still
                            // placed, while lookups keep pointing at the first node with that tag.
                            nodeRef.Add(dataPartTag.Tag, newSubNode);
                        }
                        catch (Exception ex)
                        {
                            if (dataPartTag.ParentTag != "Root")
                            {
                                MessageBox.Show(string.Format("Filename: {0}\r\nTitle: {1}\r\nTag: {2} \r\nParent Tag: {3}\r\n\r\n{4}", filename, dataPartTag.Title, dataPartTag.Tag, dataPartTag.ParentTag, ex.Message), "FAILED VALIDATION", MessageBoxButtons.OK);
                                return;
                            }
                        }

                        // A Tag containing "Table" goes straight under the file node, whatever its
                        // ParentTag. Other non-root parts go under the node already registered for
                        // their ParentTag, so a part listed before its parent is never added.
                        // Root-level parts go under the file node with Column cleared.
                        if (dataPartTag.Tag.Contains("Table") || dataPartTag.ParentTag != "Root")
                        {
                            if (dataPartTag.Tag.Contains("Table"))
                            {
                                fileNode.Nodes.Add(newSubNode);
                            }
                            else
                            {
                                if (nodeRef.ContainsKey(dataPartTag.ParentTag))
                                {
                                    nodeRef[dataPartTag.ParentTag].Nodes.Add(newSubNode);
                                }
                            }
                        }

                        else
                        {
                            newSubNode.Data.Column = null;
                            fileNode.Nodes.Add(newSubNode);
                        }

                        // When the data also has a Custom Tag group, parts under the Available
                        // Content group are bolded and skip the steps below. Otherwise each placed
                        // part's parent loses its bold font and is expanded into view, so a node
                        // stays bold only until a child is placed under it.
                        if (isAvailableContentCustomTag)
                        {
                            // Treat as custom tag
                            if (fileNode.Parent.Text.Contains("Available Content"))
                            {
                                if (treeData.Any(f => f.Parent.Contains("Custom Tag")))
                                {
                                    // Treat as parent node
                                    newSubNode.NodeFont = boldFont;
                                    newSubNode.Text = newSubNode.Text; // <= Force gettting bold
                                    continue;
                                }
                            }

                            // Parent is null for a part that was not placed, so such parts get no
                            // styling.
                            if (newSubNode.Parent != null)
                            {
                                // But, open parent node when its subnode is constaining text.
                                newSubNode.Parent.NodeFont = null;
                                newSubNode.Parent.EnsureVisible();
                                if (dataPartTag.ParentTag == "Root")
                                {
                                    newSubNode.EnsureVisible();
                                }

                                if (!String.IsNullOrEmpty(newSubNode.Data.Tag) && newSubNode.Data.Tag.EndsWith(":Formatted"))
                                {
                                    newSubNode.NodeFont = boldItalicFont;
                                    newSubNode.ToolTipText = "Contains formatted text";
                                }
                                else
                                {
                                    newSubNode.NodeFont = boldFont;
                                }
                                newSubNode.Text = newSubNode.Text; // <= Force gettting bold
                            }
                        }
                    }
                }
            }

            // Focus on first child
            if (treeRootNode.Count > 0)
                treeRootNode[0].EnsureVisible();
        }

        private string CleanInstructionalText(string title)
        {
            // A null text passes through unchanged; each '?' becomes an apostrophe, so "don?t"
            // becomes "don't".
            return (title == null) ? title : title.Replace('?', '\'');
        }

        private string CleanTitle(string title)
        {
            // Only one leading colon is stripped, so "::Intro" becomes ":Intro".
            if (title.StartsWith(":"))
            {
                return title.Substring(1);
            }

            return title;
        }
    }
}
