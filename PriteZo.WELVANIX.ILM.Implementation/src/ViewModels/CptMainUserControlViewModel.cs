using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.ILM.Implementation.ViewModels
{
    /// <summary>
    /// View model for the main user control. Every setter raises PropertyChanged, even when the
    /// value is unchanged.
    /// </summary>
    public class CptMainUserControlViewModel : ViewModelBase
    {
        /// <summary>
        /// These are only the starting values for MaxHeight and MinHeight. The setters do not
        /// clamp, so values outside 100..500, or MinHeight above MaxHeight, are kept as given.
        /// </summary>
        public const int MaxItHeight = 500;
        public const int MinItHeight = 100;
        /// <summary>
        /// The view starts read-only, with the edit box collapsed, font size 10 and UltraLight
        /// weight.
        /// </summary>
        private int _fontSize = 10;
        private string _instructionalText;
        /// <summary>
        /// The list starts empty rather than null. Replacing the whole collection raises a change
        /// notice, but the setter also accepts null.
        /// </summary>
        private ObservableCollection<string> _lstPayloadDataSource = new ObservableCollection<string>();
        private int _maxHeight = MaxItHeight;
        private int _minHeight = MinItHeight;

        private string _richText;
        private string _editorText;
        private string _xpsFilename;
        private bool _isPopout;

        private FontWeight _fontWeight = FontWeights.UltraLight;
        private Visibility _editBoxVisibility = Visibility.Collapsed;
        private bool _instructionalTextIsReadOnly = true;
        private string _originalCompanyInstructionalText;


        public int MaxHeight
        {
            get { return _maxHeight; }
            set
            {
                _maxHeight = value;
                OnPropertyChanged("MaxHeight");
            }
        }

        public int MinHeight
        {
            get { return _minHeight; }
            set
            {
                _minHeight = value;
                OnPropertyChanged("MinHeight");
            }
        }

        public string EditorText
        {
            get { return _editorText; }
            set
            {
                _editorText = value;
                OnPropertyChanged("EditorText");
            }
        }

        public FontWeight FontWeight
        {
            get { return _fontWeight; }
            set
            {
                _fontWeight = value;
                OnPropertyChanged("FontWeight");
            }
        }

        public int FontSize
        {
            get { return _fontSize; }
            set
            {
                _fontSize = value;
                OnPropertyChanged("FontSize");
            }
        }

        /// <summary>
        ///     Gets or sets the is read only.
        /// </summary>
        /// <value>
        ///     The is read only.
        /// </value>
        public bool InstructionalTextIsReadOnly
        {
            get { return _instructionalTextIsReadOnly; }
            set
            {
                _instructionalTextIsReadOnly = value;
                OnPropertyChanged("InstructionalTextIsReadOnly");
            }
        }

        /// <summary>
        ///     Gets or sets the instructional text.
        /// </summary>
        /// <value>
        ///     The instructional text.
        /// </value>
        public string InstructionalText
        {
            get { return _instructionalText; }
            set
            {
                _instructionalText = value;
                OnPropertyChanged("InstructionalText");
            }
        }


        /// <summary>
        ///     Gets or sets the LST payload data source.
        /// </summary>
        /// <value>
        ///     The LST payload data source.
        /// </value>
        public ObservableCollection<string> LstPayloadDataSource
        {
            get { return _lstPayloadDataSource; }
            set
            {
                _lstPayloadDataSource = value;
                OnPropertyChanged("LstPayloadDataSource");
            }
        }

        /// <summary>
        ///     Gets or sets the original company instructional text.
        /// </summary>
        /// <value>
        ///     The original company instructional text.
        /// </value>
        public string OriginalCompanyInstructionalText
        {
            get { return _originalCompanyInstructionalText; }
            set
            {
                _originalCompanyInstructionalText = value;
                // The new value is passed as a second argument here. IsPopout passes its value as
                // text, such as "True".
                OnPropertyChanged("OriginalCompanyInstructionalText", _originalCompanyInstructionalText);
            }
        }

        /// <summary>
        ///     Gets or sets the original instructional text.
        /// </summary>
        /// <value>
        ///     The original instructional text.
        /// </value>
        public string OriginalInstructionalText { get; set; }


        /// <summary>
        /// Gets or sets the rich text.
        /// </summary>
        /// <value>
        /// The rich text.
        /// </value>
        public string RichText
        {
            get { return _richText; }
            set
            {
                _richText = value;
                OnPropertyChanged("RichText");
            }
        }


        /// <summary>
        /// Gets or sets the Undo instructional text.
        /// </summary>
        /// <value>
        /// The undo instructional text.
        /// </value>
        public string UndoInstructionalText { get; set; }


        /// <summary>
        /// Gets or sets the visibility.
        /// </summary>
        /// <value>
        /// The visibility.
        /// </value>
        public Visibility EditBoxVisibility
        {
            get { return _editBoxVisibility; }
            set
            {
                _editBoxVisibility = value;
                OnPropertyChanged("EditBoxVisibility");
            }
        }


        public bool IsPopout
        {
            get { return _isPopout; }
            set
            {
                _isPopout = value;
                OnPropertyChanged("IsPopout", _isPopout.ToString());
            }
        }

        public string XpsFilename
        {
            get { return _xpsFilename; }
            set
            {
                _xpsFilename = value;
                OnPropertyChanged("XpsFilename", _xpsFilename);
            }
        }
    }
}
