/*
 * Shows instructional text in a tab control that switches between tab 0 and tab 1, where tab 1 is
 * used once an XPS path is known, all driven by a view model's PropertyChanged notifications. Each
 * notification updates cached values, then sets tab, toolbar and button visibility, and may load
 * the XPS file into DvwInstructionalText. Toolbar clicks set the editing state, which stops
 * notifications from changing the tab.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Xps.Packaging;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;

// ReSharper disable CheckNamespace

namespace PriteZo.WELVANIX.Common.Library.Controls
{
    /// <summary>
    /// Interaction logic for the instructional text control
    /// </summary>
    public partial class WpfInstructionalTextControl
    {
        #region Concrete Implementation

        /// <summary>
        /// While true, view-model notifications leave the selected tab alone; only ButtonClick sets
        /// it.
        /// </summary>
        private bool _isEditing { get; set; }
        /// <summary>
        /// Compared with VmIsPopout so this instance loads the document only when its pop-out mode
        /// matches the view model's.
        /// </summary>
        public bool IsPopOut { get; set;}

        /// <summary>
        /// Viewmodel base property
        /// </summary>
        public ViewModelBase ViewModel { get; set; }

        /// <summary>
        /// Holds the sender's ToString() from the last XpsFilename notification; null selects tab 0
        /// and shows the font toolbar.
        /// </summary>
        public string VmXpsFilename { get; set; }
        public bool VmIsPopout { get; set; }
        public string InstructionalText { get; set; }
        public string OriginalCompanyInstructionalText { get; set; }

        #endregion

        /// <summary>
        /// Default Constructor
        /// </summary>
        public WpfInstructionalTextControl()
        {
            InitializeComponent();
            
            DataContextChanged += WpfInstructionalTextControl_DataContextChanged;
            SizeChanged += WpfInstructionalTextControl_SizeChanged;
        }

        private void WpfInstructionalTextControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var hasDocument = VmXpsFilename != null;
            var viewer = this.FindName<DocumentViewer>("DvwInstructionalText");
            if (hasDocument) viewer.FitToWidth();
        }

        /// <summary>
        /// Handles the DataContextChanged event of the instructional text control
        /// </summary>
        /// <param name="sender">The <see cref="WpfInstructionalTextControl"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void WpfInstructionalTextControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A context that is not a ViewModelBase leaves ViewModel null and subscribes nothing.
            ViewModel = e.NewValue as ViewModelBase;
            if (ViewModel != null) ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Handles the PropertyChanged event of the <see cref="ViewModel_PropertyChanged"/> control.
        /// </summary>
        /// <param name="sender">The <see cref="ViewModel_PropertyChanged"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "OriginalCompanyInstructionalText")
            {
                // Early return: this notification changes no visibility and loads nothing.
                OriginalCompanyInstructionalText = sender?.ToString();
                return;
            }

            if (e.PropertyName == "XpsFilename")
            {
                VmXpsFilename = sender?.ToString();
                if (VmXpsFilename == null)
                {
                    var btnPopOutCIT = this.FindName<Button>("btnPopOutCIT");
                    btnPopOutCIT.Visibility = Visibility.Hidden;
                }
            }

            if (e.PropertyName == "IsPopout")
            {
                // The sender's string must parse as a bool, "True" or "False" in any letter case;
                // anything else throws.
                VmIsPopout = bool.Parse(sender?.ToString());
                TlbInstructionalText.Visibility = Visibility.Visible;
            }

            var hasContent = VmXpsFilename != null;

            var tbctl = this.FindName<TabControl>("TbcInstructionalText");
            var tlbpFont = this.FindName<ToolBarPanel>("TlbpFont");

            tlbpFont.Visibility = hasContent ? Visibility.Collapsed : Visibility.Visible;

            // Example: with a path set and not editing, tab 1 is selected; with no path, tab 0.
            if (!_isEditing) tbctl.SelectedIndex = hasContent ? 1 : 0;

            // A substring test on the literal, so names such as "Text" also match; reflection
            // returns null text if the sender lacks the property.
            if ("InstructionalText".Contains(e.PropertyName))
            {
                ViewModel = sender as ViewModelBase;
                var property = ViewModel.GetType().GetProperty("InstructionalText");
                InstructionalText = property?.GetValue(ViewModel, null)?.ToString();
            }
            

            if(!IsPopOut) TlbInstructionalText.Visibility = Visibility.Hidden;

            // The remaining steps need matching pop-out modes, an XpsFilename or IsPopout
            // notification (again a substring test) and a path.
            if (IsPopOut != VmIsPopout) return;

            if (!("XpsFilename.IsPopout").Contains(e.PropertyName)) return;

            if (VmXpsFilename == null) return;

            if (!String.IsNullOrEmpty(InstructionalText))
            {
                var btnPopOutCIT = this.FindName<Button>("btnPopOutCIT");
                btnPopOutCIT.Visibility = Visibility.Visible;
            }

            var viewer = this.FindName<DocumentViewer>("DvwInstructionalText");

            // Opens the file read-only, hands its fixed document sequence to the viewer, then fits
            // it to width.
            XpsDocument xpsDoc = new XpsDocument(VmXpsFilename, FileAccess.Read);
            viewer.Document = xpsDoc.GetFixedDocumentSequence();
            viewer.FitToWidth();
    
        }


        private void ButtonClick(object sender, RoutedEventArgs e)
        {
            // A tag passes when its string is a substring of the list, e.g. "Save.Undo"; a null
            // tag fails.
            Func<object,bool> hasTag = btnTag => btnTag != null && ".Edit.Save.Undo.CIT".Contains($"{btnTag}");

            if (!(e.OriginalSource is Button button) || !hasTag(button.Tag)) return;
            
            // The command is the name after the nine-character "BtnPopOut" prefix, e.g.
            // "BtnPopOutEdit" gives "Edit"; a shorter name throws.
            var cmd = button?.Name.Substring("BtnPopOut".Length);
            _isEditing = cmd == "Edit";

            var tabCtl = this.FindName<TabControl>("TbcInstructionalText");
            if (_isEditing)
            {
                // _isEditing is true here, so this always selects tab 0.
                tabCtl.SelectedIndex = !_isEditing ? 1 : 0;
            }
            if (cmd == "CIT")
            {
                // CIT toggles the tab and skips the toolbar update below.
                tabCtl.SelectedIndex = tabCtl.SelectedIndex == 1 ? 0 : 1;
                return;
            }

            if (VmXpsFilename != null)
            {
                var btnPopOutCIT = this.FindName<Button>("btnPopOutCIT");
                btnPopOutCIT.Visibility = string.IsNullOrEmpty(InstructionalText) ? Visibility.Collapsed : Visibility.Visible;
            }


            // Every child of TlbpEditor must be a Button, as the loop casts each one.
            foreach (Button btn in TlbpEditor.Children)
            {
                if (!hasTag(btn?.Tag)) continue;
                var cmdBtn = btn?.Name.Substring("BtnPopOut".Length);
                if (cmdBtn == "CIT" || btn == null) continue;
                // A button stays visible only when the clicked tag contains its command; a click
                // tagged "Save.Undo" shows Save and Undo and collapses Edit.
                btn.Visibility = $"{button.Tag}".Contains(cmdBtn ?? "") ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
