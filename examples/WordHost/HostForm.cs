// Host example: NOT Word. Word's window as far as the add-ins need it: the ribbon (one button per control, each
// calling its onAction; a list per drop-down; a menu per dynamic menu), the context menu of the document's text (the
// add-ins' controls of Word's text context menu), the docked custom task panes, and the document's state (the text shows Word's selection).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    /// <summary>
    /// Mirrors the host's state in a window that a 500 ms timer polls. The ribbon row is built once
    /// from the add-ins' controls, task panes are docked into four edge panels, and the text box
    /// shows the active document's text and selection. Every event handler runs through Guard, so a
    /// failing callback shows a message box instead of ending the message loop.
    /// </summary>
    public class HostForm : Form
    {
        private readonly Host MobjHost;
        private readonly FlowLayoutPanel MobjRibbon = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
        /// <summary>
        /// The key set is fixed by BuildRibbon. RefreshRibbon walks these pairs to re-ask each
        /// control's label, image, enabled, visible, pressed and screentip values.
        /// </summary>
        private readonly Dictionary<HostRibbonControl, CheckBox> MobjButtons = new Dictionary<HostRibbonControl, CheckBox>();
        private readonly Dictionary<HostRibbonControl, ComboBox> MobjDropDowns = new Dictionary<HostRibbonControl, ComboBox>();
        /// <summary>
        /// Holds one initially hidden panel per edge position. There is no entry for the floating
        /// position: DockPanes puts floating panes into the right panel.
        /// </summary>
        private readonly Dictionary<MsoCTPDockPosition, Panel> MobjDocks = new Dictionary<MsoCTPDockPosition, Panel>();
        private readonly TextBox MobjText = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, HideSelection = false };
        private readonly ListBox MobjControls = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly TextBox MobjState = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };
        /// <summary>
        /// This WinForms timer ticks on the UI thread, so RefreshAll can touch the controls without
        /// marshalling.
        /// </summary>
        private readonly Timer MobjTimer = new Timer { Interval = 500 };
        private readonly ToolTip MobjTips = new ToolTip();
        /// <summary>
        /// These hold the last rendered pane and document signatures. An unchanged tick returns
        /// early, so the text box selection and scroll position are not reset every half second.
        /// </summary>
        private string MsShownPanes = "", MsShownState = "";

        public HostForm(Host PobjHost, IList<string> PobjAddIns, string PsDocument)
        {
            MobjHost = PobjHost;
            Text = "WordHost — " + string.Join(", ", PobjAddIns);
            Size = new Size(1280, 860);
            StartPosition = FormStartPosition.CenterScreen;

            var LobjDocSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 380 };
            var LobjSideSplit = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 260 };
            LobjDocSplit.Panel1.Controls.Add(MobjText);
            LobjSideSplit.Panel1.Controls.Add(MobjControls);
            LobjSideSplit.Panel2.Controls.Add(MobjState);
            LobjDocSplit.Panel2.Controls.Add(LobjSideSplit);
            Controls.Add(LobjDocSplit);
            foreach (var LobjDock in new[] { (MsoCTPDockPosition.msoCTPDockPositionRight, DockStyle.Right), (MsoCTPDockPosition.msoCTPDockPositionLeft, DockStyle.Left),
                                             (MsoCTPDockPosition.msoCTPDockPositionBottom, DockStyle.Bottom), (MsoCTPDockPosition.msoCTPDockPositionTop, DockStyle.Top) })
            {
                var LobjPanel = new Panel { Dock = LobjDock.Item2, Visible = false };
                MobjDocks[LobjDock.Item1] = LobjPanel;
                Controls.Add(LobjPanel);
            }
            Controls.Add(MobjRibbon);

            // A right-click is left to MouseDown, so right-clicking inside the selection keeps it
            // for the context menu.
            MobjText.MouseUp += (s, e) => Guard(() => { if (e.Button != MouseButtons.Right) SetCursor(); });
            // a right-click outside the selection puts the cursor there first, as in Word
            MobjText.MouseDown += (s, e) => Guard(() =>
            {
                // This index counts the shown text, with \r\n, just as SelectionStart and
                // SelectionLength do, so the comparison mixes no offsets.
                var LiAt = MobjText.GetCharIndexFromPosition(e.Location);
                if (e.Button == MouseButtons.Right && (LiAt < MobjText.SelectionStart || LiAt > MobjText.SelectionStart + MobjText.SelectionLength))
                {
                    MobjText.Select(LiAt, 0);
                    SetCursor();
                }
            });
            // Mono's text box keeps an edit menu of its own that its ContextMenu does not show; setting one and clearing it drops it
            MobjText.ContextMenu = new ContextMenu();
            MobjText.ContextMenu = null;
            // The strip starts empty; Opening refills it from the add-ins each time it opens.
            MobjText.ContextMenuStrip = new ContextMenuStrip();
            MobjText.ContextMenuStrip.Opening += (s, e) => Guard(() => OpenContextMenu(e));
            MobjControls.DoubleClick += (s, e) => Guard(() => { if (MobjControls.SelectedItem is ControlItem i) MobjHost.Enter(i.Control); });
            MobjTimer.Tick += (s, e) => Guard(RefreshAll);

            // Add-ins are loaded before BuildRibbon because their Controls lists must exist. The
            // document is opened once the ribbon is built, and RefreshRibbon then re-asks the
            // callbacks with a document present. The timer starts last, so no tick runs before
            // loading ends.
            Load += (s, e) => Guard(() =>
            {
                MobjHost.Load(PobjAddIns);
                BuildRibbon();
                MobjHost.Open(PsDocument);
                RefreshRibbon();
                RefreshAll();
                MobjTimer.Start();
            });
            // The timer is stopped first so that no tick reaches the host while it shuts down.
            FormClosing += (s, e) => { MobjTimer.Stop(); Guard(MobjHost.Shutdown); };
        }

        /// <summary>
        /// The timer is paused while the modal message box is up, because the box pumps messages
        /// and ticks would otherwise keep firing and could stack dialogs for a repeating exception.
        /// It is restarted after the box is closed.
        /// </summary>
        private void Guard(Action PobjAction)
        {
            try
            {
                PobjAction();
            }
            catch (Exception LobjEx)
            {
                MobjTimer.Stop();
                Console.Error.WriteLine(LobjEx);
                MessageBox.Show(this, LobjEx.ToString(), "WordHost", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MobjTimer.Start();
            }
        }

        /// <summary>
        /// Open and Save come first. Each add-in control with an onAction, or of kind dynamicMenu,
        /// then gets one ribbon control: a drop-down becomes a ComboBox, anything else a
        /// button-looking CheckBox whose Checked state shows the control's pressed value.
        /// </summary>
        private void BuildRibbon()
        {
            AddHostButton("Open…", () =>
            {
                using (var LobjDialog = new OpenFileDialog { Filter = "Word documents|*.docx" })
                    if (LobjDialog.ShowDialog(this) == DialogResult.OK)
                        MobjHost.Open(LobjDialog.FileName);
            });
            AddHostButton("Save", MobjHost.Save);
            foreach (var LobjControl in MobjHost.AddIns.SelectMany(a => a.Controls).Where(c => c.Attributes.ContainsKey("onAction") || c.Kind == "dynamicMenu"))
            {
                if (LobjControl.IsDropDown)
                {
                    var LobjBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                    // SelectionChangeCommitted fires only on a user's choice, not when
                    // RefreshRibbon sets SelectedIndex, so refreshing never calls the add-in back.
                    LobjBox.SelectionChangeCommitted += (s, e) => Guard(() =>
                    {
                        // Passes both the item's id and its index, as a drop-down's onAction
                        // receives both.
                        LobjControl.Select(((Item)LobjBox.SelectedItem).Id, LobjBox.SelectedIndex);
                        RefreshAll();
                    });
                    MobjDropDowns[LobjControl] = LobjBox;
                    MobjRibbon.Controls.Add(LobjBox);
                    continue;
                }
                // With AutoCheck off, clicking does not toggle Checked; only RefreshRibbon sets
                // it, from the control's Pressed value.
                var LobjButton = new CheckBox { Appearance = Appearance.Button, AutoSize = true, TextImageRelation = TextImageRelation.ImageBeforeText, AutoCheck = false };
                LobjButton.Click += (s, e) => Guard(() =>
                {
                    if (LobjControl.IsMenu)
                        ShowMenu(LobjControl, LobjButton);
                    else
                        LobjControl.Click();
                    // Only the ribbon is refreshed here; document changes appear on the next timer
                    // tick.
                    RefreshRibbon();
                });
                MobjButtons[LobjControl] = LobjButton;
                MobjRibbon.Controls.Add(LobjButton);
            }
            RefreshRibbon();
        }

        /// <summary>A drop-down's item: its id, shown by its label.</summary>
        private class Item
        {
            /// <summary>
            /// The ComboBox shows ToString, so users see Label, while Id is what Select receives.
            /// </summary>
            public string Id, Label;
            public override string ToString() => Label;
        }

        /// <summary>Opens a menu under its button, as Word does: a dynamic menu asks getContent each time it opens.</summary>
        private void ShowMenu(HostRibbonControl PobjMenu, Control PobjButton)
        {
            // A new strip is built on every click, so a dynamic menu's content is asked for again
            // each time it opens.
            var LobjStrip = new ContextMenuStrip();
            AddMenuItems(LobjStrip.Items, PobjMenu.Content());
            // This point is in the button's coordinates, so the menu opens just below the button's
            // left edge.
            LobjStrip.Show(PobjButton, new Point(0, PobjButton.Height));
        }

        /// <summary>
        /// Builds items recursively. A submenu first gets a placeholder item so that WinForms shows
        /// its arrow and raises DropDownOpening. Opening then replaces the placeholder with freshly
        /// asked content, so nested content is fetched lazily on every open. Separator controls
        /// become ToolStripSeparators.
        /// </summary>
        private void AddMenuItems(ToolStripItemCollection PobjItems, List<HostRibbonControl> PobjControls)
        {
            foreach (var LobjControl in PobjControls)
            {
                if (LobjControl.Kind == "menuSeparator")
                {
                    PobjItems.Add(new ToolStripSeparator());
                    continue;
                }
                // Enabled and Visible are read once, when the item is built; an open menu does not
                // follow later changes.
                var LobjItem = new ToolStripMenuItem(LobjControl.Label, LobjControl.Image) { Enabled = LobjControl.Enabled, Visible = LobjControl.Visible };
                if (LobjControl.IsMenu)
                {
                    LobjItem.DropDownItems.Add("…");
                    LobjItem.DropDownOpening += (s, e) => Guard(() =>
                    {
                        LobjItem.DropDownItems.Clear();
                        AddMenuItems(LobjItem.DropDownItems, LobjControl.Content());
                    });
                }
                else
                {
                    // A menu click refreshes the document at once; RefreshAll re-asks the ribbon
                    // only if an add-in invalidated it.
                    LobjItem.Click += (s, e) => Guard(() => { LobjControl.Click(); RefreshAll(); });
                }
                PobjItems.Add(LobjItem);
            }
        }

        /// <summary>Word's context menu for the text at the selection (in a table: for table text) with the add-ins' controls in it.</summary>
        private void OpenContextMenu(System.ComponentModel.CancelEventArgs PobjArgs)
        {
            // get_Information returns an object, which is cast to bool. Inside a table the table
            // text menu's controls are used, otherwise the plain text menu's controls.
            var LsMenu = (bool)MobjHost.Application.Selection.get_Information(Word.WdInformation.wdWithInTable) ? "ContextMenuTextTable" : "ContextMenuText";
            var LobjItems = MobjText.ContextMenuStrip.Items;
            LobjItems.Clear();
            // Joins, in add-in order, the controls of every add-in that extends the chosen menu.
            AddMenuItems(LobjItems, MobjHost.AddIns.Where(a => a.ContextMenus.ContainsKey(LsMenu)).SelectMany(a => a.ContextMenus[LsMenu]).ToList());
            // When no add-in contributes, opening is cancelled, so no empty strip appears.
            PobjArgs.Cancel = LobjItems.Count == 0;
        }

        private void AddHostButton(string PsText, Action PobjAction)
        {
            var LobjButton = new Button { Text = PsText, AutoSize = true };
            // Open and Save can change both the document and the callbacks' answers, so both
            // refreshes run.
            LobjButton.Click += (s, e) => Guard(() => { PobjAction(); RefreshRibbon(); RefreshAll(); });
            MobjRibbon.Controls.Add(LobjButton);
        }

        /// <summary>Asks each control's get* callbacks again, as Word does after an invalidation.</summary>
        private void RefreshRibbon()
        {
            foreach (var LobjPair in MobjButtons)
            {
                var LobjControl = LobjPair.Key;
                LobjPair.Value.Text = LobjControl.Label;
                LobjPair.Value.Image = LobjControl.Image;
                LobjPair.Value.Enabled = LobjControl.Enabled;
                LobjPair.Value.Visible = LobjControl.Visible;
                LobjPair.Value.Checked = LobjControl.Pressed;
                MobjTips.SetToolTip(LobjPair.Value, LobjControl.Screentip);
            }
            foreach (var LobjPair in MobjDropDowns)
            {
                var LobjItems = LobjPair.Key.Items();
                LobjPair.Value.Items.Clear();
                LobjPair.Value.Items.AddRange(LobjItems.Select(i => (object)new Item { Id = i.Id, Label = i.Label }).ToArray());
                var LiSelected = LobjPair.Key.SelectedIndex(LobjItems);
                // An index at or beyond the item count becomes -1, meaning no selection; for
                // example, 3 with two items shows nothing selected.
                LobjPair.Value.SelectedIndex = LiSelected < LobjItems.Count ? LiSelected : -1;
                LobjPair.Value.Enabled = LobjPair.Key.Enabled;
                LobjPair.Value.Visible = LobjPair.Key.Visible;
                MobjTips.SetToolTip(LobjPair.Value, LobjPair.Key.Screentip);
            }
            MobjHost.AddIns.ForEach(a => a.RibbonUI.Invalidated.Clear());
        }

        private void RefreshAll()
        {
            // The ribbon is re-asked only when some add-in has pending invalidations, so a quiet
            // tick makes no ribbon callbacks.
            if (MobjHost.AddIns.Any(a => a.RibbonUI.Invalidated.Count > 0))
                RefreshRibbon();
            DockPanes();
            ShowDocument();
        }

        /// <summary>Shows each visible task pane of the active window at its dock position.</summary>
        private void DockPanes()
        {
            var LobjWindow = MobjHost.Application.ActiveWindow;
            // A pane with no Window is shown whatever window is active.
            var LobjVisible = MobjHost.TaskPanes.Where(p => p.Visible && (p.Window == null || p.Window == LobjWindow)).ToList();
            // A pane appearing, hiding or moving to another dock position changes this signature
            // and triggers a rebuild.
            var LsShown = string.Join("|", LobjVisible.Select(p => p.GetHashCode() + ":" + p.DockPosition));
            if (LsShown == MsShownPanes)
                return;
            MsShownPanes = LsShown;
            foreach (var LobjDock in MobjDocks)
            {
                LobjDock.Value.Controls.Clear();
                // The host has no floating windows, so floating panes share the right panel.
                var LobjPanes = LobjVisible.Where(p => p.DockPosition == LobjDock.Key
                                                  || LobjDock.Key == MsoCTPDockPosition.msoCTPDockPositionRight && p.DockPosition == MsoCTPDockPosition.msoCTPDockPositionFloating).ToList();
                foreach (var LobjPane in LobjPanes)
                {
                    var LobjFrame = new GroupBox { Text = LobjPane.Title, Dock = DockStyle.Fill };
                    LobjPane.Control.Dock = DockStyle.Fill;
                    // Adding the pane's control to the new frame takes it out of its previous
                    // parent, so clearing the dock panels does not lose it.
                    LobjFrame.Controls.Add(LobjPane.Control);
                    LobjDock.Value.Controls.Add(LobjFrame);
                }
                // Each panel takes the largest width and height of its panes, or 0 when it has
                // none; for example, panes 300 and 250 wide make the right panel 300 wide. Docking
                // stretches the other dimension.
                LobjDock.Value.Width = LobjPanes.Select(p => p.Width).DefaultIfEmpty(0).Max();
                LobjDock.Value.Height = LobjPanes.Select(p => p.Height).DefaultIfEmpty(0).Max();
                LobjDock.Value.Visible = LobjPanes.Count > 0;
            }
        }

        private class ControlItem
        {
            public Word.ContentControl Control;
            /// <summary>
            /// Range text may be null. Paragraph marks become a visible ¶, so each content control
            /// fits on one list line.
            /// </summary>
            public override string ToString() => $"[{Control.ID}] {Control.Tag} / {Control.Title}: {Control.Range.Text?.Replace("\r", " ¶ ")}";
        }

        /// <summary>The active document's text, content controls, variables, custom properties and custom XML parts.</summary>
        private void ShowDocument()
        {
            // ActiveDocument is read only when a document is open; with none, nothing on screen is
            // updated.
            var LobjDoc = MobjHost.Application.Documents.Count > 0 ? MobjHost.Application.ActiveDocument : null;
            if (LobjDoc == null)
                return;
            var LsStory = LobjDoc.Content.Text;
            // Word's paragraph marks are single \r characters. The multiline text box needs \r\n,
            // so each offset shifts by one per earlier \r, which Shown and SetCursor convert.
            var LsText = LsStory.Replace("\r", "\r\n");
            var LobjState = new StringBuilder();
            LobjState.AppendLine("Document: " + LobjDoc.FullName);
            LobjState.AppendLine("Variables:");
            foreach (Word.Variable LobjVariable in LobjDoc.Variables)
                LobjState.AppendLine($"  {LobjVariable.Name} = {LobjVariable.Value}");
            LobjState.AppendLine("Custom properties:");
            foreach (DocumentProperty LobjProperty in LobjDoc.CustomDocumentProperties)
                LobjState.AppendLine($"  {LobjProperty.Name} = {LobjProperty.Value}");
            LobjState.AppendLine("Custom XML parts:");
            foreach (CustomXMLPart LobjPart in LobjDoc.CustomXMLParts)
                LobjState.AppendLine("  " + LobjPart.XML);
            var LobjSelection = LobjDoc.Selection;
            // The signature joins the text, the selection range, the state text and the content
            // control lines, separated by \0. Any change among them redraws the view.
            var LsState = LsText + "\0" + LobjSelection.Start + "-" + LobjSelection.End + "\0" + LobjState + string.Join("\n", LobjDoc.ContentControls.Cast<Word.ContentControl>().Select(c => new ControlItem { Control = c }.ToString()));
            if (LsState == MsShownState)
                return;
            MsShownState = LsState;
            Text = "WordHost — " + string.Join(", ", MobjHost.AddIns.Select(a => a.ProgId)) + " — " + LobjDoc.Name;
            // Text is assigned only when it changed, since assigning it resets the box's selection
            // and scroll position.
            if (MobjText.Text != LsText)
                MobjText.Text = LsText;
            // Word's selection, shown without a paragraph mark it ends in (Mono's text box loses its selection after one ending in a line break)
            int Shown(int PiStory) => PiStory + LsStory.Substring(0, PiStory).Count(c => c == '\r');
            // For a non-empty selection ending in \r, the end is pulled back by one; for example,
            // 0–3 over "ab\r" shows as 0–2.
            var LiEnd = LobjSelection.End > LobjSelection.Start && LsStory[LobjSelection.End - 1] == '\r' ? LobjSelection.End - 1 : LobjSelection.End;
            MobjText.Select(Shown(LobjSelection.Start), Shown(LiEnd) - Shown(LobjSelection.Start));
            MobjText.ScrollToCaret();
            MobjState.Text = LobjState.ToString();
            MobjControls.Items.Clear();
            foreach (Word.ContentControl LobjControl in LobjDoc.ContentControls)
                MobjControls.Items.Add(new ControlItem { Control = LobjControl });
        }

        /// <summary>A click in the text puts Word's cursor there (the shown text has \r\n where Word has \r).</summary>
        private void SetCursor()
        {
            var LiStart = MobjText.SelectionStart;
            // Undoes the \r\n expansion: every \n before the caret is subtracted, so caret 5 in
            // "ab\r\ncd" becomes story offset 4. The length likewise loses one per \n in the
            // selected text.
            var LiStory = LiStart - MobjText.Text.Substring(0, LiStart).Count(c => c == '\n');
            MobjHost.Select(LiStory, LiStory + MobjText.SelectionLength - MobjText.SelectedText.Count(c => c == '\n'));
        }
    }
}
