/*
 * Runs a two- or three-step wizard inside a Word add-in that fills a document's content controls
 * from library items and custom entries. The WPF control sits in a Windows Forms host. On load it
 * reads the wizard's variables and builds a tree of user selections (one root per non-linked
 * variable) plus a library grid fetched through another add-in's COM interface. Drag and drop,
 * check boxes and context-menu commands add, reorder, key-mark and delete tree items, renumbering
 * their content-control titles. The shared fields MiStepCount, MobjTreeViewdraggedItem,
 * MobjTreeParentData, MobjCheckedItem and MobjDeletedCC carry state between these handlers. Finish
 * starts a BackgroundWorker that deletes and recreates the controls in the document, reporting
 * progress to a result panel; MobjWizard must be assigned before the Loaded event fires.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using VisualHelper = System.Windows.Media.VisualTreeHelper;
using Utils = PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Forms.WizardModel;
using LibraryTreeParent = PriteZo.WELVANIX.Office.WordAddIn.Library.Entities.LibraryTreeParent;
using LibraryTreeChild = PriteZo.WELVANIX.Office.WordAddIn.Library.Entities.LibraryTreeChild;
using TreeNode = System.Windows.Forms.TreeNode;
using Form = System.Windows.Forms.Form;
using Control = System.Windows.Forms.Control;
using ClientControlPageFooter = PriteZo.WELVANIX.Framework.ClientControls.PageFooter;
using ClientControlPageHeading = PriteZo.WELVANIX.Framework.ClientControls.PageHeading;
using ClientControlTitleBar = PriteZo.WELVANIX.Framework.ClientControls.TitleBar;
using System.Configuration;

namespace PriteZo.WELVANIX.ICM.Forms
{
    /// <summary>
    /// User control class for ICM Wizard
    /// </summary>
    public partial class ucWizard : System.Windows.Controls.UserControl, IDisposable
    {
        #region members

        /// <summary>
        /// Private Members
        /// </summary>
        private const string MsNewCustomItemDetail = "{Use Drag & Drop or Add a New Custom Item}";
        /// <summary>
        /// Left-button press position, relative to trvUserSelections, recorded by
        /// trvUserSelections_MouseDown; trvUserSelections_MouseMove starts a drag only after the
        /// pointer has moved more than 10 units from it on either axis.
        /// </summary>
        private System.Windows.Point MobjlastMouseDownPoint;
        /// <summary>
        /// Tree item the current gesture or context-menu command acts on. The right-click,
        /// mouse-move and first-item handlers set it, and every context-menu click handler reads
        /// it; after a tree drag finishes it is reset to null.
        /// </summary>
        private WizardData MobjTreeViewdraggedItem;
        /// <summary>
        /// Data of the TreeViewItem that visually contains the right-clicked node. The menu
        /// handlers fall back to it when no top-level node shares the target's VariableName, which
        /// is the case for second-level (linked) items.
        /// </summary>
        private WizardData MobjTreeParentData;
        /// <summary>
        /// Rebuilt from scratch by every BindLibraryItems call; its flat model becomes the grid's
        /// ItemsSource, and Loaded, Next and Previous walk its roots to expand them.
        /// </summary>
        private TreeGridModel MobjTreeGridModel;
        /// <summary>
        /// Host-assigned wizard definition; ucWizard_Loaded dereferences it immediately, so it has
        /// to be set before the control is shown.
        /// </summary>
        public Wizard MobjWizard;
        /// <summary>
        /// Incremented by ReorderWizardData for each Parent item it renumbers and reset to zero
        /// after every reorder call.
        /// </summary>
        int MiParentIndex;
        /// <summary>
        /// Static backing field, so the modified flag is shared by every instance of the control in
        /// the process.
        /// </summary>
        static bool _MbIsTreeModify = false;
        /// <summary>
        /// Variables the wizard works on; Initialize keeps only those whose ID is referenced by the
        /// wizard. Variables with Linked false form the first step, those with Linked true the
        /// linked step.
        /// </summary>
        List<Variable> MobjVariables;
        /// <summary>
        /// Word document captured when the control loads; all content-control lookups, deletions
        /// and insertions in this class go against it.
        /// </summary>
        Microsoft.Office.Interop.Word.Document MobjDocument;
        private static readonly ILog MobjLog = LogManager.GetLogger
            (MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Content controls queued for deletion by the delete and clear-all commands. The
        /// background work drops from it every control whose title ends in "[1]" or "[1]K" before
        /// deleting the rest, so the first control of each variable survives as an anchor.
        /// </summary>
        public List<Microsoft.Office.Interop.Word.ContentControl> MobjDeletedCC = new List<Microsoft.Office.Interop.Word.ContentControl>();
        /// <summary>
        /// Current wizard step: 1 for the parent selections, 2 after Next, incremented again by
        /// Finish. Drops are accepted only on tree nodes whose Level equals MiStepCount - 1, so
        /// step 1 targets roots (level 0) and step 2 targets their children (level 1).
        /// </summary>
        private int MiStepCount = 1;
        private string MsParentContentControlID = string.Empty;

        /// <summary>
        /// Background worker
        /// </summary>
        internal BackgroundWorker MobjBackgroundWorker;
       
        /// <summary>
        /// Public property: User Selections
        /// </summary>
        public ObservableCollection<WizardData> MobjTrvWizardData { get; set; }
        /// <summary>
        /// List of items currently checked in library grid
        /// </summary>
        private List<ChildItem> MobjCheckedItem;

        /// <summary>
        /// Heading, title and footer bars belonging to the host form; Initialize finds them once
        /// inside the form's "tblMain" table layout and the step and result code update their
        /// labels.
        /// </summary>
        private ClientControlPageHeading MobjHeadingBar;
        private ClientControlTitleBar MobjTitleBar;
        private ClientControlPageFooter MobjFooterBar;
        /// <summary>
        /// Last check box toggled in the library grid and last mouse-move arguments seen on the
        /// tree, kept from the respective handlers.
        /// </summary>
        private CheckBox MobjCheckBox;
        private MouseEventArgs MobjMouseArgument;

        /// <summary>
        /// Public property: Modified flag
        /// </summary>
        public static bool MbIsTreeModify
        {
            get
            {
                return _MbIsTreeModify;
            }
            set
            {
                _MbIsTreeModify = value;
            }
        }

        /// <summary>
        /// Set by BindLibraryItems: true when the library returned at least one matching tree. Next
        /// and Previous rebind the grid only while it is true.
        /// </summary>
        private bool MbIsContentPresentInLibrary;
        /// <summary>
        /// Word's ScreenUpdating value saved by Finish before turning screen updating off;
        /// RunWorkerCompleted writes it back.
        /// </summary>
        private bool MbScreenUpdating;
        /// <summary>
        /// Selection range captured by Finish just before the background work starts.
        /// </summary>
        private Microsoft.Office.Interop.Word.Range MobjCurrentSelectedRange;
        /// <summary>
        /// Name shown in the custom-item dialog and menus; Next switches it to the linked wizard
        /// name and Previous switches it back.
        /// </summary>
        public string WizardName { get; set; }
        #endregion

        #region public methods

        /// <summary>
        /// UCWizard class methods
        /// </summary>
        public ucWizard()
        {
            InitializeComponent();
            // Escape is caught on the tunnelling PreviewKeyDown so it reaches HandleEsc before any
            // child control can consume it.
            this.PreviewKeyDown += new KeyEventHandler(HandleEsc);
        }

        #endregion

        #region Events

        /// <summary>
        /// Loaded runs the setup in a fixed order: Initialize fills MobjDocument and MobjVariables,
        /// which BindUserSelections and BindLibraryItems both read, and the background worker is
        /// created before anything can call Finish.
        /// </summary>
        private void ucWizard_Loaded(object sender, RoutedEventArgs e)
        {
            WizardName = MobjWizard.WizardName;
            Initialize();
            InitializeBackgroundWorker();
            BindUserSelections();
            // The grid starts with the non-linked variables; the linked wizard name is passed as
            // the tooltip text that DisableItem places on rows hidden by the filter.
            BindLibraryItems(MobjVariables.Where(x => !x.Linked).ToList(), 
                MobjWizard.WizardFilterText, MobjWizard.LinkedVariableWizardName,
                MobjWizard.WizardFilter);
            // Expand all item in library file 
            foreach (ChildItem item in MobjTreeGridModel)
            {
                // Each library root is opened and then its nested rows are expanded by
                // ExpandAllLibraryItem.
                item.IsExpanded = true;
                ExpandAllLibraryItem(item);
            }
        }

        /// <summary>
        /// grid event mouse move
        /// </summary>
        /// <param name="PobjSender"></param>
        /// <param name="PobjMouseEventArgs"></param>
        private void dgvLibraryItems_MouseMove(object PobjSender, System.Windows.Input.MouseEventArgs PobjMouseEventArgs)
        {
            //  Getting the drag row 

            int liIndex = -1;
            try
            {
                if (PobjMouseEventArgs.LeftButton == MouseButtonState.Pressed)
                {
                    // Dragging works on the grid's current selection rather than on the row under
                    // the pointer; with nothing selected no drag starts.
                    liIndex = dgvLibraryItems.SelectedIndex;
                    if (liIndex < 0)
                    {
                        return;
                    }
                    dgvLibraryItems.SelectedIndex = liIndex;
                    // Rows whose HasLastChildren flag is false, or that the filter has disabled
                    // (EnabledInView false), clear the selection and start no drag.
                    var LobjSelectedItem = ((dgvLibraryItems.Items[liIndex]) as ChildItem); //  Selecting the dragging data

                    // Check dragging row and root node are enable 
                    if (LobjSelectedItem == null || LobjSelectedItem.HasLastChildren == false || !LobjSelectedItem.EnabledInView)
                    {
                        dgvLibraryItems.SelectedItem = null;
                        return;
                    }
                    DragDropEffects lddeDragDropEffects = DragDropEffects.Copy;
                    // DoDragDrop blocks until the drop completes and returns the effect the target
                    // settled on; the row is selected again only when the target accepted the
                    // copy.
                    if ((DragDrop.DoDragDrop(dgvLibraryItems, LobjSelectedItem, lddeDragDropEffects)
                             != System.Windows.DragDropEffects.None))
                    {
                        dgvLibraryItems.SelectedItem = LobjSelectedItem;    //  Selecting the dragged data
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "dgvLibraryItems_MouseMove",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// Dropped data get to know where data will be dopped
        /// </summary>
        /// <param name="PobjSender"></param>
        /// <param name="PobjDragEventArgs"></param>
        private void trvUserSelections_PreviewDrop(object PobjSender, System.Windows.DragEventArgs PobjDragEventArgs)
        {
            if (PobjDragEventArgs.Effects == DragDropEffects.Copy) // if using drag and drop from the grid
            {
                // The drop point is resolved by walking visual parents from the original source up
                // to the nearest TreeViewItem; a drop outside any item is ignored.
                var LobjTarget = GetNearestContainer(PobjDragEventArgs.OriginalSource as UIElement);
                if (LobjTarget == null)
                {
                    return;
                }
                var LobjDropItem = LobjTarget.Header as WizardData;
                // Checked library items take priority; the single selected grid row is used only
                // when no check boxes are set.
                if (MobjCheckedItem != null && MobjCheckedItem.Count > 0)
                {
                    dgvLibraryItems.SelectedItem = null;
                    AddMultipleLibraryItemsIntoUserSection(LobjDropItem);
                    MbIsTreeModify = true;
                }
                else
                {
                    if (dgvLibraryItems.SelectedItem != null)
                    {
                        var LobjLibraryItem = dgvLibraryItems.SelectedItem as ChildItem;
                        AddLibraryItemIntoUserSelection(LobjDropItem, LobjLibraryItem);
                        MbIsTreeModify = true;
                        // The first child of the drop target receives focus, which also expands
                        // the path to it through GetTreeViewItem.
                        var LobjTreeViewItem = LobjDropItem.LinkedVariables.FirstOrDefault();
                        if (LobjTreeViewItem != null)
                        {
                            TreeViewItem MobjTreeViewItem = GetTreeViewItem(trvUserSelections, LobjTreeViewItem);
                            if (MobjTreeViewItem != null) MobjTreeViewItem.Focus();
                        }
                        // Every top-level container is made visible and fully expanded so the
                        // newly added item shows.
                        foreach (var LobjWizardData in trvUserSelections.Items)
                        {
                            var LobjTreeViewItem1 = trvUserSelections.ItemContainerGenerator.ContainerFromItem(LobjWizardData);
                            ((TreeViewItem)LobjTreeViewItem1).Visibility = System.Windows.Visibility.Visible;
                            ((TreeViewItem)LobjTreeViewItem1).ExpandSubtree();
                        }
                        // Setting the effect to None here makes the DoDragDrop call in
                        // dgvLibraryItems_MouseMove return None, so it skips reselecting the row.
                        PobjDragEventArgs.Effects = DragDropEffects.None;
                    }
                }
            }
            else if (PobjDragEventArgs.Effects == DragDropEffects.Move)
            {
                TreeViewItem LobjTreeViewItem;
                // FindDropTarget returns the outermost TreeViewItem under the pointer, so the drop
                // target is always a top-level node.
                FindDropTarget(trvUserSelections, out LobjTreeViewItem, PobjDragEventArgs);

                if (LobjTreeViewItem != null)
                {
                    var LobjDropItem = (null != LobjTreeViewItem && LobjTreeViewItem.IsVisible) ?
                        LobjTreeViewItem.DataContext as WizardData : null;
                    // The dragged item travels under the "UserSelection" data format that
                    // trvUserSelections_MouseMove placed in the DataObject.
                    var LobjDragItem = PobjDragEventArgs.Data.GetData("UserSelection") as WizardData;
                    // Source and target are matched to top-level nodes by VariableName; a child
                    // item carries its root's VariableName, so this finds the root that currently
                    // owns the dragged item.
                    var LobjTreeViewDragItem = trvUserSelections.Items.OfType<WizardData>()
                        .FirstOrDefault(x => x.VariableName.Equals(LobjDragItem.VariableName));
                    var LobjTreeViewDropItem = trvUserSelections.Items.OfType<WizardData>()
                        .FirstOrDefault(x => x.VariableName.Equals(LobjDropItem.VariableName));
                    var LobjLastTreeViewItemChildren = LobjTreeViewDropItem.LinkedVariables.LastOrDefault();

                    // Moving one root onto another is meaningless and is ignored.
                    if (LobjDropItem.IsRoot && LobjDragItem.IsRoot)
                    {
                        return;
                    }
                    // The move is abandoned when the target already lists the dragged item, or,
                    // whenever the target has any child, when the dragged item is not a Parent
                    // item.
                    if (LobjDropItem.LinkedVariables.Any(x => (x != null && x.Equals(LobjDragItem)
                        || !LobjDragItem.Parent)))
                    {
                        return;
                    }
                    // Placeholder items cannot be moved.
                    if (!LobjDragItem.Title.Equals(MsNewCustomItemDetail))
                    {
                        // A placeholder sitting in the target is removed before a real item
                        // arrives; the placeholder is expected to be the first child.
                        if (LobjDropItem.LinkedVariables.Any(x => x.Content
                            .Equals(MsNewCustomItemDetail)))
                        {
                            LobjDropItem.LinkedVariables.RemoveAt(0);
                        }
                        int liIndex = 0;
                        // The Level of the source's first child is remembered so a replacement
                        // placeholder gets the same depth.
                        if (LobjTreeViewDragItem.LinkedVariables.Count > 0)
                        {
                            liIndex = LobjTreeViewDragItem.LinkedVariables.FirstOrDefault().Level;
                            LobjTreeViewDragItem.LinkedVariables.Remove(LobjDragItem);
                        }
                        // A source left empty gets a fresh placeholder with index 1 and title
                        // "VariableName[1]", keeping the invariant that every root shows at least
                        // one child.
                        if (LobjTreeViewDragItem.LinkedVariables.Count == 0)
                        {
                            LobjTreeViewDragItem.LinkedVariables.Add(new WizardData
                            {
                                Parent = true,
                                Title = MsNewCustomItemDetail,
                                Content = MsNewCustomItemDetail,
                                VariableName = LobjDragItem.VariableName,
                                Index = 1,
                                Level = liIndex,
                                ContentControlTitle = string.Format("{0}[{1}]", LobjDragItem.VariableName, 1),
                                OldContentControlTitle = string.Format("{0}[{1}]", LobjDragItem.VariableName, 1)
                            });
                        }
                        // UpdateWizardItems moves the dragged item onto the target's variable
                        // name, key flag and index, and rewrites the titles of its linked
                        // children.
                        WizardData LobjItem = UpdateWizardItems(LobjTreeViewDropItem, LobjDragItem);
                        LobjLastTreeViewItemChildren =  LobjTreeViewDropItem.LinkedVariables.LastOrDefault();
                       // The item is inserted just after the target's current last child, i.e.
                       // appended: with three children the last has index 2, so it goes in at
                       // position 3.
                       LobjDropItem.LinkedVariables.Insert(LobjTreeViewDropItem .LinkedVariables.IndexOf(LobjLastTreeViewItemChildren) + 1, LobjItem);

                        // Both lists are renumbered so indices and content-control titles run 1..n
                        // again in each parent.
                        ReorderWizardData(LobjDropItem);
                        ReorderWizardData(LobjTreeViewDragItem);

                        MiParentIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Selecting drag item to move items
        /// </summary>
        /// <param name="PobjSender"></param>
        /// <param name="PobjMouseEventArgs"></param>
        private void trvUserSelections_MouseMove(object PobjSender, System.Windows.Input.MouseEventArgs PobjMouseEventArgs)
        {
            try
            {
                // The tree's mouse-move arguments are kept in MobjMouseArgument.
                MobjMouseArgument = PobjMouseEventArgs;
                if (PobjMouseEventArgs.LeftButton == MouseButtonState.Pressed)
                {
                    dgvLibraryItems.SelectedItem = null;
                    var LobjCurrentMousepointPosition = PobjMouseEventArgs.GetPosition(trvUserSelections);
                    // Drag threshold: pressed at (100,50) and moved to (105,61) gives a vertical
                    // distance of 11, which exceeds 10 and starts the drag; (105,58) would not.
                    if ((Math.Abs(LobjCurrentMousepointPosition.X - MobjlastMouseDownPoint.X) > 10.0) ||
                        (Math.Abs(LobjCurrentMousepointPosition.Y - MobjlastMouseDownPoint.Y) > 10.0))
                    {
                        MobjTreeViewdraggedItem = (WizardData)trvUserSelections.SelectedItem;
                        if (null != MobjTreeViewdraggedItem)
                        {
                            // The TreeViewItem containing the pointer becomes the drag source,
                            // with the selected item's data as payload.
                            var LobjItem = FindAnchestor<TreeViewItem>((DependencyObject)PobjMouseEventArgs.OriginalSource);

                            //  initialize the drag & drop operation
                            var LobjDataObject = new DataObject("UserSelection", MobjTreeViewdraggedItem);                            
                            // The grid selection was cleared on entry, so a Copy effect here
                            // depends on more than one library item being checked; otherwise the
                            // drag is a Move, which selects the other branch of
                            // trvUserSelections_PreviewDrop.
                            if ((MobjCheckedItem != null && MobjCheckedItem.Count > 1) || dgvLibraryItems.SelectedItem != null)
                            {
                                DragDrop.DoDragDrop(LobjItem, LobjDataObject, DragDropEffects.Copy);
                            }
                            else
                            {
                                DragDrop.DoDragDrop(LobjItem, LobjDataObject, DragDropEffects.Move);
                            }
                            // DoDragDrop is synchronous, so the drop has been handled by the time
                            // the dragged item is cleared.
                            MobjTreeViewdraggedItem = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "trvUserSelections_MouseMove",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
        }
        /// <summary>
        /// Delegate type matching a GetPosition(IInputElement) signature such as
        /// MouseEventArgs.GetPosition.
        /// </summary>
        public delegate Point GetPosition(IInputElement element);
        //Get the parent of a selected TreeViewItem
        public ItemsControl GetSelectedTreeViewItemParent(TreeViewItem PobjItem)
        {
            // Walks visual parents until a TreeViewItem or the TreeView itself is reached; for a
            // top-level item the result is the TreeView, so callers that cast to TreeViewItem
            // expect a nested item.
            DependencyObject parent = VisualHelper.GetParent(PobjItem);

            while (!(parent is TreeViewItem || parent is TreeView))
            {
                parent = VisualHelper.GetParent(parent);
            }

            return parent as ItemsControl;
        }

        /// <summary>
        /// get mouse down position to find drag item
        /// </summary>
        /// <param name="PobjSender"></param>
        /// <param name="PobjMouseButtonEventArgs"></param>
        private void trvUserSelections_MouseDown(object PobjSender, System.Windows.Input.MouseButtonEventArgs PobjMouseButtonEventArgs)
        {
            try
            {
                if (PobjMouseButtonEventArgs.ChangedButton == MouseButton.Left)
                {
                    // Only the left button starts drags, so only its press point is recorded.
                    MobjlastMouseDownPoint = PobjMouseButtonEventArgs.GetPosition(trvUserSelections);
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "trvUserSelections_MouseDown",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
        }

        private static TreeViewItem VisualUpwardSearch(DependencyObject source)
        {            
            // Returns the TreeViewItem that contains the source element, or null once the visual
            // root is passed.
            while (source != null && !(source is TreeViewItem))
                source = VisualHelper.GetParent(source);

            return source as TreeViewItem;            
        }


        /// <summary>
        /// dynamic context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvUserSelections_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Collapses every grid row whose HasLastChildren flag is set before the menu is
                // prepared.
                GetAllCheckedItem(dgvLibraryItems);

                TreeViewItem treeViewItem = VisualUpwardSearch(e.OriginalSource as DependencyObject);
                Variable objProgrammingEnabledVariable = null;
                if (treeViewItem != null)
                {
                    treeViewItem.Focus();
                    // Marking the preview event handled also marks the paired bubbling
                    // right-button event in WPF, so handlers registered only for unhandled events
                    // do not see it.
                    e.Handled = true;
                    if ((treeViewItem.Header as WizardData).IsRoot == false)
                    {
                        // For nested nodes, the parent's data and its variable are looked up so
                        // the menu can decide on ordering items and on the ShowMarkAsKey option.
                        TreeViewItem objParentTreeViewItem = (TreeViewItem)GetSelectedTreeViewItemParent(treeViewItem);

                        MobjTreeParentData = objParentTreeViewItem.Header as WizardData;
                        objProgrammingEnabledVariable = MobjVariables.FirstOrDefault(x => x.VariableName.Equals(MobjTreeParentData.VariableName));
                    }
                }

                // The tree's current selection takes precedence over the item under the pointer.
                if (trvUserSelections.SelectedItem != null)
                    MobjTreeViewdraggedItem = (WizardData)trvUserSelections.SelectedItem;
                else
                    MobjTreeViewdraggedItem = treeViewItem.Header as WizardData;

                if (null != MobjTreeViewdraggedItem)
                {
                    // Level 0 is a root. In step 1 the menu offers Add Custom Item, plus Clear All
                    // when the root holds a real or custom first child; in later steps only Clear
                    // All is offered, and the whole menu is hidden when there is nothing to clear.
                    if (MobjTreeViewdraggedItem.Level == 0)  // Context menu for parent root node
                    {
                        if (MiStepCount == 1) //Context menu for parent root node at add parent zone 
                        {

                            ContextMenuItems.Visibility = Visibility.Visible;
                            mnuClearAllItems.Visibility = Visibility.Collapsed;
                            mnuAddCustomItem.Visibility = Visibility.Visible;
                            mnuDelete.Visibility = Visibility.Collapsed;
                            Separator.Visibility = Visibility.Collapsed;
                            mnuMarkAsKey.Visibility = Visibility.Collapsed;
                            mnuMoveDown.Visibility = Visibility.Collapsed;
                            mnuMoveUp.Visibility = Visibility.Collapsed;

                            // Relies on the root having at least one child; BindUserSelections
                            // seeds every root with a placeholder.
                            if (!MobjTreeViewdraggedItem.LinkedVariables.FirstOrDefault().Content
                                 .Equals(MsNewCustomItemDetail) ||
                                (MobjTreeViewdraggedItem.LinkedVariables.Count > 0 &&
                                MobjTreeViewdraggedItem.LinkedVariables.FirstOrDefault().IsCustomItem))
                            {
                                mnuClearAllItems.Visibility = Visibility.Visible;
                            }                        
                        }
                        else
                        {
                            mnuAddCustomItem.Visibility = Visibility.Collapsed;
                            mnuDelete.Visibility = Visibility.Collapsed;
                            Separator.Visibility = Visibility.Collapsed;
                            mnuMarkAsKey.Visibility = Visibility.Collapsed;
                            mnuMoveDown.Visibility = Visibility.Collapsed;
                            mnuMoveUp.Visibility = Visibility.Collapsed;

                            if (MobjTreeViewdraggedItem.LinkedVariables != null && MobjTreeViewdraggedItem.LinkedVariables.Count != 0
                                && !MobjTreeViewdraggedItem.LinkedVariables.FirstOrDefault().Content.Equals
                                (MsNewCustomItemDetail) ||
                                (MobjTreeViewdraggedItem.LinkedVariables.Count > 0 && 
                                MobjTreeViewdraggedItem.LinkedVariables.FirstOrDefault().IsCustomItem))
                            {
                                mnuClearAllItems.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                ContextMenuItems.Visibility = Visibility.Collapsed;
                            }
                        }
                    }
                    else if (MobjTreeViewdraggedItem.Level == 1) // Context menu for child 
                    {
                        // A level-1 placeholder that is not a custom item gets no menu at all.
                        if (MobjTreeViewdraggedItem.Content.Equals(MsNewCustomItemDetail)
                            && MobjTreeViewdraggedItem.IsCustomItem == false)
                        {
                            ContextMenuItems.Visibility = Visibility.Collapsed;
                        }
                        else //other "all " context menu for first child node
                        {
                            mnuClearAllItems.Visibility = Visibility.Collapsed;
                            ContextMenuItems.Visibility = Visibility.Visible;
                            mnuAddCustomItem.Visibility = Visibility.Collapsed;
                            mnuDelete.Visibility = Visibility.Visible;
                            mnuDelete.IsEnabled = true;
                            Separator.Visibility = Visibility.Visible;
                            mnuMoveDown.Visibility = Visibility.Visible;
                            mnuMoveDown.IsEnabled = true;
                            mnuMoveUp.Visibility = Visibility.Visible;
                            mnuMoveDown.IsEnabled = true;

                            // ShowMarkAsKey on the parent's variable decides whether the key
                            // command appears at all.
                            if (objProgrammingEnabledVariable.ShowMarkAsKey)
                            {
                                mnuMarkAsKey.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                mnuMarkAsKey.Visibility = Visibility.Collapsed;
                            }

                            // Move Up and Move Down follow the item's position: the last child
                            // loses Move Down, the first loses Move Up, and a lone child loses
                            // both plus the separator. With three children, the middle one keeps
                            // both commands.
                            if (MobjTreeParentData.LinkedVariables.LastOrDefault().Equals(MobjTreeViewdraggedItem))
                            {
                                mnuMoveDown.Visibility = Visibility.Collapsed;
                                mnuMoveUp.Visibility = Visibility.Visible;
                            }
                            if (MobjTreeParentData.LinkedVariables.Count == 1)
                            {
                                mnuMoveDown.Visibility = Visibility.Collapsed;
                                mnuMoveUp.Visibility = Visibility.Collapsed;
                                Separator.Visibility = Visibility.Collapsed;
                            }

                            if (MobjTreeParentData.LinkedVariables.FirstOrDefault().Equals(MobjTreeViewdraggedItem))
                            {
                                mnuMoveUp.Visibility = Visibility.Collapsed;
                                mnuMoveDown.Visibility = Visibility.Visible;
                            }
                            if (MobjTreeParentData.LinkedVariables.Count == 1)
                            {
                                mnuMoveDown.Visibility = Visibility.Collapsed;
                                mnuMoveUp.Visibility = Visibility.Collapsed;
                                Separator.Visibility = Visibility.Collapsed;
                            }
                            // In the linked step a level-1 item can also receive a custom linked
                            // item.
                            if (MiStepCount == 2)
                            {
                                mnuAddCustomItem.Visibility = Visibility.Visible;
                            }
                            // The key command toggles: a keyed item shows "Unmark as key" with its
                            // icon, an unkeyed one "Mark as key".
                            if (MobjTreeViewdraggedItem.MarkAsKey == true && objProgrammingEnabledVariable.ShowMarkAsKey)
                            {
                                mnuMarkAsKey.Header = "Unmark as key";
                                mnuMarkAsKey.Icon = new System.Windows.Controls.Image()
                                {
                                    Source = Properties.Resources.UnmarkedAsKey.ToBitmapImage()
                                };
                                mnuMarkAsKey.Visibility = Visibility.Visible;
                            }
                            else if (MobjTreeViewdraggedItem.MarkAsKey == false && objProgrammingEnabledVariable.ShowMarkAsKey)
                            {
                                mnuMarkAsKey.Header = "Mark as key";
                                mnuMarkAsKey.Icon = new System.Windows.Controls.Image()
                                {
                                    Source = Properties.Resources.MarkedAsKey.ToBitmapImage()
                                };
                                mnuMarkAsKey.Visibility = Visibility.Visible;
                            }

                            // Clear All appears on a level-1 item only when it has children of its
                            // own that are real entries, or custom ones once past step 1.
                            if (MobjTreeViewdraggedItem.LinkedVariables != null && MobjTreeViewdraggedItem.LinkedVariables.Count != 0 &&
                                (!MobjTreeViewdraggedItem.LinkedVariables.FirstOrDefault().Content.Equals
                                (MsNewCustomItemDetail)
                                    || (MobjTreeViewdraggedItem.LinkedVariables.Count > 0 &&
                                        MobjTreeViewdraggedItem.LinkedVariables.FirstOrDefault().IsCustomItem
                                    && MiStepCount >1)))
                            {
                                mnuClearAllItems.Visibility = Visibility.Visible;
                            }
                        }
                    }
                    else if (MobjTreeViewdraggedItem.Level == 2)  //context menu for sub node
                    {
                        if (MobjTreeViewdraggedItem.Content.Equals(MsNewCustomItemDetail)
                          && MobjTreeViewdraggedItem.IsCustomItem == false)
                        {
                            ContextMenuItems.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            ContextMenuItems.Visibility = Visibility.Visible;
                            mnuAddCustomItem.Visibility = Visibility.Collapsed;
                            mnuMarkAsKey.Visibility = Visibility.Collapsed;
                            mnuDelete.Visibility = Visibility.Visible;
                            mnuDelete.IsEnabled = true;
                            Separator.Visibility = Visibility.Visible;
                            mnuMoveDown.Visibility = Visibility.Visible;
                            mnuMoveDown.IsEnabled = true;
                            mnuMoveUp.Visibility = Visibility.Visible;
                            mnuMoveDown.IsEnabled = true;
                            if (MobjTreeParentData.LinkedVariables.LastOrDefault().Equals(MobjTreeViewdraggedItem))
                            {
                                mnuMoveDown.Visibility = Visibility.Collapsed;
                                mnuMoveUp.Visibility = Visibility.Visible;
                            }

                            if (MobjTreeParentData.LinkedVariables.Count == 1)
                            {
                                mnuMoveDown.Visibility = Visibility.Collapsed;
                                mnuMoveUp.Visibility = Visibility.Collapsed;
                                Separator.Visibility = Visibility.Collapsed;
                            }

                            if (MobjTreeParentData.LinkedVariables.FirstOrDefault().Equals(MobjTreeViewdraggedItem))
                            {
                                mnuMoveUp.Visibility = Visibility.Collapsed;
                                mnuMoveDown.Visibility = Visibility.Visible;
                            }

                            if (MobjTreeParentData.LinkedVariables.Count == 1)
                            {
                                mnuMoveDown.Visibility = Visibility.Collapsed;
                                mnuMoveUp.Visibility = Visibility.Collapsed;
                                Separator.Visibility = Visibility.Collapsed;
                            }
                            mnuClearAllItems.Visibility = Visibility.Collapsed;                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "trvUserSelections_PreviewMouseRightButtonDown",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// Get mouse position where we right-click on mouse button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvUserSelections_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Bubbling right-click: with an item under the pointer its parent's data is recorded;
            // on empty space the menu is hidden and the first root becomes the selected target.
            TreeViewItem treeViewItem = FindAnchestor<TreeViewItem>((DependencyObject)e.OriginalSource);
            TreeViewItem objParentTreeViewItem;
            if (null != treeViewItem)
            {
                objParentTreeViewItem = (TreeViewItem)GetSelectedTreeViewItemParent(treeViewItem);
                MobjTreeParentData = objParentTreeViewItem.Header as WizardData;
            }
            else
            {
                ContextMenuItems.Visibility = Visibility.Collapsed;

                // Index 0 is the first root, sorted by DisplayName in BindUserSelections.
                var LobjItem = (TreeViewItem)(trvUserSelections.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem);
                LobjItem.IsSelected = true;
                MobjTreeViewdraggedItem = LobjItem.Header as WizardData;
            }
        }

        /// <summary>
        /// this event used to select all checked item before drag item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (MobjCheckedItem == null)
                {
                    MobjCheckedItem = new List<ChildItem>();
                }
                MobjCheckBox = sender as System.Windows.Controls.CheckBox;
                // Each check box sits in a Grid whose DataContext is the grid row's ChildItem.
                Grid lobjgrid = MobjCheckBox.Parent as Grid;

                if (lobjgrid.DataContext != null)
                {
                    ChildItem lobjItem = lobjgrid.DataContext as ChildItem;
                    // Only rows that have preview text are collected, and Contains keeps the list
                    // free of duplicates.
                    if (lobjItem.PreviewTextValue != string.Empty)
                    {
                        if ((MobjCheckBox.IsChecked.HasValue ? MobjCheckBox.IsChecked.Value : false) && MobjCheckedItem.Contains(lobjItem) == false)
                        {
                            MobjCheckedItem.Add(lobjItem);
                        }
                    }
                    lobjItem = null;
                    // Clearing the grid selection keeps later drags from treating the row as a
                    // single selected item alongside the checked list.
                    dgvLibraryItems.SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "cbCheckbox_Checked",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// this event used to deselect all unchecked item to drag 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                MobjCheckBox = sender as System.Windows.Controls.CheckBox;
                Grid grid = MobjCheckBox.Parent as Grid;

                if (grid.DataContext != null)
                {
                    ChildItem lobjItem = grid.DataContext as ChildItem;
                    if (lobjItem.PreviewTextValue != string.Empty)
                    {
                        // Removal happens only when the box really ended unchecked; a null
                        // (indeterminate) state counts as unchecked.
                        if (!(MobjCheckBox.IsChecked.HasValue ? MobjCheckBox.IsChecked.Value : false))
                        {
                            MobjCheckedItem.Remove(lobjItem);
                        }
                    }
                    lobjItem = null;
                    dgvLibraryItems.SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "cbCheckbox_Unchecked",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// button add button click and call AddMultipleLibraryItemsIntoUserSection method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddItem_Click(object sender, RoutedEventArgs e)
        {
            // Checked library items are added under the selected tree node; without a selected
            // node the user is asked to pick one first.
            if (trvUserSelections.SelectedItem != null)
            {
                WizardData LobjWizardData = trvUserSelections.SelectedItem as WizardData;
                AddMultipleLibraryItemsIntoUserSection(LobjWizardData);                
            }
            else
            {
                MessageBox.Show("Please select an item within the 'Current Selection' pane and then try again. ", Properties.Resources.ICM_AddIn_DialogCaption,
                            MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Button click to clear all user selections
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearAllItems_Click(object sender, RoutedEventArgs e)
        {
            //remove all user selections items which don't have children
            foreach (WizardData wizardData in trvUserSelections.Items.OfType<WizardData>()
                .Where(LobjWizardData => LobjWizardData.Level == 0).ToList())
            {
                // Each root's children have their content controls queued in MobjDeletedCC, then
                // the list is emptied.
                if (wizardData != null)
                {
                    foreach (WizardData wizardData1 in wizardData.LinkedVariables)
                    {
                        List<Microsoft.Office.Interop.Word.ContentControl> LobjContentControls = Utility.GetContentControlsByTitle(MobjDocument, wizardData1.ContentControlTitle);
                        if (LobjContentControls.Count > 0)
                        {
                            MobjDeletedCC.AddRange(LobjContentControls);
                        }
                    }
                    wizardData.LinkedVariables.Clear();

                    // After Clear the count is zero, so every root always gets a fresh placeholder
                    // titled "VariableName[1]".
                    if (wizardData.LinkedVariables.Count == 0)
                    {
                        wizardData.LinkedVariables.Add(new WizardData
                        {
                            Parent = wizardData.Parent,
                            Index = 1,
                            Level = 1,
                            Title = MsNewCustomItemDetail,
                            Content = MsNewCustomItemDetail,
                            VariableName = wizardData.VariableName,
                            ContentControlTitle = string.Format("{0}[{1}]", wizardData.VariableName,1),
                            OldContentControlTitle = string.Format("{0}[{1}]", wizardData.VariableName,1)
                        });
                    }
                }
            }
        }

        /// <summary>
        /// menu context item click to add custom item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuAddCustomItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null result means the active document is protected or read-only, and nothing
                // happens.
                Microsoft.Office.Interop.Word.Document LobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);
                if (LobjActiveDocument == null)
                    return;
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    // The dialog receives this control, the target item, the variables and the
                    // wizard, is disposed by the using block after ShowDialog returns, and has its
                    // titles built from the current WizardName.
                    if (Utility.CheckIsOperationAllowed(LobjActiveDocument, true, true))
                        using (var objfrmCustomItem = new frmCustomItem(this, MobjTreeViewdraggedItem, MobjVariables, MobjWizard))
                        {
                            objfrmCustomItem.MsWizardName = WizardName;
                            objfrmCustomItem.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            objfrmCustomItem.ucHeadingBar.lblTitle.Text = "Add Custom " + WizardName;
                            objfrmCustomItem.ucTitleBar.Title.Text = "Add Custom " + WizardName;
                            objfrmCustomItem.Text = "Add Custom " + WizardName;
                            objfrmCustomItem.ucTitleBar.IconImageBox.Image = Properties.Resources.NewCustom;
                            objfrmCustomItem.ucHeadingBar.IconImageBox.Image = Properties.Resources.Newlistitem32X;
                            objfrmCustomItem.ucHeadingBar.lblStepDesc.Visible = true;
                            objfrmCustomItem.ucHeadingBar.pbHelp.Visible = false;
                            objfrmCustomItem.ucHeadingBar.lblStepDesc.Text = string.Format(Properties.Resources.frmNewItem_lblDescription, WizardName);
                            objfrmCustomItem.ShowDialog();
                        }
                  
                }
                }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "MenuAddNew_Click",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// Mark/Unmark As key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMarkAsKey_Click(object sender, RoutedEventArgs e)
        {
            // The owning list is the top-level node sharing the item's VariableName (true for
            // level-1 children); linked items fall back to the parent captured by the right-click.
            var LolvParentItem = trvUserSelections.Items.OfType<WizardData>()
            .FirstOrDefault(x => x.VariableName.Equals(MobjTreeViewdraggedItem.VariableName));
            if (LolvParentItem == null)
            {
                LolvParentItem = MobjTreeParentData;
            }
            if (LolvParentItem != null)
            {

                int liIndex = LolvParentItem.LinkedVariables.IndexOf(MobjTreeViewdraggedItem);

               
                // Marking replaces the item at its index with a copy whose MarkAsKey is true. The
                // compound assignment in the initializer appends "K" to the original item's title
                // too, so "CPT:Item[2]" becomes "CPT:Item[2]K" on both objects.
                if (MobjTreeViewdraggedItem.MarkAsKey==false)
                {
                // getting current index and related conte
                    var LlinkedVaribles = LolvParentItem.LinkedVariables[liIndex];
                    var liWizardData = new WizardData
                    {
                        IsRoot = LlinkedVaribles.IsRoot,
                        Level = LlinkedVaribles.Level,
                        Parent = LlinkedVaribles.Parent,
                        VariableName = LlinkedVaribles.VariableName,
                        Title = LlinkedVaribles.Title,
                        Content = LlinkedVaribles.Content,
                        MarkAsKey = true,
                        Index = LlinkedVaribles.Index,
                        IsCustomItem = LlinkedVaribles.IsCustomItem,
                        ContentControlTitle = LlinkedVaribles.ContentControlTitle += "K",
                        LinkedVariables=LlinkedVaribles.LinkedVariables,
                        OldContentControlTitle=LlinkedVaribles.OldContentControlTitle,
                        OpenXmlFileName=LlinkedVaribles.OpenXmlFileName
                    };
                    // Replacing the element rather than editing it in place makes the
                    // ObservableCollection raise remove and add notifications, so the tree rebinds
                    // the item.
                    LolvParentItem.LinkedVariables.RemoveAt(liIndex);
                    LolvParentItem.LinkedVariables.Insert(liIndex,
                        liWizardData);

                    if (!LolvParentItem.LinkedVariables[liIndex].ContentControlTitle.EndsWith('K'.ToString()))
                        LolvParentItem.LinkedVariables[liIndex].ContentControlTitle += "K";
                   // Every linked child of the keyed item is keyed as well and gets the "K"
                   // suffix.
                   LolvParentItem.LinkedVariables[liIndex].LinkedVariables.ToList().ForEach(x => {
                        if(!x.ContentControlTitle.EndsWith('K'.ToString()))
                            x.ContentControlTitle += "K";
                        x.MarkAsKey = true;
                    });

                    // ReorderWizardData then rebuilds every title from Index and MarkAsKey, so the
                    // key suffix ends up consistent across the item and its children.
                    ReorderWizardData(LolvParentItem);
                    MiParentIndex = 0;
                }
                else
                {

                    // getting current index and related conte
                    var LlinkedVaribles = LolvParentItem.LinkedVariables[liIndex];
                    // Unmarking copies the item with MarkAsKey false and drops the last title
                    // character: "CPT:Item[2]K" becomes "CPT:Item[2]".
                    var liWizardData = new WizardData
                    {
                        IsRoot = LlinkedVaribles.IsRoot,
                        Parent = LlinkedVaribles.Parent,
                        Level = LlinkedVaribles.Level,
                        VariableName = LlinkedVaribles.VariableName,
                        Title = LlinkedVaribles.Title,
                        Content = LlinkedVaribles.Content,
                        MarkAsKey = false,
                        Index = LlinkedVaribles.Index,
                        IsCustomItem = LlinkedVaribles.IsCustomItem,
                        ContentControlTitle = LlinkedVaribles.ContentControlTitle.Substring(0,LlinkedVaribles.ContentControlTitle.Length-1),
                        LinkedVariables = LlinkedVaribles.LinkedVariables,
                        OldContentControlTitle = LlinkedVaribles.OldContentControlTitle,
                        OpenXmlFileName = LlinkedVaribles.OpenXmlFileName
                    };
                    LolvParentItem.LinkedVariables.RemoveAt(liIndex);
                    LolvParentItem.LinkedVariables.Insert(liIndex,
                        liWizardData);
                    var lConetrContolTitle = LolvParentItem.LinkedVariables[liIndex].ContentControlTitle;
                    if (lConetrContolTitle.EndsWith('K'.ToString()))
                        lConetrContolTitle.Substring(0, lConetrContolTitle.Length - 1);
                    LolvParentItem.LinkedVariables[liIndex].LinkedVariables.ToList().ForEach(x => {
                        if (x.ContentControlTitle.EndsWith('K'.ToString()))
                            x.ContentControlTitle.Substring(0, x.ContentControlTitle.Length - 1);
                        // Linked children lose the key flag; the renumbering that follows rebuilds
                        // their titles without "K".
                        x.MarkAsKey = false;
                    });

                    ReorderWizardData(LolvParentItem);
                    MiParentIndex = 0;
                }
            }
        }

        /// <summary>
        /// menu context item click to move up respective item in list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMoveUp_Click(object sender, RoutedEventArgs e)
        {
            // Same owner lookup as the key command: the top-level node by VariableName, else the
            // right-clicked item's parent.
            var LolvParentItem = trvUserSelections.Items.OfType<WizardData>().FirstOrDefault(x => x.VariableName.Equals(MobjTreeViewdraggedItem.VariableName));
            if (LolvParentItem == null)
            {
                LolvParentItem = MobjTreeParentData;
            }

            if (LolvParentItem != null)
            {
                int liIndex = LolvParentItem.LinkedVariables.IndexOf(MobjTreeViewdraggedItem);
                // Moving up removes the item and reinserts it one slot earlier: with A,B,C, moving
                // C (index 2) gives A,C,B, and renumbering then titles C as index 2.
                if (liIndex > 0 && LolvParentItem.LinkedVariables.Count > 1)
                {
                    LolvParentItem.LinkedVariables.Remove(MobjTreeViewdraggedItem);
                    LolvParentItem.LinkedVariables.Insert(liIndex - 1, MobjTreeViewdraggedItem);
                    ReorderWizardData(LolvParentItem);
                    MiParentIndex = 0;
                }

                if (MobjTreeViewdraggedItem != null)
                {
                    // After the move the item is located again (expanding containers as needed)
                    // and focused, and all roots are expanded.
                    TreeViewItem MobjTreeViewItem = GetTreeViewItem(trvUserSelections, MobjTreeViewdraggedItem);
                    if (MobjTreeViewItem != null) MobjTreeViewItem.Focus();
                }

                foreach (var LobjWizardData in trvUserSelections.Items)
                {
                    var LobjTreeViewItem = trvUserSelections.ItemContainerGenerator.ContainerFromItem(LobjWizardData);
                    ((TreeViewItem)LobjTreeViewItem).Visibility = System.Windows.Visibility.Visible;
                    ((TreeViewItem)LobjTreeViewItem).ExpandSubtree();
                }
            }
        }

        /// <summary>
        /// menu context item click to move down respective item in list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMoveDown_Click(object sender, RoutedEventArgs e)
        {
            var LolvParentItem = trvUserSelections.Items.OfType<WizardData>().FirstOrDefault(x => x.VariableName.Equals(MobjTreeViewdraggedItem.VariableName));
            if (LolvParentItem == null)
            {
                LolvParentItem = MobjTreeParentData;
            }

            if (LolvParentItem != null)
            {
                int liIndex = LolvParentItem.LinkedVariables.IndexOf(MobjTreeViewdraggedItem);
                // Moving down reinserts one slot later: with A,B,C, moving A (index 0) gives
                // B,A,C. The menu hides Move Down on the last child.
                if (liIndex >= 0 && LolvParentItem.LinkedVariables.Count > 1)
                {
                    LolvParentItem.LinkedVariables.Remove(MobjTreeViewdraggedItem);
                    LolvParentItem.LinkedVariables.Insert(liIndex + 1, MobjTreeViewdraggedItem);
                    ReorderWizardData(LolvParentItem);
                    MiParentIndex = 0;
                }
                if (MobjTreeViewdraggedItem != null)
                {
                    TreeViewItem MobjTreeViewItem = GetTreeViewItem(trvUserSelections, MobjTreeViewdraggedItem);
                    if (MobjTreeViewItem != null) MobjTreeViewItem.Focus();
                }
                foreach (var LobjWizardData in trvUserSelections.Items)
                {
                    var LobjTreeViewItem = trvUserSelections.ItemContainerGenerator.ContainerFromItem(LobjWizardData);
                    ((TreeViewItem)LobjTreeViewItem).Visibility = System.Windows.Visibility.Visible;
                    ((TreeViewItem)LobjTreeViewItem).ExpandSubtree();
                }
            }
        }

        /// <summary>
        /// menu context item click to Delete respective item in list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDelete_Click(object sender, RoutedEventArgs e)
        {
            var LolvParentItem = trvUserSelections.Items.OfType<WizardData>()
                .FirstOrDefault(x => x.VariableName.Equals(MobjTreeViewdraggedItem.VariableName));
            if (LolvParentItem == null)
            {
                LolvParentItem = MobjTreeParentData;
            }
            if (LolvParentItem!=null)
            {

                // The item's content controls are queued for deletion when Finish runs, before the
                // item leaves the tree.
                List<Microsoft.Office.Interop.Word.ContentControl> LobjContentControls = Utility.GetContentControlsByTitle(MobjDocument, MobjTreeViewdraggedItem.ContentControlTitle);
                if (LobjContentControls.Count > 0)
                {
                    MobjDeletedCC.AddRange(LobjContentControls);
                }

                LolvParentItem.LinkedVariables.Remove(MobjTreeViewdraggedItem);
                // When the list becomes empty a placeholder is put back: a Parent item gets a
                // level-1 placeholder titled "VariableName[1]", a linked item a level-2
                // placeholder that keeps the deleted item's index and titles.
                if (LolvParentItem.LinkedVariables.Count(x => x.IsCustomItem) <= 0 && LolvParentItem.LinkedVariables.Count==0)
                {
                    if (MobjTreeViewdraggedItem.Parent == true)
                    {
                        LolvParentItem.LinkedVariables.Add(new WizardData
                        {
                            Parent = MobjTreeViewdraggedItem.Parent,
                            Index = MobjTreeViewdraggedItem.Index,
                            Level = 1,
                            Title = MsNewCustomItemDetail,
                            Content = MsNewCustomItemDetail,
                            VariableName = LolvParentItem.VariableName,
                            ContentControlTitle = string.Format("{0}[{1}]", LolvParentItem.VariableName,1),
                            OldContentControlTitle = string.Format("{0}[{1}]", LolvParentItem.VariableName,1)
                        });
                    }
                    else
                    {
                        LolvParentItem.LinkedVariables.Add(new WizardData
                        {
                            Parent = MobjTreeViewdraggedItem.Parent,
                            Title = MsNewCustomItemDetail,
                            Content = MsNewCustomItemDetail,
                            Index = MobjTreeViewdraggedItem.Index,
                            Level = 2,
                            VariableName = MobjTreeViewdraggedItem.VariableName,
                            ContentControlTitle = MobjTreeViewdraggedItem.ContentControlTitle,
                            OldContentControlTitle = MobjTreeViewdraggedItem.OldContentControlTitle
                        });
                    }
                }
                // Remaining siblings are renumbered so their indices and titles close the gap.
                ReorderWizardData(LolvParentItem);
                MiParentIndex = 0;
            }
        }

        /// <summary>
        /// menu context item click clear all item for Wizard grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuClearAllItems_Click(object sender, RoutedEventArgs e)
        { 
            //getting content control for particular instructional text
            foreach (WizardData wizardData in MobjTreeViewdraggedItem.LinkedVariables)
            {
                List<Microsoft.Office.Interop.Word.ContentControl> LobjContentControls = Utility.GetContentControlsByTitle(MobjDocument, wizardData.ContentControlTitle);
                if (LobjContentControls.Count > 0)
                {
                    MobjDeletedCC.AddRange(LobjContentControls);
                }
            }
            //removing all instructional text 
            MobjTreeViewdraggedItem.LinkedVariables.Clear();

            // Only a Parent item gets a placeholder back; a linked-level target is left with no
            // children.
            if (MobjTreeViewdraggedItem.Parent==true)
            {
                MobjTreeViewdraggedItem.LinkedVariables.Add(new WizardData
                {
                    Parent = MobjTreeViewdraggedItem.Parent,
                    Index = 1,
                    Level = 1,
                    Title = MsNewCustomItemDetail,
                    Content = MsNewCustomItemDetail,
                    VariableName = MobjTreeViewdraggedItem.VariableName,
                    ContentControlTitle = string.Format("{0}[{1}]", MobjTreeViewdraggedItem.VariableName, 1),
                    OldContentControlTitle = string.Format("{0}[{1}]", MobjTreeViewdraggedItem.VariableName, 1)
                });
            }
        }

        /// <summary>
        /// button click method to navigate Wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Each footer button carries its action in Tag; an unrecognised tag does nothing.
            switch ((sender as Button).Tag as string)
            {
                case "Next":
                    Next();
                    break;
                case "Previous":
                    Previous();
                    break;
                case "Finish":
                    Finish();
                    break;
                case "Cancel":
                    Cancel(sender);
                    break;
            }
        }

        /// <summary>
        /// call back event to perform operation in background
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MobjBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a thread-pool thread. The add-in's import flag is forced on while the
            // document is rewritten and restored to its prior value in finally, even after an
            // exception or cancellation.
            bool isBusy = Globals.ThisAddIn.MbIsWordImportInProgress;
            try
            {
                if (MobjBackgroundWorker.CancellationPending)
                { 
                    e.Cancel = true;
                    return;
                }

                Globals.ThisAddIn.MbIsWordImportInProgress = true;

                // Exceptions other than the COMException caught inside AddUserSelectionInDocument
                // end up in the log here; RunWorkerCompleted still runs afterwards.
                AddUserSelectionInDocument(e);
            }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "MobjBackgroundWorker_DoWork",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
            finally
            {
                Globals.ThisAddIn.MbIsWordImportInProgress = isBusy;
            }
        }

        /// <summary>
        /// call back event run wrokeriscompeted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MobjBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread: restores screen updating, re-enables cancel buttons and
            // swaps the progress animation for the finished icon.
            Globals.ThisAddIn.Application.ScreenUpdating = MbScreenUpdating;
            btnResultCancel.IsEnabled = true;
            MobjTitleBar.CancelButton.Enabled = true;
            btnResultCancel.Visibility = Visibility.Visible;
            ctrImageDocUpdate.Visibility = Visibility.Collapsed;
            imgDocUpdate.Source = Properties.Resources.Right.ToBitmapImage();
            imgDocUpdate.Visibility = Visibility.Visible;
            MobjFooterBar.lblProgressStatus.Text = "Finish";
            MobjFooterBar.lblProgressStatus.Refresh();
        }

        /// <summary>
        /// call back event to get progress chaged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MobjBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Progress arrives as a key/value pair whose key names the result line to update;
                // the first report swaps the wizard grid for the result grid and disables Cancel
                // until completion.
                if (e.UserState is KeyValuePair<string, string>)
                {
                    KeyValuePair<string, string> pair = (KeyValuePair<string, string>)e.UserState;

                    grdWizard.Visibility = Visibility.Hidden;
                    grdResult.Visibility = Visibility.Visible;
                    btnResultCancel.IsEnabled = false;

                    if (pair.Key == "txtParentResult")
                    {
                        lblParentStatus.Content = pair.Value;

                        // Completion is detected by comparing the label with the formatted
                        // "complete" resource. Without a linked wizard the document-update line
                        // shows next; otherwise the linked line appears first.
                        if (lblParentStatus.Content.Equals(string.Format(Properties.Resources.Wizard_Result_Parent_Updating_Complete, MobjWizard.WizardName)))
                        {
                            ctrImageParentLoad.Visibility = Visibility.Collapsed;
                            if (string.IsNullOrEmpty(MobjWizard.LinkedVariableWizardName))
                            {
                                dkpLinked.Visibility = Visibility.Collapsed;
                                dkpDocumentUpdate.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                dkpLinked.Visibility = Visibility.Visible;
                            }
                            imgParent.Source = Properties.Resources.Right.ToBitmapImage();
                            imgParent.Visibility = Visibility.Visible;
                        }
                    }
                    else if (pair.Key == "txtLinkedResult")
                    {
                        lblLinkedStatus.Content = pair.Value;

                        // When linked updating completes, the document-update line shows with its
                        // pending text.
                        if (lblLinkedStatus.Content.Equals(string.Format(Properties.Resources.Wizard_Result_Linked_Updating_Complete, MobjWizard.LinkedVariableWizardName)))
                        {
                            ctrImageLinkedLoad.Visibility = Visibility.Collapsed;
                            imgLinked.Source = Properties.Resources.Right.ToBitmapImage();
                            imgLinked.Visibility = Visibility.Visible;
                            dkpDocumentUpdate.Visibility = Visibility.Visible;
                            lblUpdateStatus.Content = Properties.Resources.Wizard_Result_Document_Pending;
                        }

                    }
                    else if (pair.Key == "txtDocumentUpdateResult")
                    {
                        lblUpdateStatus.Content = pair.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "MobjBackgroundWorker_ProgressChanged",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
        }

        #endregion

        /// <summary>
        /// Private Methods
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEsc(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape closes the host form immediately unless the tree was modified and the
                // result grid is not yet showing, in which case the user must confirm.
                if (MbIsTreeModify && grdResult.Visibility != Visibility.Visible)
                {
                    if (System.Windows.Forms.MessageBox.Show(Properties.Resources.frmWizard_AlertMessage_WizardCancel,
                           Properties.Resources.ICM_AddIn_DialogCaption, System.Windows.Forms.MessageBoxButtons.YesNo,
                           System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        GetParentHost(this).FindForm().Close();
                    }
                }
                else
                {
                    GetParentHost(this).FindForm().Close();
                }

            }
        }
        /// <summary>
        /// initialize global variable
        /// </summary>
        private void Initialize()
        {
            if (Globals.ThisAddIn.Application.ActiveDocument != null)
            {
                MobjDocument = Globals.ThisAddIn.Application.ActiveDocument;
                MobjVariables = new List<Variable>();
                // Variables come from the add-in's cached set first.
                MobjVariables = Globals.ThisAddIn.MobjVariables?.Variable;
                // With MobjDocument just set from a non-null ActiveDocument, the left operand is
                // false, so the document is read through Utility.GetVariables only when the cached
                // list is null.
                if (MobjDocument == null && MobjVariables.Count == 0 || MobjVariables == null)
                {
                    MobjVariables = Utility.GetVariables(MobjDocument, "urn:cpt:variables")?.Variable;
                }
                if (MobjVariables != null)
                {
                    // Only variables with a non-empty ID that the wizard's VariableReferences list
                    // by ID are kept.
                    MobjVariables = MobjVariables.Where(LobjVar => LobjVar.ID != Guid.Empty && MobjWizard.VariableReferences.Any(LobjVarFromSet => LobjVarFromSet.ID.Equals(LobjVar.ID))).ToList();
                }
                // A fresh load starts unmodified, so closing without changes needs no
                // confirmation.
                MbIsTreeModify = false;

                Form LobjParent = GetParentHost(this);
                // The host form's first control is searched recursively for the TableLayoutPanel
                // named "tblMain", whose children include the heading, title and footer bars.
                var LobjRecursiveSearch = GetAllParentControls(
                    LobjParent.Controls.OfType<System.Windows.Forms.Control>().FirstOrDefault(),
                    typeof(System.Windows.Forms.TableLayoutPanel));
                if (LobjRecursiveSearch != null)
                {

                    var LobjHeadingBar = LobjRecursiveSearch.FirstOrDefault().Controls.OfType<System.Windows.Forms.UserControl>()
                        .FirstOrDefault(x => x is ClientControlPageHeading);
                    var LobjTitleBar = LobjRecursiveSearch.FirstOrDefault().Controls.OfType<System.Windows.Forms.UserControl>()
                        .FirstOrDefault(x => x is ClientControlTitleBar);
                    var LobjFooterBar = LobjRecursiveSearch.FirstOrDefault().Controls.OfType<System.Windows.Forms.UserControl>()
                        .FirstOrDefault(x => x is ClientControlPageFooter);

                    // The bars are captured only once, while MobjHeadingBar is still null.
                    if (LobjHeadingBar != null && MobjHeadingBar == null && LobjTitleBar != null)
                    {
                        MobjTitleBar = LobjTitleBar as ClientControlTitleBar;
                        MobjHeadingBar = LobjHeadingBar as ClientControlPageHeading;
                        MobjFooterBar = LobjFooterBar as ClientControlPageFooter;
                        MobjHeadingBar.lblStep.Visible = true;
                        // With a linked wizard the flow has three steps (two selection steps plus
                        // the result); without one it has two, so Next is hidden and Finish is
                        // offered straight away.
                        if (!string.IsNullOrEmpty(MobjWizard.LinkedVariableWizardName))
                        {
                            MobjHeadingBar.lblStep.Text = string.Format(Properties.Resources.Wizard_Steps, 1, 3);
                        }
                        else
                        {
                            MobjHeadingBar.lblStep.Text = string.Format(Properties.Resources.Wizard_Steps, 1, 2);
                            btnPrev.IsEnabled = false;
                            btnNext.IsEnabled = false;
                            btnNext.Visibility = Visibility.Collapsed;
                            btnFinish.Visibility = Visibility.Visible;
                            btnFinish.IsEnabled = true;
                        }
                    }
                }
                grpLibraryGrid.Header = string.Format("Select {0} from Library:", MobjWizard.WizardName);
            }
        }

        /// <summary>
        /// Initialize BackGround worker
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            MobjBackgroundWorker = new BackgroundWorker();
            // Progress and completion handlers run on the UI thread because the worker is created
            // here; cancellation is enabled so CancelDoWork can stop the document update between
            // steps.
            MobjBackgroundWorker.DoWork += new DoWorkEventHandler(MobjBackgroundWorker_DoWork);
            MobjBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(MobjBackgroundWorker_ProgressChanged);
            MobjBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MobjBackgroundWorker_RunWorkerCompleted);
            MobjBackgroundWorker.WorkerReportsProgress = true;
            MobjBackgroundWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// get available library item from file
        /// </summary>
        /// <param name="PsTags"></param>
        /// <returns></returns>
        private List<System.Windows.Forms.TreeNode> GetAvailableContentByTag(string[] PsTags)
        {
            List<System.Windows.Forms.TreeNode> LobjtreeNodes = new List<System.Windows.Forms.TreeNode>();
            // The library is fetched once and its trees are built per tag, concatenated in tag
            // order.
            List<LibraryTreeParent> LobjLibraryTreeParents = GetLibraryItems();

            for (int i = 0; i < PsTags.Length; i++)
            {
                String LsTag = PsTags[i];
                LobjtreeNodes.AddRange(TreeDataContent(LobjLibraryTreeParents, LsTag));
            }
            return LobjtreeNodes;
        }

        /// <summary>
        /// Get library item from DocVariable
        /// </summary>
        /// <returns></returns>
        private List<LibraryTreeParent> GetLibraryItems()
        {
            List<LibraryTreeParent> LobjLibraryTreeParents = new List<LibraryTreeParent>();
            // Library items come through the COM interface of the add-in registered as
            // "PriteZo.WELVANIX.ILM", keyed by the document's full path.
            var LobjAddInInterfaceObject = ICPTRemoteAddinUtility.GetAddinInterfaceObject(MobjDocument.Application, "PriteZo.WELVANIX.ILM");
            // The returned string is deserialized into the list of library parents, each holding a
            // file name and its children.
            string LsValues = LobjAddInInterfaceObject.GetLibraryItems(MobjDocument.FullName) as string;
            var LsArray = PriteZo.WELVANIX.Common.Library.Utils.Serializer.Deserialize<List<LibraryTreeParent>>(LsValues);
            return LsArray;
        }

        /// <summary>
        /// Extract sibling item and bind data in list
        /// </summary>
        /// <param name="PobjTreeData"></param>
        /// <param name="PsTag"></param>
        /// <returns></returns>
        private List<TreeNode> TreeDataContent(List<LibraryTreeParent> PobjTreeData, String PsTag)
        {
            List<TreeNode> LobjList = new List<TreeNode>();
            TreeNode childNode = null;
            if (null != PobjTreeData)
            {
                List<LibraryTreeParent> LobjLibraryTreeParentsList = PobjTreeData;
                // Library entries are grouped by their Parent value, then by file name within each
                // group.
                var LobjDistinctParents = LobjLibraryTreeParentsList.Select(r => r.Parent).Distinct();
                foreach (var LsRootText in LobjDistinctParents)
                {
                    string LsBlank = "";
                    // The tag lookup is cleared per file, so ParentTag references resolve only
                    // within the same file.
                    Dictionary<string, LibraryTreeNode> LobjAlReadyAddedTreeNodes = new Dictionary<string, LibraryTreeNode>();
                    LibraryTreeNode LobjRoot = new LibraryTreeNode() { Text = LsRootText + LsBlank };
                    var LobjHavingFileName = LobjLibraryTreeParentsList.Where(r => r.Parent == LsRootText).Select(n => n.Filename).Distinct(); ;
                    foreach (var LsFilename in LobjHavingFileName)
                    {
                        LobjAlReadyAddedTreeNodes.Clear();
                        childNode = new TreeNode();
                        // Nodes.Add(key, text) stores the key as the node's Name, which
                        // ContainsKey and Find look up.
                        if (LobjRoot.Nodes.ContainsKey(LsFilename))
                        {
                            childNode = LobjRoot.Nodes.Find(LsFilename, false).FirstOrDefault();
                        }
                        else
                        {
                            childNode = LobjRoot.Nodes.Add(LsFilename, LsFilename);
                        }
                        var LobjSingleTree = LobjLibraryTreeParentsList.FirstOrDefault(f => f.Filename == LsFilename && f.Parent == LsRootText);

                        // A file contributes a node only when at least one of its children carries
                        // the requested tag.
                        if (LobjSingleTree.Children.Any(x => x.Tag.Equals(PsTag)))
                        {
                            foreach (var node in LobjSingleTree.Children)
                            {
                                // Each child becomes a node carrying its cleaned title, trimmed
                                // content and instructional text, check-box flags and OpenXML file
                                // reference.
                                LibraryParaData lD = new LibraryParaData()
                                {
                                    Title = node.Title,
                                    Tag = node.Tag,
                                    ParentTag = node.ParentTag,
                                    Data = CleanTitle(node),
                                    Value = node.Content.Trim(),
                                    InstructionalText = CleanInstructionalText(node.InstructionalText).Trim(),
                                    Column = "Tree",
                                    IsCheckBoxChecked = node.IsCheckBoxChecked,
                                    IsCheckBoxVisible = node.IsCheckBoxVisible,
                                    WordOpenXml = node.WordOpenXml
                                };
                                LibraryTreeNode LobjTreeNode = new LibraryTreeNode() { Text = CleanTitle(node), Data = lD, Tag = node.Tag };
                                // Only the first node for a given tag is recorded for ParentTag
                                // lookups.
                                if (!LobjAlReadyAddedTreeNodes.ContainsKey(node.Tag))
                                {
                                    LobjAlReadyAddedTreeNodes.Add(node.Tag, LobjTreeNode);
                                }
                                // Table-tagged or nested children are placed structurally: a child
                                // with the requested tag goes straight under the file node; any
                                // other goes under its parent tag's node, skipping one whose text
                                // is already there.
                                if (node.Tag.Contains("Table") || node.ParentTag != "Root")
                                {
                                    if (node.Tag.Equals(PsTag))
                                    {
                                        //parent node for all column nodes
                                        childNode.Nodes.Add(LobjTreeNode);
                                    }
                                    else if (LobjAlReadyAddedTreeNodes.ContainsKey(node.ParentTag))
                                    {
                                        // to add all column nodes to parent column node
                                        LibraryTreeNode LobjParentTreeNode = LobjAlReadyAddedTreeNodes[node.ParentTag];
                                        if (!LobjParentTreeNode.Nodes.OfType<TreeNode>().Any(x => ((LibraryTreeNode)x).Text.Equals(LobjTreeNode.Text)))
                                        {
                                            LobjParentTreeNode.Nodes.Add(LobjTreeNode);
                                        }
                                    }
                                }
                                else if (childNode.Nodes.OfType<TreeNode>().Any(x => x.Tag.Equals(PsTag)))
                                {
                                    var lobjTreeNode = childNode.LastNode;
                                    childNode.Nodes.Add(LobjTreeNode);
                                    if (!(lobjTreeNode.Tag.Equals(PsTag)))
                                    {
                                        childNode.Nodes.Remove(lobjTreeNode);
                                    }
                                }
                            }
                            // A trailing node without the requested tag is removed before the file
                            // node is returned.
                            if (!(childNode.LastNode.Tag.Equals(PsTag)))
                            {
                                childNode.Nodes.Remove(childNode.LastNode);
                            }
                            LobjList.Add(childNode);
                        }
                    }
                }
            }
            return LobjList;
        }
        /// <summary>
        /// extract instructional text with " ' ".
        /// </summary>
        /// <param name="PsTitle"></param>
        /// <returns></returns>
        private String CleanInstructionalText(string PsTitle)
        {
            string LsTitle = PsTitle;
            if (LsTitle != null)
            {
                // Question marks in the instructional text are turned into apostrophes; null is
                // returned unchanged.
                LsTitle = LsTitle.Replace("?", "'");
            }

            return LsTitle;
        }
        /// <summary>
        /// Cleaning tag which having ":"
        /// </summary>
        /// <param name="PobjChild"></param>
        /// <returns></returns>
        private String CleanTitle(LibraryTreeChild PobjChild)
        {
            string LsTitle = PobjChild.Title;
            // A single leading colon is stripped: ":Intro" becomes "Intro".
            if (LsTitle.StartsWith(":"))
            {
                LsTitle = LsTitle.Substring(1);
            }

            return LsTitle;
        }
        /// <summary>
        /// Disable all item which don't having search text.
        /// </summary>
        /// <param name="PobjItem"></param>
        /// <param name="PsFilterText"></param>
        private void DisableItem(ChildItem PobjItem, string PsFilterText)
        {
            // Depth-first walk with an explicit stack: the item and every descendant are disabled
            // and given a tooltip built from the filter text.
            System.Collections.Generic.Stack<ChildItem> stack = new System.Collections.Generic.Stack<ChildItem>();
            stack.Push(PobjItem);
            while (stack.Count > 0)
            {
                var item = stack.Pop();
                foreach (var child in item.MobjTreeGridElementCollection)
                {
                    stack.Push((ChildItem)child);
                }
                item.EnabledInView = false;
                item.ItemToolTip = string.Format(Properties.Resources.Ms_ToolTipForWizardItem, PsFilterText);
            }
        }
        /// <summary>
        /// public function to bind library item in wizard grid
        /// </summary>
        /// <param name="PobjWizardVariables"></param>
        /// <param name="PsFilterText"></param>
        /// <param name="PsToolTipFilterText"></param>
        /// <param name="PbIsFilter"></param>
        public void BindLibraryItems(List<Variable> PobjWizardVariables, string PsFilterText, string PsToolTipFilterText, bool PbIsFilter)
        {
            List<string> LsTags = new List<string>();
            // Each distinct tag is requested once, even when several variables share it.
            foreach (var LobjWizardVariable in PobjWizardVariables)
            {
                if (!LsTags.Contains(LobjWizardVariable.Tags))
                {
                    LsTags.Add(LobjWizardVariable.Tags);
                }
            }
            List<System.Windows.Forms.TreeNode> LobjAvailableContentTrees = GetAvailableContentByTag(LsTags.ToArray());
            // The linked flag for the new roots comes from the first variable in the list.
            bool lbIsLinked = PobjWizardVariables.FirstOrDefault().Linked;
            MobjTreeGridModel = new TreeGridModel();
            List<string> LshildTagList = new List<string>();
            if (LobjAvailableContentTrees.Count > 0)
            {
                btnAddItem.Visibility = Visibility.Visible;
                MbIsContentPresentInLibrary = true;
                foreach (TreeNode LobjAvailableContentTree in LobjAvailableContentTrees)
                {
                    ChildItem LobjROOT = null;
                    foreach (TreeNode node in LobjAvailableContentTree.Nodes)
                    {
                        // Each top-level node of a file becomes a new root row named after the
                        // file.
                        LobjROOT = new ChildItem(LobjAvailableContentTree.Text.Trim(), "", "", true, false, null, false, lbIsLinked, "", false, false, true, "");
                        AddChildrenIntoRoot(LobjROOT, node);
                        {
                            // The new root has exactly one child, the converted node, so this
                            // walks that node's direct children. With filtering on, a child whose
                            // Name does not contain the filter text (ordinal, case-sensitive) is
                            // disabled with its subtree: filter "Primary" disables "Secondary
                            // objective".
                            foreach (ChildItem LobjItem in LobjROOT.MobjTreeGridElementCollection[0].MobjTreeGridElementCollection.ToList())
                            {
                                if (PbIsFilter && !string.IsNullOrEmpty(PsFilterText) && !LobjItem.Name.Contains(PsFilterText))
                                {
                                    DisableItem(LobjItem, PsToolTipFilterText);
                                }
                            }
                        }
                    }
                    // Roots are deduplicated by file name, so a file listed under two library
                    // parents appears once.
                    if (!LshildTagList.Contains(LobjAvailableContentTree.Text.Trim()))
                    {
                        MobjTreeGridModel.Add(LobjROOT);
                        LshildTagList.Add(LobjAvailableContentTree.Text.Trim());
                    }
                }
                // The grid binds to the flattened view of the tree model.
                dgvLibraryItems.ItemsSource = MobjTreeGridModel.MobjTreeGridFlatModel;
            }
            else
            {
                // Without any matching library content the user is told every item must be added
                // as a custom item.
                MbIsContentPresentInLibrary = false;
                System.Windows.Forms.MessageBox.Show(string.Format(
                    "There is no library selected or the selected library has no {0}. Therefore, any {1} must be added as a custom item.", 
                    PsFilterText, PsFilterText), 
                    Properties.Resources.ICM_AddIn_DialogCaption,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Expand Wizard item in library grid
        /// </summary>
        /// <param name="PobjGridItems"></param>
        private void ExpandAllLibraryItem(ChildItem PobjGridItems)
        {
            foreach (ChildItem LobjItem in PobjGridItems.MobjTreeGridElementCollection)
            {
                // Only child rows whose HasLastChildren flag is false are expanded and descended
                // into.
                if (LobjItem.HasLastChildren == false)
                {
                    LobjItem.IsExpanded = true;
                    ExpandAllLibraryItem(LobjItem);
                }
            }
        }
        /// <summary>
        /// Recursive Function for getting tree node max depth level.
        /// </summary>
        /// <param name="PobjNode"></param>
        /// <returns></returns>
        private int NodeLevel(TreeNode PobjNode)
        {
            // Returns the deepest Level in the node's subtree: a level-1 node with a grandchild at
            // level 3 returns 3, a leaf returns its own level.
            int liNodeLevel = PobjNode.Level;
            foreach (TreeNode node in PobjNode.Nodes)
            {
                var liSubLevel = NodeLevel(node);
                if (liSubLevel > liNodeLevel)
                    liNodeLevel = liSubLevel;
            }
            return liNodeLevel;
        }
        /// <summary>
        /// Creating tree of library grid
        /// </summary>
        /// <param name="PobjRootItem"></param>
        /// <param name="PobjTreeNode"></param>
        private void AddChildrenIntoRoot(ChildItem PobjRootItem, TreeNode PobjTreeNode)
        {
            bool lbEnabled = false;
            bool lbIsFormatted = false;
            bool lbShowInstructions = false;
            ChildItem LobjChild = null;

            LibraryParaData LobjLibraryParaData = ((LibraryTreeNode)PobjTreeNode).Data;
            //  TreeView node has enabled on only leaf node 
            bool lbHasLastChildren = PobjTreeNode.Level < NodeLevel(PobjTreeNode) ? true : false;
            if (!lbHasLastChildren)
            {
                lbEnabled = true;
            }

            //  In case of formatted content 
            if (null != LobjLibraryParaData.WordOpenXml && LobjLibraryParaData.WordOpenXml.EndsWith("Formatted.xml"))
            {
                lbIsFormatted = true;
            }
            else
            {
                lbIsFormatted = false;
            }

            //  checking instructional text not populated with empty
            lbShowInstructions = string.IsNullOrEmpty(LobjLibraryParaData.InstructionalText.Trim()) ? false : true;

            if (lbHasLastChildren == false && lbEnabled == true)
            {
                LobjChild = new ChildItem(PobjTreeNode.Text, LobjLibraryParaData.Value.Trim(), LobjLibraryParaData.InstructionalText.Trim(),
                                                                    true, lbEnabled, null, false, false, LobjLibraryParaData.WordOpenXml, lbIsFormatted, lbShowInstructions, true, "");
            }
            else
            {
                LobjChild = new ChildItem(PobjTreeNode.Text, "", LobjLibraryParaData.InstructionalText.Trim(),
                                                                    lbHasLastChildren, lbEnabled, null, false, false, LobjLibraryParaData.WordOpenXml, lbIsFormatted, lbShowInstructions, true, "");
            }

            // Inner nodes recurse into their children before being attached, so each row is added
            // after its subtree is complete.
            if (lbHasLastChildren)
            {
                for (int i = 0; i < PobjTreeNode.Nodes.Count; i++)
                {
                    TreeNode LobjChildNode = PobjTreeNode.Nodes[i];
                    AddChildrenIntoRoot(LobjChild, LobjChildNode);
                }
            }
            PobjRootItem.MobjTreeGridElementCollection.Add(LobjChild);
        }

        /// <summary>
        /// Public function for Binding the Selections in Treeview
        /// </summary>
        public void BindUserSelections()
        {
            if (null != MobjVariables)
            {
                if (null == MobjTrvWizardData)
                {
                    MobjTrvWizardData = new ObservableCollection<WizardData>();
                }

                int liIndex = 0;
                // One root per non-linked variable, sorted by DisplayName and indexed 0, 1, 2…,
                // each seeded with a placeholder child titled "VariableName[1]".
                foreach (Variable LobjVariable in MobjVariables.Where(Lobjvar => !Lobjvar.Linked)
                    .OrderBy(x => x.DisplayName).ToList())
                {
                    var LobjWizardData = new WizardData
                    {
                        Level = 0,
                        IsRoot = true,
                        Title = LobjVariable.DisplayName,
                        Content = LobjVariable.DisplayName,
                        Index = liIndex,
                        Parent = true,
                        VariableName = LobjVariable.VariableName,
                        MarkAsKey=LobjVariable.MarkAllItemsAsKey
                    };
                    var LobjWizardChildData = new WizardData
                    {
                        Level = 1,
                        Parent = true,
                        VariableName = LobjVariable.VariableName,
                        Title = MsNewCustomItemDetail,
                        Content = MsNewCustomItemDetail,
                        ContentControlTitle = string.Format("{0}[{1}]", LobjVariable.VariableName, 1),
                        OldContentControlTitle = string.Format("{0}[{1}]", LobjVariable.VariableName, 1)
                    };
                    liIndex++;
                    LobjWizardData.LinkedVariables.Add(LobjWizardChildData);
                    // DataContext ends up as the last root created.
                    this.DataContext = LobjWizardData;
                    MobjTrvWizardData.Add(LobjWizardData);
                }
                // Utility.GetContentFromDocument fills the roots from the document's existing
                // content controls before the tree is bound.
                Utility.GetContentFromDocument(MobjDocument, MobjVariables, MobjTrvWizardData);
                trvUserSelections.ItemsSource = MobjTrvWizardData;

                // Every generated top-level container is expanded.
                foreach (var item in trvUserSelections.Items)
                {
                    int liIndex1 = trvUserSelections.Items.IndexOf(item);
                    var LobjTreeViewItem = (TreeViewItem)(trvUserSelections.ItemContainerGenerator.ContainerFromIndex(liIndex1));
                    LobjTreeViewItem.IsExpanded = true;                   
                }
            }
        }

        /// <summary>
        /// Get parent item
        /// </summary>
        /// <param name="PobjUIElement"></param>
        /// <returns></returns>
        private TreeViewItem GetNearestContainer(UIElement PobjUIElement)
        {
            TreeViewItem LobjContainer = PobjUIElement as TreeViewItem;

            //  iterate the visual tree until both container and uielement are the same
            while ((LobjContainer == null) && (PobjUIElement != null))
            {
                PobjUIElement = VisualHelper.GetParent(PobjUIElement) as UIElement;
                LobjContainer = PobjUIElement as TreeViewItem;
            }

            return LobjContainer;
        }

        /// <summary>
        /// Method to add selections into document
        /// </summary>
        /// <param name="e"></param>
        private void AddUserSelectionInDocument(DoWorkEventArgs e)
        {
            // CancelDoWork is checked before each phase; returning leaves e.Cancel set and the
            // finally block still restores locks and flags.
            if (CancelDoWork(e))
            {
                return;
            }
            Globals.ThisAddIn.MbIsWizard = true;
            // Parent content controls that get unlocked, mapped to their original
            // [LockContentControl, LockContents] values so finally can restore them.
            Dictionary<Microsoft.Office.Interop.Word.ContentControl, List<bool>> LobjParentContentControl = new Dictionary<Microsoft.Office.Interop.Word.ContentControl, List<bool>>();
            Microsoft.Office.Interop.Word.ContentControl LobjRefContentControl = null;
            string LsOriginalStyle = string.Empty;
            string LsFormattedContent = string.Empty;
            Globals.ThisAddIn.AvoidEnterContentControl = true;
            try
            {
                Globals.ThisAddIn.Application.System.Cursor = Microsoft.Office.Interop.Word.WdCursorType.wdCursorWait;
                List<Microsoft.Office.Interop.Word.ContentControl> LobjContentControls = new List<Microsoft.Office.Interop.Word.ContentControl>();
                // Reports go through the worker to the UI thread; all three result lines start in
                // their "updating" state.
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtParentResult", string.Format(Properties.Resources.Wizard_Result_Parent_Updating, MobjWizard.WizardName)));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtLinkedResult", string.Format(Properties.Resources.Wizard_Result_Linked_Updating, MobjWizard.LinkedVariableWizardName)));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtDocumentUpdateResult", Properties.Resources.Wizard_Result_Document_Updating));
                if (CancelDoWork(e))
                {
                    return;
                }
                if (MobjDeletedCC != null && MobjDeletedCC.Count > 0)
                {
                    // Titles ending "[1]" or "[1]K" are spared: "CPT:Item[1]K" stays as the anchor
                    // for reinsertion, "CPT:Item[2]" is deleted.
                    MobjDeletedCC.RemoveAll(x => x.Title.EndsWith("[1]") || x.Title.EndsWith("[1]K"));
                    if (MobjDeletedCC.Count > 0)
                    {
                        Globals.ThisAddIn.DeleteVariable_Clicked(null, null, MobjDeletedCC, false, MobjDocument);
                    }
                }
                if (MobjTrvWizardData.Count > 0)
                {
                    if (CancelDoWork(e))
                    {
                        return;
                    }

                    // Before anything else is deleted, each item that already has a control
                    // (non-empty OldContentControlTitle) has that control's OpenXML saved to a
                    // temp file under its new title. In these ForEach lambdas a return ends only
                    // the current element's callback.
                    MobjTrvWizardData.ToList().ForEach(LobjWizardData => {
                        if (CancelDoWork(e))
                        {
                            return;
                        }

                        LobjWizardData.LinkedVariables.ToList().ForEach(LobjParentData =>
                        {
                            if (CancelDoWork(e))
                            {
                                return;
                            }

                            if (!string.IsNullOrEmpty(LobjParentData.OldContentControlTitle))
                            {
                                StoreContentInTempTextFile(LobjParentData, ref LsOriginalStyle);
                            }
                            if (LobjParentData.LinkedVariables != null && LobjParentData.LinkedVariables.Count > 0)
                            {
                                LobjParentData.LinkedVariables.ToList().ForEach(LobjLinkedData =>
                                {
                                    if (CancelDoWork(e))
                                    {
                                        return;
                                    }

                                    if (!string.IsNullOrEmpty(LobjLinkedData.OldContentControlTitle))
                                    {
                                        // Linked items use the overload that builds titles and
                                        // file names from both the parent's and the item's index.
                                        StoreContentInTempTextFile(LobjParentData, LobjLinkedData, ref LsOriginalStyle);
                                    }
                                });
                            }
                        });
                    });
                }
                // The synopsis table is located by the title held in the
                // SYNOPSIS_SECTION_TABLE_TITLE app setting.
                string LsKeyObjectives = ConfigurationManager.AppSettings["SYNOPSIS_SECTION_TABLE_TITLE"];
                Microsoft.Office.Interop.Word.Table LobjSynTable = Utility.GetTableByTitle(MobjDocument, LsKeyObjectives);

                // A custom undo record named after the wizard groups the edits; it is skipped only
                // when Word's version starts with the configured value and a custom record is
                // already recording.
                if (!Globals.ThisAddIn.Application.Version.StartsWith(Properties.Resources.Addin_Version) ||
                    !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(MobjWizard.Name);

                List<Microsoft.Office.Interop.Word.ContentControl> LobjContentControlList;
                Microsoft.Office.Interop.Word.ContentControl LobjRefContentControl1;

                WizardData LobjTreeparentData = null;
                foreach (Variable LobjVariable in MobjVariables.Where(Lobjvar => !Lobjvar.Linked).OrderBy(x => x.DisplayName).ToList())
                {
                    if (CancelDoWork(e))
                    {
                        return;
                    }
                    // An indexed title matches on the variable name followed by "[", so it
                    // collects "CPT:Item[1]" and "CPT:Item[3]K" but not "CPT:ItemNote[1]"; a
                    // title without an index must be the name itself. Untitled controls are
                    // skipped.
                    LobjContentControls = MobjDocument.ContentControls.OfType<Microsoft.Office.Interop.Word.ContentControl>()
                                    .Where(Lobjcc => !String.IsNullOrEmpty(Lobjcc.Title) && (Lobjcc.Title.Contains("[") ? Lobjcc.Title.StartsWith(LobjVariable.VariableName + "[") : Lobjcc.Title.Equals(LobjVariable.VariableName)))
                                    .ToList();
                    // Parent controls are unlocked only while processing the first variable that
                    // has controls, when the lock map is still empty.
                    if (LobjContentControls.Count > 0 && LobjParentContentControl.Count == 0)
                    {
                        foreach (Microsoft.Office.Interop.Word.ContentControl LobjContentControl in LobjContentControls)
                        {
                            if (CancelDoWork(e))
                            {
                                return;
                            }
                            LobjRefContentControl = LobjContentControl.ParentContentControl;
                            if (LobjRefContentControl != null && !LobjParentContentControl.ContainsKey(LobjRefContentControl))
                            {
                                // The parent control's ID is published on
                                // frmWizard.MsParentContentControl.
                                frmWizard.MsParentContentControl = LobjRefContentControl.ID;
                                List<bool> LobjList = new List<bool>();
                                LobjList.Add(LobjRefContentControl.LockContentControl);
                                LobjList.Add(LobjRefContentControl.LockContents);
                                LobjParentContentControl.Add(LobjRefContentControl, LobjList);

                                LobjRefContentControl.LockContentControl = false;
                                LobjRefContentControl.LockContents = false;
                            }
                        }
                    }
                    // For non-linked variables everything except the index-1 anchors is deleted.
                    LobjContentControls.RemoveAll(x => x.Title.EndsWith("[1]") || x.Title.EndsWith("[1]K"));
                    if (LobjContentControls.Count > 0)
                    {
                        Globals.ThisAddIn.DeleteVariable_Clicked(null, null, LobjContentControls, false, MobjDocument);
                    }
                }

                foreach (Variable LobjVariable in MobjVariables.Where(Lobjvar => Lobjvar.Linked).OrderBy(x => x.DisplayName).ToList())
                {
                    if (CancelDoWork(e))
                    {
                        return;
                    }

                    // Linked variables' controls are all deleted; they are recreated later under
                    // their parents.
                    LobjContentControls = MobjDocument.ContentControls.OfType<Microsoft.Office.Interop.Word.ContentControl>()
                                    .Where(Lobjcc => !String.IsNullOrEmpty(Lobjcc.Title) && (Lobjcc.Title.Contains("[") ? Lobjcc.Title.StartsWith(LobjVariable.VariableName + "[") : Lobjcc.Title.Equals(LobjVariable.VariableName)))
                                    .ToList();
                    if (LobjContentControls.Count > 0)
                    {
                        Globals.ThisAddIn.DeleteVariable_Clicked(null, null, LobjContentControls, false, MobjDocument);
                    }
                }

                // Insertion starts at the document start, or just after a table when the start
                // lies inside one.
                Microsoft.Office.Interop.Word.Range LobjRange = GetStartRange(MobjDocument);
                LobjRange.Select();
                 LobjContentControlList = new List<Microsoft.Office.Interop.Word.ContentControl>();
                LobjRefContentControl1 = null;
                WizardData LobjLinkedItems = null;
                foreach (WizardData LobjParentVariable in MobjTrvWizardData)
                {
                    foreach (WizardData LobjChildVariable in LobjParentVariable.LinkedVariables.ToList())
                    {
                        if (CancelDoWork(e))
                        {
                            return;
                        }

                        Variable LobjMasterVariable = MobjVariables.FirstOrDefault(x => x.VariableName.Equals(LobjParentVariable.VariableName));
                        // For an item without an old title, OldContentControlTitle is set to the
                        // opposite key form of its title: "X[2]" with MarkAsKey gives "X[2]K",
                        // "X[2]K" without it gives "X[2]".
                        if (string.IsNullOrEmpty(LobjChildVariable.OldContentControlTitle))
                        {
                            if (LobjChildVariable.MarkAsKey == true && !LobjChildVariable.ContentControlTitle.EndsWith('K'.ToString()))
                            {
                                LobjChildVariable.OldContentControlTitle = LobjChildVariable.ContentControlTitle + "K";
                            }
                            if (LobjChildVariable.MarkAsKey == false && LobjChildVariable.ContentControlTitle.EndsWith('K'.ToString()))
                            {
                                LobjChildVariable.OldContentControlTitle = LobjChildVariable.ContentControlTitle.Substring(0, LobjChildVariable.ContentControlTitle.Length - 1);
                            }
                        }
                        // For "CPT:ObjectivesSecondary", keyed items are copied into the synopsis
                        // table; for unkeyed ones the range of any "K"-titled twin is cleared.
                        if (LobjChildVariable.VariableName.Equals("CPT:ObjectivesSecondary"))
                        {
                            if (LobjChildVariable.ContentControlTitle.EndsWith('K'.ToString()))
                            {
                                Utility.InsertKeyObjectivesToSynopsisTable(MobjDocument, LobjSynTable, LobjMasterVariable, LobjChildVariable.ContentControlTitle);
                            }
                            else
                            {
                                Microsoft.Office.Interop.Word.ContentControl LobjOtherPointConternolos = Utility.GetContentControlsByTitle(MobjDocument, LobjChildVariable.ContentControlTitle + 'K').FirstOrDefault();
                                if (LobjOtherPointConternolos != null)
                                {
                                    LobjOtherPointConternolos.Range.Delete();
                                }
                            }
                        }

                        LsFormattedContent = string.Empty;
                        // The temp file name is the title's last colon segment plus ".txt":
                        // "CPT:Item[2]K" reads "Item[2]K.txt", matching the name
                        // StoreContentInTempTextFile wrote.
                        string ls = Path.Combine(Path.GetTempPath(), LobjChildVariable.ContentControlTitle.Split(':').LastOrDefault() + ".txt");
                        if (File.Exists(ls))
                        {
                            LsFormattedContent = File.ReadAllText(ls);
                        }
                        if (!string.IsNullOrEmpty(LsFormattedContent))
                        {
                            // With saved content, items after the first get a new control at the
                            // start range; the first item reuses the anchor control.
                            if (LobjChildVariable.Index > 1)
                            {
                                LobjRange = GetStartRange(MobjDocument);
                                LobjRange.Select();
                                Utility.AddContentControl(MobjDocument, LobjMasterVariable, LobjChildVariable.ContentControlTitle, string.Empty, null, null);
                                LobjContentControlList = Utility.GetContentControlsByTitle(MobjDocument, LobjChildVariable.ContentControlTitle);
                            }
                            else
                            {
                                // The anchor may carry the other key form, so it is looked up
                                // under that form and renamed: a keyed item looks for
                                // "CPT:Item[1]" and renames it to "CPT:Item[1]K"; an unkeyed one
                                // looks for "CPT:Item[1]K".
                                if (LobjChildVariable.MarkAsKey)
                                {
                                    LobjContentControlList = Utility.GetContentControlsByTitle(MobjDocument, LobjChildVariable.ContentControlTitle.Replace("]" + 'K', "]"));
                                }
                                else
                                {
                                    LobjContentControlList = Utility.GetContentControlsByTitle(MobjDocument, LobjChildVariable.ContentControlTitle + 'K');
                                }
                                Utility.UpdateContentControlTitles(LobjContentControlList, LobjChildVariable.ContentControlTitle);
                                LobjContentControlList = Utility.GetContentControlsByTitle(MobjDocument, LobjChildVariable.ContentControlTitle);
                            }
                            if (LobjContentControlList.Count > 0)
                            {
                                // When several controls share the title, the last one is filled.
                                LobjRefContentControl = LobjContentControlList.LastOrDefault();
                            }

                            // Items that are neither placeholders nor custom get their saved
                            // OpenXML copied back with "Replace", under the paragraph style
                            // captured when it was saved.
                            if (LobjRefContentControl != null && !LobjChildVariable.Content.Equals(MsNewCustomItemDetail) &&
                                   !LobjChildVariable.IsCustomItem)
                            {
                                LsOriginalStyle = LobjChildVariable.ParagraphStyle;
                                Utility.CopyContentControlContents(MobjDocument, new List<Microsoft.Office.Interop.Word.ContentControl>() { LobjRefContentControl },
                                                        LobjMasterVariable, LobjMasterVariable, "Replace", string.Empty, new Variables() { Variable = MobjVariables }, LsOriginalStyle, null, null, LsFormattedContent);

                                // The last character of the control's final paragraph is removed
                                // when it is a paragraph mark or the "\a" cell-end marker, so the
                                // copied content leaves no trailing empty line.
                                Microsoft.Office.Interop.Word.Range LobjLastRange = MobjDocument.Range(LobjRefContentControl.Range.Paragraphs.Last.Range.End - 1, LobjRefContentControl.Range.Paragraphs.Last.Range.End);
                                if (LobjLastRange != null)
                                {
                                    if (LobjLastRange.Text.Equals('\r') || LobjLastRange.Text.Equals("\r")
                                    || LobjLastRange.Text.Equals('\u0007') || LobjLastRange.Text.Equals("\a"))
                                    {
                                        LobjLastRange.Delete(System.Type.Missing, System.Type.Missing);
                                    }
                                }
                                if (!string.IsNullOrEmpty(LobjChildVariable.ParagraphStyle))
                                {
                                    LobjRefContentControl.Range.Paragraphs.First.set_Style(LobjChildVariable.ParagraphStyle);
                                }
                            }
                            else if (LobjChildVariable.Content.Equals(MsNewCustomItemDetail))
                            {
                                // A placeholder empties its control.
                                LobjRefContentControl.Range.Text = "";
                            }
                            else
                            {
                                if (LobjRefContentControl != null)
                                {
                                    // Rich-text controls whose item has a "-Formatted.xml" file
                                    // get that file's OpenXML inserted, then paragraphs styled
                                    // "CPT_Instructional" are removed; otherwise plain text is
                                    // written.
                                    if (LobjRefContentControl.Type.Equals(Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText)
                                        && !string.IsNullOrEmpty(LobjChildVariable.OpenXmlFileName) && LobjChildVariable.OpenXmlFileName.EndsWith("-Formatted.xml"))
                                    {
                                        GetParagraphStyle(LobjRefContentControl, LobjChildVariable, LobjTreeparentData);
                                        LobjRefContentControl.Range.InsertXML(InsertFormattedTextFromLibrary(LobjChildVariable.OpenXmlFileName.Trim()));
                                        RemoveInstructionalTextParagraph(LobjRefContentControl);
                                        Microsoft.Office.Interop.Word.Range LobjLastRange = MobjDocument.Range(LobjRefContentControl.Range.Paragraphs.Last.Range.End - 1, LobjRefContentControl.Range.Paragraphs.Last.Range.End);
                                        if (LobjLastRange != null)
                                        {
                                            if (LobjLastRange.Text.Equals('\r') || LobjLastRange.Text.Equals("\r")
                                            || LobjLastRange.Text.Equals('\u0007') || LobjLastRange.Text.Equals("\a"))
                                            {
                                                LobjLastRange.Delete(System.Type.Missing, System.Type.Missing);
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(LobjChildVariable.ParagraphStyle))
                                        {
                                            LobjRefContentControl.Range.Paragraphs.First.set_Style(LobjChildVariable.ParagraphStyle);
                                        }
                                    }
                                    else
                                    {
                                        GetParagraphStyle(LobjRefContentControl, LobjChildVariable, LobjTreeparentData);
                                        // Plain text is normalised: "A  b\n\nc " becomes "A b\nc".
                                        LobjRefContentControl.Range.Text = LobjChildVariable.Content.Replace("\n\n", "\n").Replace("  ", " ").Trim();

                                       if(!string.IsNullOrEmpty(LobjChildVariable.ParagraphStyle))
                                       {
                                           LobjRefContentControl.Range.Paragraphs.First.set_Style(LobjChildVariable.ParagraphStyle);
                                       }
                                    }
                                }
                            }
                        }
                        else if (LobjMasterVariable != null)
                        {
                            if (LobjChildVariable.Index != 1)
                            {
                                Utility.AddContentControl(MobjDocument, LobjMasterVariable, LobjChildVariable.ContentControlTitle, string.Empty, null, null);
                            }
                            if (LobjChildVariable.MarkAsKey)
                            {
                                LobjContentControlList = Utility.GetContentControlsByTitle(MobjDocument, LobjChildVariable.ContentControlTitle.Replace("]" + 'K', "]"));
                            }
                            else
                            {
                                LobjContentControlList = Utility.GetContentControlsByTitle(MobjDocument, LobjChildVariable.ContentControlTitle + 'K');
                            }
                            Utility.UpdateContentControlTitles(LobjContentControlList, LobjChildVariable.ContentControlTitle);
                            LobjContentControlList = Utility.GetContentControlsByTitle(MobjDocument, LobjChildVariable.ContentControlTitle);
                            if (LobjContentControlList.Count > 0)
                            {
                                LobjRefContentControl = LobjContentControlList.LastOrDefault();
                            }
                            if (LobjRefContentControl != null)
                            {
                                if (LobjChildVariable.Content.Equals(MsNewCustomItemDetail))
                                {
                                    LobjRefContentControl.Range.Text = "";
                                }
                                else if (LobjRefContentControl.Type.Equals(Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText)
                                    && !string.IsNullOrEmpty(LobjChildVariable.OpenXmlFileName) && LobjChildVariable.OpenXmlFileName.EndsWith("-Formatted.xml"))
                                {
                                    GetParagraphStyle(LobjRefContentControl, LobjChildVariable, LobjTreeparentData);
                                    LobjRefContentControl.Range.InsertXML(InsertFormattedTextFromLibrary(LobjChildVariable.OpenXmlFileName.Trim()));
                                    RemoveInstructionalTextParagraph(LobjRefContentControl);
                                    Microsoft.Office.Interop.Word.Range LobjLastRange = MobjDocument.Range(LobjRefContentControl.Range.Paragraphs.Last.Range.End - 1, LobjRefContentControl.Range.Paragraphs.Last.Range.End);
                                    if (LobjLastRange != null)
                                    {
                                        if (LobjLastRange.Text.Equals('\r') || LobjLastRange.Text.Equals("\r")
                                        || LobjLastRange.Text.Equals('\u0007') || LobjLastRange.Text.Equals("\a"))
                                        {
                                            LobjLastRange.Delete(System.Type.Missing, System.Type.Missing);
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(LobjChildVariable.ParagraphStyle))
                                    {
                                        LobjRefContentControl.Range.Paragraphs.First.set_Style(LobjChildVariable.ParagraphStyle);
                                    }
                                }
                                else
                                {
                                    GetParagraphStyle(LobjRefContentControl, LobjChildVariable, LobjTreeparentData);
                                    LobjRefContentControl.Range.Text = LobjChildVariable.Content.Replace("\n\n", "\n").Replace("  ", " ").Trim();
                                   
                                    if(!string.IsNullOrEmpty(LobjChildVariable.ParagraphStyle))
                                    { 
                                       LobjRefContentControl.Range.Paragraphs.First.set_Style(LobjChildVariable.ParagraphStyle);
                                    }
                                }
                            }
                            else if (LobjChildVariable.Index != 0 &&
                                  Utility.GetContentControlsForVariable(MobjDocument, LobjChildVariable.VariableName).Count == 0)
                            {
                                System.Windows.MessageBox.Show(string.Format("Sorry we are unable to locate {0} and therefore cannot insert it into the document.",
                                    LobjParentVariable.VariableName), Properties.Resources.ICM_AddIn_DialogCaption,
                                System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                break;
                            }
                        }
                        // More than one control under the same title is handed to
                        // ThisAddIn.ContentControlOnExit with the full variable set.
                        if (LobjContentControlList.Count > 1)
                        {
                            ThisAddIn.ContentControlOnExit(LobjRefContentControl, LobjContentControlList, new Variables() { Variable = MobjVariables });
                        }                        
                        // The previous sibling is kept so GetParagraphStyle can build the prior
                        // sibling's title with the right key suffix.
                        LobjTreeparentData = LobjChildVariable;
                        LobjRefContentControl = null;
                    }
                }
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtParentResult", string.Format(Properties.Resources.Wizard_Result_Parent_Updating_Complete, MobjWizard.WizardName)));
                // Linked items are written only when the wizard has a linked step; they are nested
                // under their parent's control, so each parent is processed first.
                if (!string.IsNullOrEmpty(MobjWizard.LinkedVariableWizardName))
                {
                    foreach (var LoblParentItem in MobjTrvWizardData)
                    {
                        foreach (var LobjWizardData in LoblParentItem.LinkedVariables)
                        {
                            if (CancelDoWork(e))
                            {
                                return;
                            }

                            if (null != LobjWizardData.LinkedVariables && null != LobjWizardData.LinkedVariables)
                            {
                                foreach (var LobjLinkedVarData in LobjWizardData.LinkedVariables)
                                {
                                    if (CancelDoWork(e))
                                    {
                                        return;
                                    }
                                    // Linked items are skipped for a parent whose variable has no
                                    // controls in the document.
                                    if (Utility.GetContentControlsForVariable(MobjDocument, LobjWizardData.VariableName).ToList().Count == 0)
                                    {
                                        break;
                                    }
                                    LobjLinkedItems = LobjLinkedVarData;
                                    Variable LobjMasterVariable = MobjVariables.FirstOrDefault(x => x.VariableName.Equals(LobjLinkedItems.VariableName));
                                    string LsTitle = string.Empty;
                                    // A missing title is built as "Linked[p:c]": parent index 2,
                                    // item index 3 gives "CPT:X[2:3]", with "K" appended for keyed
                                    // items.
                                    if (string.IsNullOrEmpty(LobjLinkedItems.ContentControlTitle))
                                    {
                                        LsTitle = string.Format("{0}[{1}:{2}]", LobjLinkedItems.VariableName, LobjWizardData.Index, LobjLinkedItems.Index);
                                        if (LobjLinkedItems.MarkAsKey)
                                        {
                                            if (!LsTitle.EndsWith('K'.ToString()))
                                                LsTitle += "K";
                                        }
                                        if (!LobjLinkedItems.MarkAsKey)
                                        {
                                            if (LsTitle.EndsWith('K'.ToString()))
                                                LsTitle.Substring(0, LsTitle.Length - 1);
                                        }
                                        LobjLinkedItems.ContentControlTitle = LsTitle;
                                    }
                                    else
                                    {
                                        LsTitle = LobjLinkedItems.ContentControlTitle;
                                    }

                                    LsFormattedContent = string.Empty;
                                    string LsTempFileName = string.Empty;
                                    // The temp file name joins both indices without a colon,
                                    // "X[23].txt" or "X[23]K.txt" when the parent is keyed,
                                    // matching the linked overload of StoreContentInTempTextFile.
                                    if (LobjWizardData.MarkAsKey)
                                    {
                                        LsTempFileName = Path.Combine(Path.GetTempPath(), string.Format("{0}[{1}{2}]{3}{4}",
                                                        LobjLinkedItems.VariableName.Split(':').LastOrDefault(), LobjWizardData.Index, LobjLinkedItems.Index, 'K', ".txt"));
                                    }
                                    else
                                    {
                                        LsTempFileName = Path.Combine(Path.GetTempPath(), string.Format("{0}[{1}{2}]{3}",
                                                      LobjLinkedItems.VariableName.Split(':').LastOrDefault(), LobjWizardData.Index, LobjLinkedItems.Index, ".txt"));
                                    }
                                    if (File.Exists(LsTempFileName))
                                    {
                                        LsFormattedContent = File.ReadAllText(LsTempFileName);
                                    }
                                    // Saved content restores a non-placeholder, non-custom linked
                                    // item; its new control is created under the parent's title
                                    // and then filled from the saved OpenXML.
                                    if (!string.IsNullOrEmpty(LsFormattedContent) && !LobjLinkedItems.Content.Equals(MsNewCustomItemDetail) && !LobjLinkedItems.IsCustomItem)
                                    {
                                        LobjRange = GetStartRange(MobjDocument);
                                        LobjRange.Select();
                                        // When the parent's control cannot be found, the rest of
                                        // that parent's linked items are skipped.
                                        if (Utility.GetContentControlsByTitle(MobjDocument, LobjWizardData.ContentControlTitle).Count == 0)
                                        {
                                            break;
                                        }

                                        Utility.AddContentControl(MobjDocument, LobjMasterVariable, LsTitle, LobjWizardData.ContentControlTitle, null, null);
                                        LobjContentControlList = Utility.GetContentControlsByTitle(MobjDocument, LsTitle);
                                        if (LobjContentControlList.Count > 0)
                                        {
                                            LobjRefContentControl = LobjContentControlList.LastOrDefault();
                                        }

                                        if (LobjRefContentControl != null)
                                        {
                                            LsOriginalStyle = LobjLinkedItems.ParagraphStyle;
                                            Utility.CopyContentControlContents(MobjDocument, new List<Microsoft.Office.Interop.Word.ContentControl>() { LobjRefContentControl }, LobjMasterVariable,
                                                                   LobjMasterVariable, "Replace", string.Empty, new Variables() { Variable = MobjVariables }, LsOriginalStyle, null, null, LsFormattedContent);

                                            Microsoft.Office.Interop.Word.Range LobjLastRange = MobjDocument.Range(LobjRefContentControl.Range.Paragraphs.Last.Range.End - 1,
                                                   LobjRefContentControl.Range.Paragraphs.Last.Range.End);
                                            if (LobjLastRange != null)
                                            {
                                                if (LobjLastRange.Text.Equals('\r') || LobjLastRange.Text.Equals("\r")
                                                   || LobjLastRange.Text.Equals('\u0007') || LobjLastRange.Text.Equals("\a"))
                                                {
                                                    LobjLastRange.Delete(System.Type.Missing, System.Type.Missing);
                                                }
                                            }
                                            if (!string.IsNullOrEmpty(LobjWizardData.ParagraphStyle))
                                            {
                                                LobjRefContentControl.Range.Paragraphs.First.set_Style(LobjWizardData.ParagraphStyle);
                                            }
                                        }
                                    }
                                    else if (!LobjLinkedItems.Content.Equals(MsNewCustomItemDetail))
                                    {
                                        if (LobjWizardData.MarkAsKey)
                                        {
                                            if (!LsTitle.EndsWith('K'.ToString()))
                                                LsTitle += "K";
                                        }
                                        if (!LobjWizardData.MarkAsKey)
                                        {
                                            if (LsTitle.EndsWith('K'.ToString()))
                                                LsTitle.Substring(0, LsTitle.Length - 1);
                                        }
                                        if (Utility.GetContentControlsByTitle(MobjDocument, LobjWizardData.ContentControlTitle).Count == 0)
                                        {
                                            break;
                                        }

                                        Utility.AddContentControl(MobjDocument, LobjMasterVariable, LsTitle, LobjWizardData.ContentControlTitle, null, null);
                                        LobjContentControlList = Utility.GetContentControlsByTitle(MobjDocument, LsTitle);
                                        if (LobjContentControlList.Count > 0)
                                        {
                                            LobjRefContentControl = LobjContentControlList.LastOrDefault();
                                        }

                                        if (LobjRefContentControl != null)
                                        {
                                            if (LobjLinkedItems.Content.Equals(MsNewCustomItemDetail))
                                            {
                                                LobjRefContentControl.Range.Text = "";
                                            }
                                            else
                                            {
                                                if (LobjRefContentControl.Type.Equals(Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText)
                                                    && !string.IsNullOrEmpty(LobjLinkedItems.OpenXmlFileName) && LobjLinkedItems.OpenXmlFileName.EndsWith("-Formatted.xml"))
                                                {
                                                    LobjRefContentControl.Range.InsertXML(InsertFormattedTextFromLibrary(LobjLinkedItems.OpenXmlFileName.Trim()));
                                                    RemoveInstructionalTextParagraph(LobjRefContentControl);
                                                    Microsoft.Office.Interop.Word.Range LobjLastRange = MobjDocument.Range(LobjRefContentControl.Range.Paragraphs.Last.Range.End - 1,
                                                      LobjRefContentControl.Range.Paragraphs.Last.Range.End);
                                                    if (LobjLastRange != null)
                                                    {
                                                        if (LobjLastRange.Text.Equals('\r') || LobjLastRange.Text.Equals("\r")
                                                           || LobjLastRange.Text.Equals('\u0007') || LobjLastRange.Text.Equals("\a"))
                                                        {
                                                            LobjLastRange.Delete(System.Type.Missing, System.Type.Missing);
                                                        }
                                                    }
                                                    if (!string.IsNullOrEmpty(LobjWizardData.ParagraphStyle))
                                                    {
                                                        LobjRefContentControl.Range.Paragraphs.First.set_Style(LobjWizardData.ParagraphStyle);
                                                    }
                                                }
                                                else
                                                {
                                                    LobjRefContentControl.Range.Text = LobjLinkedItems.Content.Replace("\n\n", "\n").Replace("  ", " ").Trim();
                                                    
                                                   if(!string.IsNullOrEmpty(LobjWizardData.ParagraphStyle))
                                                   {
                                                       LobjRefContentControl.Range.Paragraphs.First.set_Style(LobjWizardData.ParagraphStyle);
                                                   }
                                                }
                                            }
                                        }
                                    }
                                    if (LobjContentControlList.Count > 1)
                                    {
                                        ThisAddIn.ContentControlOnExit(LobjRefContentControl, LobjContentControlList, new Variables() { Variable = MobjVariables });
                                    }
                                    LobjRefContentControl = null;
                                }
                            }
                        }
                    }
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtLinkedResult", string.Format(Properties.Resources.Wizard_Result_Linked_Updating_Complete, MobjWizard.LinkedVariableWizardName)));
                }
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>("txtDocumentUpdateResult", Properties.Resources.Wizard_Result_Document_Updating_Complete));
            }
            catch (COMException e1)
            {
                // Catch to handle the case where the document is closed while adding an instructional text.
                System.Windows.MessageBox.Show(Properties.Resources.ICMAddin_ErrorMessage_ClosedWizard,
                        Properties.Resources.ICM_AddIn_DialogCaption, System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, MethodBase.GetCurrentMethod().Name,
                                  e1.ToString(), Utils.LogLevel.ERROR, false);
            }
            finally
            {
                // Locks are restored from the saved pairs: entry 0 is LockContentControl, entry 1
                // LockContents.
                if (LobjParentContentControl != null && LobjParentContentControl.Count > 0)
                {
                    foreach (Microsoft.Office.Interop.Word.ContentControl LobjCC in LobjParentContentControl.Keys)
                    {
                        List<bool> LobjList = LobjParentContentControl[LobjCC];
                        LobjCC.LockContentControl = LobjList[0];
                        LobjCC.LockContents = LobjList[1];
                    }
                }
                Globals.ThisAddIn.Application.System.Cursor = Microsoft.Office.Interop.Word.WdCursorType.wdCursorNormal;
                Globals.ThisAddIn.MbIsWizard = false;
                Globals.ThisAddIn.AvoidEnterContentControl = false;
            }
        }
        /// <summary>
        /// Cancel backGround
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CancelDoWork(DoWorkEventArgs e)
        {
            // When cancellation is pending, e.Cancel is set so RunWorkerCompleted sees a cancelled
            // run; callers return immediately on true.
            if (MobjBackgroundWorker.CancellationPending)
            {
                e.Cancel = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get content from Doucment and store in temp text file
        /// </summary>
        /// <param name="LobjParentData"></param>
        /// <param name="LsOriginalStyle"></param>
        private void StoreContentInTempTextFile(WizardData LobjParentData, ref string LsOriginalStyle)
        {
            // Nothing is stored when no control carries the item's old title.
            Microsoft.Office.Interop.Word.ContentControl LobjXmlContent = Utility.GetContentControlsByTitle(MobjDocument, LobjParentData.OldContentControlTitle).FirstOrDefault();
            if (LobjXmlContent != null)
            {
                // The item's new title comes from its current index: VariableName "CPT:Item",
                // Index 3, keyed gives "CPT:Item[3]K".
                LobjParentData.ContentControlTitle = string.Format("{0}[{1}]", LobjParentData.VariableName, LobjParentData.Index);
                if (LobjParentData.MarkAsKey)
                {
                    LobjParentData.ContentControlTitle += "K";
                }
                if (!LobjParentData.MarkAsKey)
                {
                    LobjParentData.ContentControlTitle.Substring(0, LobjParentData.ContentControlTitle.Length - 1);
                }
                // The range's full OpenXML is written to "<last colon segment of the title>.txt"
                // in the temp folder, e.g. "Item[3]K.txt"; an existing file is overwritten.
                using (var LobjStreamWriter = new StreamWriter(Path.Combine(Path.GetTempPath(),
                        LobjParentData.ContentControlTitle.Split(':').LastOrDefault() + ".txt")))
                {
                    LobjStreamWriter.WriteLine(LobjXmlContent.Range.WordOpenXML);
                }
                // The last paragraph's localized style name is returned through the ref argument
                // and kept on the item for reapplication.
                LsOriginalStyle = ((Microsoft.Office.Interop.Word.Style)LobjXmlContent.Range.Paragraphs.Last.get_Style())
                                                        .NameLocal;
                LobjParentData.ParagraphStyle = LsOriginalStyle;
            }
        }
        /// <summary>
        /// Get content from Doucment and store in temp text file
        /// </summary>
        /// <param name="LobjParentData"></param>
        /// <param name="LobjLinkedData"></param>
        /// <param name="LsOriginalStyle"></param>
        private void StoreContentInTempTextFile(WizardData LobjParentData, WizardData LobjLinkedData, ref string LsOriginalStyle)
        {
            Microsoft.Office.Interop.Word.ContentControl LobjXmlContent = Utility.GetContentControlsByTitle(MobjDocument, LobjLinkedData.OldContentControlTitle).FirstOrDefault();
            if (LobjXmlContent != null)
            {
                // Linked titles combine both indices: parent 2, item 1 gives "CPT:X[2:1]".
                LobjLinkedData.ContentControlTitle = string.Format("{0}[{1}:{2}]", LobjLinkedData.VariableName, LobjParentData.Index, LobjLinkedData.Index);
                if (LobjLinkedData.MarkAsKey)
                {
                    LobjLinkedData.ContentControlTitle += "K";
                }
                if (!LobjLinkedData.MarkAsKey)
                {
                    LobjLinkedData.ContentControlTitle.Substring(0, LobjLinkedData.ContentControlTitle.Length - 1);
                }
                string LsPath = string.Empty;
                // The linked item's own key flag decides the "K" in the file name, e.g.
                // "X[21]K.txt".
                if (LobjLinkedData.MarkAsKey)
                {
                    LsPath = Path.Combine(Path.GetTempPath(), string.Format("{0}[{1}{2}]{3}{4}",
                        LobjLinkedData.VariableName.Split(':').LastOrDefault(),
                        LobjParentData.Index, LobjLinkedData.Index, 'K', ".txt"));
                }
                else
                {
                    LsPath = Path.Combine(Path.GetTempPath(), string.Format("{0}[{1}{2}]{3}",
                        LobjLinkedData.VariableName.Split(':').LastOrDefault(),
                        LobjParentData.Index, LobjLinkedData.Index, ".txt"));
                }
                using (var LobjStreamWriter = new StreamWriter(LsPath))
                {
                    LobjStreamWriter.WriteLine(LobjXmlContent.Range.WordOpenXML);
                }
                // As in the other overload, the last paragraph's style name is returned and stored
                // on the item.
                LsOriginalStyle = ((Microsoft.Office.Interop.Word.Style)LobjXmlContent.Range.Paragraphs.Last.get_Style())
                                                        .NameLocal;
                LobjLinkedData.ParagraphStyle = LsOriginalStyle;
            }
        }

        /// <summary>
        /// Get paragraph style from content controls
        /// </summary>
        /// <param name="PobjContentControl"></param>
        /// <param name="PobjWizardData"></param>
        /// <param name="PobjPreviouWizardData"></param>
        private void GetParagraphStyle(Microsoft.Office.Interop.Word.ContentControl PobjContentControl, WizardData PobjWizardData, WizardData PobjPreviouWizardData = null)
        {
            // The first item takes the style from its own control; later items copy it from the
            // previous sibling's control.
            TitleDetails objTitleDetails = new TitleDetails(PobjContentControl.Title);
            if (objTitleDetails.ParentIndex == 1)
            {
                PobjWizardData.ParagraphStyle = ((Microsoft.Office.Interop.Word.Style)PobjContentControl.Range.Paragraphs.First.get_Style()).NameLocal;
            }
            else
            {
                // The previous sibling's title is rebuilt from the ParentIndex that TitleDetails
                // reports: with 3 and a keyed previous item it looks up "CPT:Item[2]K"; without
                // the key, "CPT:Item[2]".
                string LstrContentCzontrolTitle = string.Format("{0}[{1}]", PobjWizardData.VariableName, objTitleDetails.ParentIndex - 1);
                if (PobjPreviouWizardData != null && PobjPreviouWizardData.MarkAsKey == true)
                {
                    LstrContentCzontrolTitle += "K";
                }
                else
                {
                    LstrContentCzontrolTitle = LstrContentCzontrolTitle.Replace("]" + 'K', "]");
                }

                Microsoft.Office.Interop.Word.ContentControl LobjContentCzontrol = Utility.GetContentControlsByTitle(MobjDocument, LstrContentCzontrolTitle).FirstOrDefault();
                if (LobjContentCzontrol != null)
                {
                    PobjWizardData.ParagraphStyle = ((Microsoft.Office.Interop.Word.Style)LobjContentCzontrol.Range.Paragraphs.First.get_Style()).NameLocal;
                }
            }
        }

        /// <summary>
        ///  Get current document cursor range
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjRange"></param>
        /// <returns></returns>
        private Microsoft.Office.Interop.Word.Range GetStartRange(Microsoft.Office.Interop.Word.Document PobjDocument, Microsoft.Office.Interop.Word.Range PobjRange = null)
        {
            // The candidate range is selected so the table check can inspect Word's selection.
            Microsoft.Office.Interop.Word.Range LobjWordRange = PobjRange == null ? PobjDocument.Range(0, 0) : PobjRange;
            LobjWordRange.Select();
            Microsoft.Office.Interop.Word.Table LobjTable = null;
            var lbokSelectionInTable = Utility.IsSelectionIsInTable(PobjDocument, Globals.ThisAddIn.Application.Selection, out LobjTable);
            if (!lbokSelectionInTable)
            {
                return LobjWordRange;
            }
            // When the position lies in a table, the range moves one character past the table's
            // end; the recursive call repeats the selection check from there.
            LobjWordRange = PobjDocument.Range(LobjTable.Range.End + 1, LobjTable.Range.End + 1);
            GetStartRange(PobjDocument, LobjWordRange);
            return LobjWordRange;
        }
        /// <summary>
        /// creating temp document and add content controls and return selected range from temp doc.
        /// </summary>
        /// <param name="PobjTemDocument"></param>
        /// <param name="PobjVariable"></param>
        /// <param name="PobjRange"></param>
        /// <param name="PiParentIndex"></param>
        /// <returns></returns>
        private Microsoft.Office.Interop.Word.Range AddContentControlsInTempDocument(Microsoft.Office.Interop.Word.Document PobjTemDocument, WizardData PobjVariable, Microsoft.Office.Interop.Word.Range PobjRange, int PiParentIndex = -1)
        {
            Microsoft.Office.Interop.Word.ContentControl LobjContentControl = null;
            Microsoft.Office.Interop.Word.ContentControl LobjRefContentControl = null;

            // The item's title is rebuilt from its old control, as "Var[i]" without a parent index
            // or "Var[p:i]" with one.
            Variable LobjMasterVariable = MobjVariables.FirstOrDefault(x => x.VariableName.Equals(PobjVariable.VariableName));
            if (PiParentIndex == -1)
            {
                LobjRefContentControl = Utility.GetContentControlsByTitle(MobjDocument, PobjVariable.OldContentControlTitle).FirstOrDefault();
                if (LobjRefContentControl != null)
                {
                    PobjVariable.ContentControlTitle = string.Format("{0}[{1}]", PobjVariable.VariableName, PobjVariable.Index);
                    if (PobjVariable.MarkAsKey)
                    {
                        PobjVariable.ContentControlTitle += "K";
                    }
                    if (!PobjVariable.MarkAsKey)
                    {
                        PobjVariable.ContentControlTitle.Substring(0, PobjVariable.ContentControlTitle.Length - 1);
                    }
                }
            }
            else
            {
                LobjRefContentControl = Utility.GetContentControlsByTitle(MobjDocument, PobjVariable.OldContentControlTitle).FirstOrDefault();
                if (LobjRefContentControl != null)
                {
                    PobjVariable.ContentControlTitle = string.Format("{0}[{1}:{2}]", PobjVariable.VariableName, PiParentIndex, PobjVariable.Index);
                    if (PobjVariable.MarkAsKey)
                    {
                        PobjVariable.ContentControlTitle += "K";
                    }
                    if (!PobjVariable.MarkAsKey)
                    {
                        PobjVariable.ContentControlTitle.Substring(0, PobjVariable.ContentControlTitle.Length - 1);
                    }
                }
            }
            // A paragraph is appended when the range already holds a control, so the new one does
            // not nest inside it.
            if (PobjRange.ContentControls.Count > 0)
            {
                PobjRange.InsertParagraphAfter();
            }

            if (LobjRefContentControl != null)
            {
                PobjRange = PobjTemDocument.Paragraphs.Last.Range;
                PobjRange.InsertParagraph();
                // A control of the same type as the original is added on a new last paragraph of
                // the temporary document.
                LobjContentControl = PobjTemDocument.ContentControls.Add(LobjRefContentControl.Type, PobjRange);
            }

            if (LobjContentControl != null)
            {
                LobjContentControl.Title = PobjVariable.ContentControlTitle;
                string LsOriginalStyle = ((Microsoft.Office.Interop.Word.Style)LobjRefContentControl.Range.Paragraphs.Last.get_Style()).NameLocal;
                PobjVariable.ParagraphStyle = LsOriginalStyle;
                // The returned range is the paragraph after the new control, with an empty
                // paragraph inserted before it for the next control.
                PobjRange = LobjContentControl.Range.Paragraphs.Last.Next(System.Type.Missing).Range;
                PobjRange.InsertParagraphBefore();
            }
            return PobjRange;
        }
        /// <summary>
        /// Method to make sure that custom items is provided for any optional items in wizard selection.
        /// </summary>
        private void DisableUserSelection()
        {
            foreach (var LobjItem in trvUserSelections.Items)
            {
                int liIndex = trvUserSelections.Items.IndexOf(LobjItem);
                TreeViewItem LobjTreeViewItem = (TreeViewItem)(trvUserSelections.ItemContainerGenerator.ContainerFromIndex(liIndex));
                WizardData LobjWizardData = LobjTreeViewItem.Header as WizardData;
                // A root whose only child is a placeholder is disabled, so in the linked step
                // nothing can be attached to an empty selection.
                if(LobjWizardData.LinkedVariables.Count == 1)
                {
                    foreach (WizardData lobjvar in LobjWizardData.LinkedVariables)
                    {
                        if (lobjvar.Content.Equals(MsNewCustomItemDetail))
                        {
                            LobjTreeViewItem.IsEnabled = false;
                        }
                    }
                }                
            }
        }
        /// <summary>
        /// Method to make sure that custom items is removed for any optional items in wizard selection.
        /// </summary>
        private void EnableUserSelection()
        {
            foreach (var LobjItem in trvUserSelections.Items)
            {
                int liIndex = trvUserSelections.Items.IndexOf(LobjItem);
                TreeViewItem LobjTreeViewItem = (TreeViewItem)(trvUserSelections.ItemContainerGenerator.ContainerFromIndex(liIndex));
                foreach(WizardData lobjvar in (LobjTreeViewItem.Header as WizardData).LinkedVariables)
                {
                    // Any root with a placeholder child is re-enabled; every root that
                    // DisableUserSelection disabled has one, so all of them come back.
                    if (lobjvar.Content.Equals(MsNewCustomItemDetail))
                    {
                        LobjTreeViewItem.IsEnabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Method to add check drag item into Grid item
        /// </summary>
        /// <param name="PobjSelectedItem"></param>
        private void AddMultipleLibraryItemsIntoUserSection(WizardData PobjSelectedItem)
        {
            try
            {
                if (MobjCheckedItem != null)
                {
                    // Items are added only when the target's level matches the step: a root in
                    // step 1, a level-1 child in step 2.
                    if (MobjCheckedItem.Count > 0 && ((PobjSelectedItem.Level == 0 && MiStepCount == 1) || (PobjSelectedItem.Level == 1 && MiStepCount == 2)))
                    {
                        foreach (var LobjItem in MobjCheckedItem)
                        {
                            AddLibraryItemIntoUserSelection(PobjSelectedItem, LobjItem);
                        }

                        // The checked list is reset after adding.
                        MobjCheckedItem = new List<ChildItem>();
                        var LobjTreeViewItem = PobjSelectedItem.LinkedVariables.FirstOrDefault();
                        if (LobjTreeViewItem != null)
                        {
                            TreeViewItem MobjTreeViewItem = GetTreeViewItem(trvUserSelections, LobjTreeViewItem);
                            if (MobjTreeViewItem != null) MobjTreeViewItem.Focus();
                        }
                        foreach (var LobjWizardData in trvUserSelections.Items)
                        {
                            var LobjTreeViewItem1 = trvUserSelections.ItemContainerGenerator.ContainerFromItem(LobjWizardData);
                            ((TreeViewItem)LobjTreeViewItem1).Visibility = System.Windows.Visibility.Visible;
                            ((TreeViewItem)LobjTreeViewItem1).ExpandSubtree();
                        }
                        GetAllCheckedItem(dgvLibraryItems);
                    }
                }
                else
                {
                    // With no list at all, the message is built from the group header: "Select
                    // Objectives from Library:" becomes "Please Select Objectives from Library:".
                    string LsMessage = grpLibraryGrid.Header.ToString();
                    System.Windows.MessageBox.Show(string.Format("Please {0}", LsMessage), Properties.Resources.ICM_AddIn_DialogCaption,
                                        System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "mnuAddItem_Click",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
        }
        /// <summary>
        /// find element host
        /// </summary>
        /// <param name="PobjDependency"></param>
        /// <returns></returns>
        private Form GetParentHost(DependencyObject PobjDependency)
        {
            // The WPF presentation source's window handle leads to the hosting ElementHost, whose
            // TopLevelControl is the Windows Forms form; this requires the control to be shown in
            // an ElementHost.
            return (Form)((System.Windows.Forms.Integration.ElementHost)Control.FromChildHandle(
                    ((System.Windows.Interop.HwndSource)PresentationSource.FromDependencyObject(PobjDependency)).Handle)).TopLevelControl;
        }
        /// <summary>
        /// find element based on parent and type
        /// </summary>
        /// <param name="PobjControl"></param>
        /// <param name="PobjType"></param>
        /// <returns></returns>
        private IEnumerable<Control> GetAllParentControls(Control PobjControl, Type PobjType)
        {
            var LobjControls = PobjControl.Controls.Cast<Control>();

            // Descendant matches come before direct children, and only controls of exactly the
            // given type named "tblMain" are returned.
            return LobjControls.SelectMany(ctrl => GetAllParentControls(ctrl, PobjType))
                                      .Concat(LobjControls)
                                      .Where(c => c.GetType() == PobjType && c.Name.Equals("tblMain"));
        }
        /// <summary>
        /// cancel method to implement wizard close
        /// </summary>
        /// <param name="sender"></param>
        private void Cancel(object sender)
        {
            // Same confirmation rule as Escape, but the form is found from the clicked button.
            if (MbIsTreeModify && grdResult.Visibility != Visibility.Visible)
            {
                if (System.Windows.Forms.MessageBox.Show(Properties.Resources.frmWizard_AlertMessage_WizardCancel,
                   Properties.Resources.ICM_AddIn_DialogCaption, System.Windows.Forms.MessageBoxButtons.YesNo,
                   System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                {
                    GetParentHost((Button)sender).FindForm().Close();
                }
            }
            else
            {
                GetParentHost((Button)sender).FindForm().Close();
            }
        }

        /// <summary>
        /// collaspe all item for user selections
        /// </summary>
        /// <param name="PobjTreeItem"></param>
        private void CollapseTreeviewItems(TreeViewItem PobjTreeItem)
        {
            // Sub-containers are looked up through the tree's own generator and collapsed
            // recursively.
            PobjTreeItem.IsExpanded = false;

            foreach (var LobjItem in PobjTreeItem.Items)
            {
                var LobjContainer = trvUserSelections.ItemContainerGenerator.ContainerFromItem(LobjItem) as TreeViewItem;
                if (null != LobjContainer)
                {
                    LobjContainer.IsExpanded = false;

                    if (LobjContainer.HasItems)
                    {
                        CollapseTreeviewItems(LobjContainer);
                    }
                }
            }
        }

        /// <summary>
        /// find treeviewItem
        /// </summary>
        /// <param name="PobjDependencyObject"></param>
        /// <returns></returns>
        private TreeViewItem FindTreeViewItem(DependencyObject PobjDependencyObject)
        {
            if (null == PobjDependencyObject)
            {
                return null;
            }
            TreeViewItem treeViewItem = PobjDependencyObject as TreeViewItem;
            if (null != treeViewItem)
            {
                return treeViewItem;
            }
            // Recursion climbs visual parents until a TreeViewItem is found or the root yields
            // null.
            return FindTreeViewItem(VisualHelper.GetParent(PobjDependencyObject));
        }

        /// <summary>
        /// Wizard Previous button click
        /// </summary>
        private void Previous()
        {
            // LblOpenWizardAtStart is always false here, so the "NoLinked" template is applied.
            bool LblOpenWizardAtStart = false;

            WizardName = MobjWizard.WizardName;
            MobjTitleBar.Title.Text = string.Format("Manage {0} Wizard", MobjWizard.WizardName);
            MobjHeadingBar.Title.Text = string.Format("Manage {0} Wizard", MobjWizard.WizardName);
            MobjHeadingBar.lblStep.Text = string.Format(Properties.Resources.Wizard_Steps, 1, 3);
            MobjHeadingBar.lblStepDesc.Text = !string.IsNullOrEmpty(MobjWizard.WizardDescription) ? MobjWizard.WizardDescription : Properties.Resources.frmWizardDec_lblDescription;
            // Returning to step 1 restores the main wizard's labels, clears the checked list and
            // rebinds the grid to the non-linked variables.
            MiStepCount--;

            grpLibraryGrid.Header = string.Format("Select {0} from Library:", MobjWizard.WizardName);
            GetAllCheckedItem(dgvLibraryItems);
            MobjCheckedItem = new List<ChildItem>();

            if (MbIsContentPresentInLibrary)
            {
                BindLibraryItems(MobjVariables.Where(x => !x.Linked).OrderBy(x => x.DisplayName).ToList(), MobjWizard.WizardFilterText, MobjWizard.LinkedVariableWizardName, MobjWizard.WizardFilter);
                foreach (ChildItem item in MobjTreeGridModel)
                {
                    item.IsExpanded = true;
                    ExpandAllLibraryItem(item);
                }
            }

            if (LblOpenWizardAtStart)
            {
                trvUserSelections.ItemTemplate = this.TryFindResource("WithLinked") as DataTemplate;
            }
            else
            {
                trvUserSelections.ItemTemplate = this.TryFindResource("NoLinked") as DataTemplate;
            }

            // Roots disabled for the linked step become usable again.
            EnableUserSelection();

            btnPrev.IsEnabled = false;
            btnPrev.Visibility = Visibility.Collapsed;
            btnNext.IsEnabled = true;
            btnNext.Visibility = Visibility.Visible;
            btnFinish.IsEnabled = false;
            btnFinish.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Wizard Next button click
        /// </summary>
        private void Next()
        {
            bool LblOpenWizardAtStart = true;

            // Step 2 switches every label to the linked wizard and rebinds the grid to the linked
            // variables, with the linked filter and the main wizard name as tooltip text.
            WizardName = MobjWizard.LinkedVariableWizardName;
            MobjTitleBar.Title.Text = string.Format("Manage {0} Wizard", MobjWizard.LinkedVariableWizardName);
            MobjHeadingBar.Title.Text = string.Format("Manage {0} Wizard", MobjWizard.LinkedVariableWizardName);
            MobjHeadingBar.lblStep.Text = string.Format(Properties.Resources.Wizard_Steps, 2, 3);
            MobjHeadingBar.lblStepDesc.Text = !string.IsNullOrEmpty(MobjWizard.LinkedWizardDescription) ? MobjWizard.LinkedWizardDescription : Properties.Resources.frmWizardDec_lblDescription;
            MiStepCount++;

            MobjCheckedItem = new List<ChildItem>();
            if (MbIsContentPresentInLibrary)
            {
                BindLibraryItems(MobjVariables.Where(x => x.Linked).OrderBy(x => x.DisplayName).ToList(), MobjWizard.LinkedFilterText, MobjWizard.WizardName, MobjWizard.LinkedFilter);
                foreach (ChildItem item in MobjTreeGridModel)
                {
                    item.IsExpanded = true;
                    ExpandAllLibraryItem(item);
                }
            }

            grpLibraryGrid.Header = string.Format("Select {0} from Library:", MobjWizard.LinkedVariableWizardName);
            // Roots without a real selection are disabled before the linked step starts.
            DisableUserSelection();

            if (LblOpenWizardAtStart)
            {
                trvUserSelections.ItemTemplate = this.TryFindResource("WithChildren") as DataTemplate;
            }
            else
            {
                trvUserSelections.ItemTemplate = this.TryFindResource("NoChildren") as DataTemplate;
            }

            // All roots are expanded and shown so level-1 items can take drops.
            foreach (WizardData lobjWizardNode in trvUserSelections.Items)
            {
                var LobjTreeViewItem = trvUserSelections.ItemContainerGenerator.ContainerFromItem(lobjWizardNode);
                ((TreeViewItem)LobjTreeViewItem).Visibility = System.Windows.Visibility.Visible;
                ((TreeViewItem)LobjTreeViewItem).ExpandSubtree();
            }

            btnPrev.Visibility = Visibility.Visible;
            btnNext.Visibility = Visibility.Collapsed;
            btnPrev.IsEnabled = true;
            btnFinish.Visibility = Visibility.Visible;
            btnFinish.IsEnabled = true;
        }

        /// <summary>
        /// Wizard Finish button click
        /// </summary>
        private void Finish()
        {
            MobjTitleBar.Title.Text = "Result";
            MobjTitleBar.CancelButton.Enabled = false;
            MobjHeadingBar.Title.Text = MobjWizard.Name;
            MobjHeadingBar.lblStepDesc.Text = "Result";
            if (!string.IsNullOrEmpty(MobjWizard.LinkedVariableWizardName))
                MobjHeadingBar.lblStep.Text = string.Format(Properties.Resources.Wizard_Steps, 3, 3);
            else
                MobjHeadingBar.lblStep.Text = string.Format(Properties.Resources.Wizard_Steps, 2, 2);
            MiStepCount++;
            MobjFooterBar.lblProgressStatus.Text = "In-Progress";
            MobjFooterBar.lblProgressStatus.Refresh();

            // Screen updating is switched off for the background run; RunWorkerCompleted restores
            // the saved value.
            MbScreenUpdating = Globals.ThisAddIn.Application.ScreenUpdating;
            Globals.ThisAddIn.Application.ScreenUpdating = false;
            MobjCurrentSelectedRange = Globals.ThisAddIn.Application.Selection.Range;
            // RunWorkerAsync returns immediately, so the document property below is set on the UI
            // thread while the update may still be running.
            MobjBackgroundWorker.RunWorkerAsync();

            string LsCustomPropertyName = string.Format(Properties.Resources.Auto_Open_Wizard_Document_Property, MobjWizard.Name);
            Utility.UpdateCustomDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, LsCustomPropertyName, false, DocumentPropertyTypes.YesNo);
        }

        private void GetAllCheckedItem(System.Windows.Controls.DataGrid PobjGridItems)
        {
            // Every grid row whose HasLastChildren flag is set is collapsed.
            foreach (var LobjItem in PobjGridItems.Items)
            {
                if ((LobjItem as ChildItem).HasLastChildren)
                {
                    (LobjItem as ChildItem).IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Method to update  wizard drag and dop item.
        /// </summary>
        /// <param name="PobjWizardDropItem"></param>
        /// <param name="PobjWizardDragItem"></param>
        /// <returns></returns>
        private WizardData UpdateWizardItems(WizardData PobjWizardDropItem, WizardData PobjWizardDragItem)
        {
            string LsLinkedVariableName = string.Empty;
            if (!string.IsNullOrEmpty(MobjWizard.LinkedVariableWizardName))
            {
                // With a linked step, the linked variable is the first whose LinkedVariable names
                // the drop target's variable.
                LsLinkedVariableName = MobjVariables.Where(x => (x.LinkedVariable != null && x.LinkedVariable.Equals(PobjWizardDropItem.VariableName))).FirstOrDefault().VariableName;
            }
            PobjWizardDragItem.Parent = PobjWizardDropItem.Parent;
            PobjWizardDragItem.VariableName = PobjWizardDropItem.VariableName;
            // The dragged item takes the target's identity one index past it: target "CPT:Item"
            // index 0 gives "CPT:Item[1]", or "CPT:Item[1]K" when keyed; ReorderWizardData
            // renumbers it afterwards.
            PobjWizardDragItem.Index = PobjWizardDropItem.Index + 1;
            PobjWizardDragItem.MarkAsKey = PobjWizardDropItem.MarkAsKey;
            PobjWizardDragItem.ContentControlTitle = string.Format("{0}[{1}]", PobjWizardDropItem.VariableName, PobjWizardDropItem.Index + 1);
            if (PobjWizardDropItem.MarkAsKey)
                PobjWizardDragItem.ContentControlTitle += "K";

            if (!string.IsNullOrEmpty(MobjWizard.LinkedVariableWizardName))
            {
                // Linked children are retitled "Linked[newIndex:childIndex]" under the linked
                // variable and inherit the key flag.
                PobjWizardDragItem.LinkedVariables.ToList().ForEach(LobjItem => {
                    LobjItem.ContentControlTitle = string.Format("{0}[{1}:{2}]", LsLinkedVariableName, PobjWizardDropItem.Index + 1, LobjItem.Index);
                    if (PobjWizardDropItem.MarkAsKey)
                        LobjItem.ContentControlTitle += "K";
                    LobjItem.VariableName = LsLinkedVariableName;
                    LobjItem.MarkAsKey = PobjWizardDropItem.MarkAsKey;
                });
            }            
            return PobjWizardDragItem;
        }
        /// <summary>
        /// Get treeviewItem ansectore 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PobjCurrent"></param>
        /// <returns></returns>
        private static T FindAnchestor<T>(DependencyObject PobjCurrent)
        where T : DependencyObject
        {
            do
            {
                // The starting element itself is tested first; null is returned when no ancestor
                // of type T exists.
                if (PobjCurrent is T)
                {
                    return (T)PobjCurrent;
                }
                PobjCurrent = VisualHelper.GetParent(PobjCurrent);
            }
            while (PobjCurrent != null);
            return null;
        }
        /// <summary>
        /// Add Wizard library item
        /// </summary>
        /// <param name="PobjParentItem"></param>
        /// <param name="PobjLibraryItem"></param>
        internal void AddLibraryItemIntoUserSelection(WizardData PobjParentItem, ChildItem PobjLibraryItem)
        {
            int liIndex = 0;
            int liNodeLevel = 1;
            string LsVariableName = string.Empty;
            string LsContentControlTitle = string.Empty;
            bool lbParent = false;

            // Only Parent targets accept library items.
            if (PobjParentItem.Parent == false)
            {
                return;
            }

            PriteZo.WELVANIX.ICM.Model.WizardData LobjWizardData;
            // Under a root the new index is 1 when the first child is a placeholder, else the last
            // child's Index + 1: last index 3 on a keyed "CPT:Item" gives "CPT:Item[4]K".
            if (PobjParentItem.IsRoot == true && PobjParentItem.LinkedVariables.Count>0)
            {
                if (PobjParentItem.LinkedVariables.FirstOrDefault().Content.Equals(MsNewCustomItemDetail))
                {
                    liIndex = 1;
                }
                else
                {                 
                   liIndex = PobjParentItem.LinkedVariables.LastOrDefault().Index + 1;
                }
                LsVariableName = PobjParentItem.VariableName;
                LsContentControlTitle = string.Format("{0}[{1}]", LsVariableName, liIndex);
                if (PobjParentItem.MarkAsKey)
                {
                    LsContentControlTitle += 'K';
                }
                lbParent = true;
            }
            else if (PobjParentItem.IsRoot == false && PobjParentItem.LinkedVariables.Count>0)
            {
                // Under a level-1 item the new entry is a linked item: its variable is the one
                // linked to the target's variable, or the right-clicked parent's variable, titled
                // "Var[parentIndex:index]" at level 2.
                if (PobjParentItem.LinkedVariables.FirstOrDefault().Content.Equals(MsNewCustomItemDetail))
                {
                    liIndex = 1;
                }
                else
                {
                    liIndex = PobjParentItem.LinkedVariables.LastOrDefault().Index + 1;
                }
               
                Variable LobjVariable = MobjVariables.Where(x => (x.LinkedVariable != null && x.LinkedVariable.Equals(PobjParentItem.VariableName))).FirstOrDefault();
                if (LobjVariable != null)
                {
                    LsVariableName = LobjVariable.VariableName;
                }
                else
                {
                    LsVariableName = MobjTreeParentData.VariableName;
                }
                LsContentControlTitle = string.Format("{0}[{1}:{2}]", LsVariableName, PobjParentItem.Index, liIndex);
                if (PobjParentItem.MarkAsKey)
                {
                    LsContentControlTitle += 'K';
                }
                lbParent = false;
                liNodeLevel = liNodeLevel + 1;
            }
            else
            {
                liIndex = 1;
                Variable LobjVariable = MobjVariables.Where(x => (x.LinkedVariable != null && x.LinkedVariable.Equals(PobjParentItem.VariableName))).FirstOrDefault();
                if (LobjVariable != null)
                {
                    LsVariableName = LobjVariable.VariableName;
                }
                else
                {
                    LsVariableName = MobjTreeParentData.VariableName;
                }
                LsContentControlTitle = string.Format("{0}[{1}:{2}]", LsVariableName, PobjParentItem.Index, liIndex);
                if (PobjParentItem.MarkAsKey)
                {
                    LsContentControlTitle += 'K';
                }
                lbParent = false;
                liNodeLevel = liNodeLevel + 1;
            }

            // Library entries are stored as custom items whose old and new titles match, together
            // with the library item's OpenXML file.
            LobjWizardData = new WizardData
            {
                Parent = lbParent,
                VariableName = LsVariableName,
                Title = PobjLibraryItem.Name.Trim(),
                Content = PobjLibraryItem.PreviewTextValue.Trim(),
                MarkAsKey = PobjParentItem.MarkAsKey,
                Index = liIndex,
                Level = liNodeLevel,
                IsCustomItem = true,
                ContentControlTitle = LsContentControlTitle,
                OldContentControlTitle = LsContentControlTitle,
                OpenXmlFileName = PobjLibraryItem.OpenXmlFile
            };
            // From step 2 on, a placeholder target cannot receive items.
            if (PobjParentItem.Content.Equals(MsNewCustomItemDetail) && MiStepCount>1)
            {
               return;
            }
            // A lone placeholder is replaced by the first real item.
            if (PobjParentItem.LinkedVariables.Count == 1)
            {
                if (PobjParentItem.LinkedVariables.Any(x => x.Content.Equals(MsNewCustomItemDetail)))
                {
                    PobjParentItem.LinkedVariables.RemoveAt(0);
                }
            }           
            PobjParentItem.LinkedVariables.Add(LobjWizardData);
        }
        /// <summary>
        /// Remove Instructional text 
        /// </summary>
        /// <param name="PobjContentControl"></param>
        private void RemoveInstructionalTextParagraph(Microsoft.Office.Interop.Word.ContentControl PobjContentControl)
        {
            bool LblockcontentControl = PobjContentControl.LockContentControl;
            // Paragraphs styled "CPT_Instructional" are collected before the control is unlocked
            // for deletion.
            List<Microsoft.Office.Interop.Word.Paragraph> LobjParagraphs = PobjContentControl.Range.Paragraphs.Cast<Microsoft.Office.Interop.Word.Paragraph>()
                                           .Select(para => new { para, style = para.get_Style()?.NameLocal })
                                            .Where(a => a.style != null && a.style == "CPT_Instructional")
                                            .Select(a => a.para).ToList();
            if (PobjContentControl.LockContentControl)
            {
                PobjContentControl.LockContentControl = false;
            }
            if (LobjParagraphs != null)
            {
                if (LobjParagraphs.Any())
                {
                    foreach (Microsoft.Office.Interop.Word.Paragraph LobjPara in LobjParagraphs)
                    {
                        try
                        {
                            LobjPara.Range.Delete(System.Type.Missing, System.Type.Missing);
                        }
                        catch
                        {
                            //do not log as it happens pretty frequently 
                        }
                    }
                }
            }
            // The control's original lock setting is restored after the deletions.
            PobjContentControl.LockContentControl = LblockcontentControl;
        }
        /// <summary>
        /// Read temp data from file and return string
        /// </summary>
        /// <param name="PsTag"></param>
        /// <returns></returns>
        private string InsertFormattedTextFromLibrary(string PsTag)
        {
            string LsOpenXMLFileData = string.Empty;
            // The argument is a file path; its full text is returned only when it ends with
            // "-Formatted.xml" and exists, otherwise an empty string.
            if (PsTag.EndsWith("-Formatted.xml") && File.Exists(PsTag))
            {
                StreamReader sr = File.OpenText(PsTag);
                LsOpenXMLFileData = sr.ReadToEnd();
                sr.Close();
            }
            return LsOpenXMLFileData;
        }
        /// <summary>
        /// Reorder Wizard treeview item
        /// </summary>
        /// <param name="PobjParentData"></param>
        private void ReorderWizardData(WizardData PobjParentData)
        {
            int liIndex = 0;
            // Children are renumbered 1..n in list order; any non-empty list marks the tree
            // modified.
            foreach (WizardData LobjVariable in PobjParentData.LinkedVariables)
            {
                MbIsTreeModify = true;
                // Parent items get "Var[i]", linked ones "Var[parentIndex:i]", each with "K" when
                // keyed. After C moves up in A,B,C: A→[1], C→[2], B→[3], and C's first linked
                // child becomes "X[2:1]".
                if (LobjVariable.Parent)
                {
                    MiParentIndex++;
                    liIndex++;
                    LobjVariable.Index = liIndex;
                    LobjVariable.ContentControlTitle = string.Format("{0}[{1}]", LobjVariable.VariableName, LobjVariable.Index);
                    if (LobjVariable.MarkAsKey)
                    {
                        LobjVariable.ContentControlTitle = string.Format("{0}[{1}]K", LobjVariable.VariableName, LobjVariable.Index);
                    }
                }
                else
                {
                    liIndex++;
                    LobjVariable.Index = liIndex;
                    LobjVariable.ContentControlTitle = string.Format("{0}[{1}:{2}]", LobjVariable.VariableName, PobjParentData.Index, LobjVariable.Index);
                    if (LobjVariable.MarkAsKey)
                    {
                        LobjVariable.ContentControlTitle = string.Format("{0}[{1}:{2}]K", LobjVariable.VariableName, PobjParentData.Index, LobjVariable.Index);
                    }
                }
                // Recursion keeps linked titles in step with their parent's new index.
                if (LobjVariable.LinkedVariables.Count > 0)
                {
                    ReorderWizardData(LobjVariable);
                    MiParentIndex = 0;
                }
            }
        }
        /// <summary>
        /// Find drop target
        /// </summary>
        /// <param name="PobjTreeView"></param>
        /// <param name="PobjTreeViewItem"></param>
        /// <param name="PobjDragEventArgs"></param>
        private void FindDropTarget(TreeView PobjTreeView, out TreeViewItem PobjTreeViewItem,
            DragEventArgs PobjDragEventArgs)
        {
            PobjTreeViewItem = null;
            System.Windows.Point pt = PobjDragEventArgs.GetPosition(PobjTreeView);
            // The walk continues upward after a match and overwrites the result, so the returned
            // item is the outermost TreeViewItem with WizardData under the point.
            HitTestResult result = VisualTreeHelper.HitTest(PobjTreeView, pt);
            DependencyObject obj = result.VisualHit;
            while (obj != null)
            {
                if (obj is TreeViewItem)
                {
                    TreeViewItem treeVI = obj as TreeViewItem;
                    if (treeVI.DataContext is WizardData)
                        PobjTreeViewItem = treeVI;
                }
                else if (obj == PobjTreeView)
                {
                    break;
                }
                obj = VisualTreeHelper.GetParent(obj);
            }
        }
        /// <summary>
        /// Wizard treeview drag event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="PobjDragEventArgs"></param>
        private void trvUserSelections_DragOver(object sender, System.Windows.DragEventArgs PobjDragEventArgs)
        {
            try
            {
                var LobjTarget = GetNearestContainer(PobjDragEventArgs.OriginalSource as UIElement);
                // Drops are refused on nodes whose level does not fit the step: in step 2 only
                // level-1 nodes accept.
                if (null != LobjTarget && (LobjTarget.Header as WizardData).Level != (this.MiStepCount - 1))
                {
                    PobjDragEventArgs.Effects = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "trvUserSelections_DragOver",
                              ex.ToString(), Utils.LogLevel.ERROR, true);
            }
        }
        /// <summary>
        /// public function to find element based on parent and type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PobjParent"></param>
        /// <param name="PsName"></param>
        /// <returns></returns>
        private T GetVisualChild<T>(DependencyObject PobjParent, String PsName) where T : Visual
        {
            T LobjChild;
            LobjChild = null;
            var LobjChildCount = VisualTreeHelper.GetChildrenCount(PobjParent);
            // Depth-first: each child is tested, then searched, and the first match of type T is
            // returned.
            for (var LiIndex = 0; LiIndex < LobjChildCount; LiIndex++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(PobjParent, LiIndex);
                LobjChild = v as T;
                if (LobjChild == null)
                {
                    LobjChild = GetVisualChild<T>(v, PsName);
                }
                if (LobjChild != null)
                {
                    break;
                }
            }
            return LobjChild;
        }
        /// <summary>
        /// public function to get treeview item 
        /// </summary>
        /// <param name="PobjContainer"></param>
        /// <param name="PobjItem"></param>
        /// <returns></returns>
        private TreeViewItem GetTreeViewItem(ItemsControl PobjContainer, Object PobjItem)
        {
            if (null != PobjContainer)
            {
                // The match is by reference between the container's DataContext and the item.
                if (PobjContainer.DataContext == PobjItem)
                {
                    return PobjContainer as TreeViewItem;
                }

                // Collapsed containers are expanded so their child containers get generated.
                if (PobjContainer is TreeViewItem && !((TreeViewItem)PobjContainer).IsExpanded)
                {
                    PobjContainer.SetValue(TreeViewItem.IsExpandedProperty, true);
                }

                PobjContainer.ApplyTemplate();
                // The items presenter is taken from the template part "ItemsHost", else searched
                // for in the visual tree, with a layout pass when it is not yet realised.
                var LobjItemsPresenter = (ItemsPresenter)PobjContainer.Template.FindName("ItemsHost", PobjContainer);
                if (null != LobjItemsPresenter)
                {
                    LobjItemsPresenter.ApplyTemplate();                    
                }
                else
                {
                    LobjItemsPresenter = FindVisualChild<ItemsPresenter>(PobjContainer);
                    if (LobjItemsPresenter == null)
                    {
                        PobjContainer.UpdateLayout();
                        LobjItemsPresenter = FindVisualChild<ItemsPresenter>(PobjContainer);
                    }
                }

                // The presenter's first visual child is the items panel; a
                // MyVirtualizingStackPanel can bring an index into view so its container exists.
                var LobjVirtualizingPanel = (Panel)VisualTreeHelper.GetChild(LobjItemsPresenter, 0);
                var LobjChildren = LobjVirtualizingPanel.Children;

                MyVirtualizingStackPanel lobjVirtualizingPanel = LobjVirtualizingPanel as MyVirtualizingStackPanel;

                var LobjItemCount = PobjContainer.Items.Count;                
                for (var liIndex = 0; liIndex < LobjItemCount; liIndex++)
                {
                    TreeViewItem lobjTreeViewItem;
                    if (null != lobjVirtualizingPanel)
                    {
                        lobjVirtualizingPanel.BringIntoView(liIndex);
                        lobjTreeViewItem = (TreeViewItem)PobjContainer.ItemContainerGenerator.ContainerFromIndex(liIndex);
                    }
                    else
                    {
                        lobjTreeViewItem = (TreeViewItem)PobjContainer.ItemContainerGenerator.ContainerFromIndex(liIndex);
                        lobjTreeViewItem?.BringIntoView();
                    }
                    
                    if (null != lobjTreeViewItem)
                    {
                        // Containers that do not lead to the item are collapsed again on the way
                        // back.
                        TreeViewItem childResult = GetTreeViewItem(lobjTreeViewItem, PobjItem);
                        if (null != childResult)
                        {
                            return childResult;
                        }

                        lobjTreeViewItem.IsExpanded = false;
                    }
                  
                }
            }
            return null;
        }
        /// <summary>
        /// public function to get cell data based on parameter.
        /// </summary>
        /// <param name="PobjGrid"></param>
        /// <param name="PobjRow"></param>
        /// <param name="PiColumnIndex"></param>
        /// <returns></returns>
        public DataGridCell GetCell(DataGrid PobjGrid, DataGridRow PobjRow, int PiColumnIndex)
        {
            if (PobjRow != null)
            {
                // When the row's cells presenter is not realised, the grid scrolls the row and
                // column into view and looks again.
                var LobjPresenter = FindVisualChild<DataGridCellsPresenter>(PobjRow);

                if (LobjPresenter == null)
                {
                    PobjGrid.ScrollIntoView(PobjRow, PobjGrid.Columns[PiColumnIndex]);
                    LobjPresenter = FindVisualChild<DataGridCellsPresenter>(PobjRow);
                }

                var LobjCell = (DataGridCell)LobjPresenter.ItemContainerGenerator.ContainerFromIndex(PiColumnIndex);
                return LobjCell;
            }
            return null;
        }
        /// <summary>
        /// grid current changed data and update in preview data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvLibraryItems_CurrentCellChanged(object sender, EventArgs e)
        {
            var cell = (sender as DataGrid).CurrentCell;
            if (null != cell.Column)
            {
                string LspreviewHeader = "Preview {0}";
                ChildItem LobjChildItem = cell.Item as ChildItem;
                if (null != LobjChildItem)
                {
                    // The preview shows the column's value: Content shows the preview text, Name
                    // the item name, Instructions the instructions.
                    string LsCellColumn = cell.Column.Header.ToString();
                    if (LsCellColumn.Equals("Content", StringComparison.OrdinalIgnoreCase))
                    {
                        grpPreview.Header = string.Format(LspreviewHeader, LsCellColumn);
                        txtPreviewContent.Text = LobjChildItem.PreviewTextValue;
                    }
                    else if (LsCellColumn.Equals("Name", StringComparison.OrdinalIgnoreCase))
                    {
                        grpPreview.Header = string.Format(LspreviewHeader, LsCellColumn);
                        txtPreviewContent.Text = LobjChildItem.Name;
                    }
                    else if (LsCellColumn.Equals("Instructions", StringComparison.OrdinalIgnoreCase))
                    {
                        grpPreview.Header = string.Format(LspreviewHeader, "Instructions");
                        txtPreviewContent.Text = LobjChildItem.InstructionsValue;
                    }
                }
            }
        }

        /// <summary>
        /// grid event to resolve scroll issues
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvLibraryItems_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            if (!e.Handled)
            {
                // The wheel event is marked handled on the grid and raised again on its parent, so
                // the enclosing container scrolls instead of the grid.
                e.Handled = true;
                var eventArg = new System.Windows.Input.MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                eventArg.RoutedEvent = System.Windows.Controls.Control.MouseWheelEvent;
                eventArg.Source = sender;
                var parent = ((System.Windows.Controls.Control)sender).Parent as UIElement;
                if (null != parent)
                {
                    parent.RaiseEvent(eventArg);
                }
            }
        }

        /// <summary>
        /// find element based on parent and type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="visual"></param>
        /// <returns></returns>
        private T FindVisualChild<T>(Visual visual) where T : Visual
        {
            // Depth-first search returning the first visual descendant of type T, checking each
            // child before its descendants.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(visual); i++)
            {
                Visual child = (Visual)VisualTreeHelper.GetChild(visual, i);
                if (child != null)
                {
                    T correctlyTyped = child as T;
                    if (correctlyTyped != null)
                    {
                        return correctlyTyped;
                    }

                    T descendent = FindVisualChild<T>(child);
                    if (descendent != null)
                    {
                        return descendent;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// IDisposable interface method implementation.
        /// </summary>
        public void Dispose()
        {
            // Disposes the background worker; finalization is suppressed because no unmanaged
            // state is held directly.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///  Release all resources
        /// </summary>
        /// <param name="PbIsDisposing"></param>
        protected virtual void Dispose(bool PbIsDisposing)
        {
            // Managed resources are released only on the explicit Dispose path.
            if (PbIsDisposing)
            {
                if (MobjBackgroundWorker != null)
                {
                    MobjBackgroundWorker.Dispose();
                }
            }
        }
    }
}
