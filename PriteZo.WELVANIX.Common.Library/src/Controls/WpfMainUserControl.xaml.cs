/*
 * Lays out four expander sections in grid rows and hosts a WinForms tree view inside a
 * WindowsFormsHost. Expanding a section gives its row half a star of height; collapsing shrinks it
 * to the expander's vertical margins plus 25, and for two sections records a toolbar visibility
 * applied only when that expander next resizes. The view model's XpsFilename notifications and
 * toolbar clicks control pop-out and editor button visibility.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;

// ReSharper disable CheckNamespace

namespace PriteZo.WELVANIX.Common.Library.Controls
{
    /// <summary>
    /// Interaction logic for the main user control
    /// </summary>
    public partial class WpfMainUserControl
    {
        #region Implementation
        /// <summary>
        /// Pending toolbar visibilities set by the expand and collapse handlers and applied in the
        /// SizeChanged handlers; both start as Visible, the enum's default value.
        /// </summary>
        private Visibility LobjToolbarAdditionalText;
        private Visibility LobjToolbarInstructionalText;

        /// <summary>
        /// Viewmodel base property
        /// </summary>
        public ViewModelBase ViewModel { get; set; }

        /// <summary>
        /// Gets or sets the Tree View data.
        /// </summary>
        public ctrlTreeviewUserControl TrvLibraryData { get; set; }

        private bool _isEditing { get; set; }
        /// <summary>
        /// Sender's ToString() from the last XpsFilename notification; when non-null, clicks set
        /// the pop-out button's visibility from InstructionalText.
        /// </summary>
        public string VmXpsFilename { get; private set; }
        public string InstructionalText { get; set; }

        #endregion

        /// <summary>
        /// Default Constructor
        /// </summary>
        public WpfMainUserControl()
        {
            //http://www.codeproject.com/Tips/400018/Embedding-WinForms-Controls-in-WPF

            InitializeComponent();

            DataContextChanged += WpfMainUserControl_DataContextChanged;

            // The tree view is a WinForms control, so it is wrapped in a WindowsFormsHost before
            // going into the dpTreeCtrl panel.
            TrvLibraryData = new ctrlTreeviewUserControl();

            dpTreeCtrl.Children.Add(new WindowsFormsHost {Child = TrvLibraryData});
        }

        /// <summary>
        /// Handles the DataContextChanged event of the WpfMainUserControl control.
        /// </summary>
        /// <param name="sender">The <see cref="WpfMainUserControl"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void WpfMainUserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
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
            // Only XpsFilename is handled; a null value hides the pop-out button, but a non-null
            // one does not show it here.
            if (e.PropertyName == "XpsFilename")
            {
                VmXpsFilename = sender?.ToString();
                if (VmXpsFilename == null)
                {
                    var btnPopOutCIT = this.FindName<Button>("btnPopOutCIT");
                    btnPopOutCIT.Visibility = Visibility.Hidden;
                }
            }
        }

        #region Library Section
        private void ExpLibrary_Collapsed(object sender, RoutedEventArgs e)
        {
            // Collapsed height is fixed in pixels: margins of 5 and 5 give 5 + 5 + 25 = 35.
            row1.Height = new GridLength(ExpLibrary.Margin.Top + ExpLibrary.Margin.Bottom + 25);
        }

        private void ExpLibrary_Expanded(object sender, RoutedEventArgs e)
        {
            // Half a star shares leftover height with other star rows; two expanded rows at 0.5
            // split it equally.
            row1.Height = new GridLength(0.5, GridUnitType.Star);
        }
        #endregion

        #region Inst Text Section
        private void ExpInstructiontext_Collapsed(object sender, RoutedEventArgs e)
        {
            row2.Height = new GridLength(ExpInstructiontext.Margin.Top + ExpInstructiontext.Margin.Bottom + 25);
            // Takes effect only in ExpInstructiontext_SizeChanged, so it depends on the collapse
            // resizing the expander.
            LobjToolbarInstructionalText = Visibility.Collapsed;
        }

        private void ExpInstructiontext_Expanded(object sender, RoutedEventArgs e)
        {
            row2.Height = new GridLength(0.5, GridUnitType.Star);
            LobjToolbarInstructionalText = Visibility.Visible;
        }

        #endregion

        #region Additional Content Section
        private void ExpAdditionalContent_Collapsed(object sender, RoutedEventArgs e)
        {
            row3.Height = new GridLength(ExpAdditionalContent.Margin.Top + ExpAdditionalContent.Margin.Bottom + 25);
            // Same deferred pattern, applied in ExpAdditionalContent_SizeChanged.
            LobjToolbarAdditionalText = Visibility.Collapsed;
        }

        private void ExpAdditionalContent_Expanded(object sender, RoutedEventArgs e)
        {
            row3.Height = new GridLength(0.5, GridUnitType.Star);
            LobjToolbarAdditionalText = Visibility.Visible;
        }
        #endregion

        #region Instructions Section
        private void ExpInstruction_Collapsed(object sender, RoutedEventArgs e)
        {
            row4.Height = new GridLength(ExpInstruction.Margin.Top + ExpInstruction.Margin.Bottom + 25);
        }

        private void ExpInstruction_Expanded(object sender, RoutedEventArgs e)
        {
            row4.Height = new GridLength(0.5, GridUnitType.Star);
        }
        #endregion

        private void ButtonClick(object sender, RoutedEventArgs e)
        {
            // A tag passes when its string is a substring of the list, e.g. "Save.Undo"; a null
            // tag fails.
            Func<object,bool> hasTag = btnTag => btnTag != null && ".Edit.Save.Undo.CIT".Contains($"{btnTag}");

            if (!(e.OriginalSource is Button button) || !hasTag(button.Tag)) return;

            // The command is the name after "BtnPopOut", e.g. "BtnPopOutSave" gives "Save"; a
            // shorter name throws.
            var cmd = button?.Name.Substring("BtnPopOut".Length);
            _isEditing = cmd == "Edit";

            if (VmXpsFilename != null)
            {
                var btnPopOutCIT = this.FindName<Button>("btnPopOutCIT");
                btnPopOutCIT.Visibility = string.IsNullOrEmpty(InstructionalText) ? Visibility.Collapsed : Visibility.Visible;
            }

            // Each child of TlbpEditor is cast to Button, so every child must be one; CIT is
            // skipped.
            foreach (Button btn in TlbpEditor.Children)
            {
                if (!hasTag(btn?.Tag)) continue;
                var cmdBtn = btn?.Name.Substring("BtnPopOut".Length);
                if (cmdBtn == "CIT" || btn == null) continue;
                // A click tagged "Save.Undo" shows Save and Undo and collapses Edit.
                btn.Visibility = $"{button.Tag}".Contains(cmdBtn ?? "") ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void ExpAdditionalContent_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Applies the visibility recorded by the last expand or collapse of this section.
            TblAdditionalContent.Visibility = LobjToolbarAdditionalText;
        }

        private void ExpInstructiontext_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            TlbInstructionalText.Visibility = LobjToolbarInstructionalText;
        }
    }
}
