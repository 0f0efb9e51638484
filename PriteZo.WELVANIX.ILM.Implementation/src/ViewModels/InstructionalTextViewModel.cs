using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.ILM.Implementation.ViewModels
{
    /// <summary>
    /// Main presentation model for Instructional Text
    /// </summary>
    public class InstructionalTextViewModel : ViewModelBase
    {
        #region Member Variables

        private string _instructionalText;
        /// <summary>
        /// Instructional text starts read-only.
        /// </summary>
        private bool _instructionalTextIsReadOnly = true;

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the original company instructional text.
        /// </summary>
        /// <value>
        /// The original company instructional text.
        /// </value>
        public string OriginalCompanyInstructionalText { get; set; }

        /// <summary>
        /// Gets or sets the original instructional text.
        /// </summary>
        /// <value>
        /// The original instructional text.
        /// </value>
        public string OriginalInstructionalText { get; set; }

        /// <summary>
        /// Gets or sets the Undo instructional text.
        /// </summary>
        /// <value>
        /// The undo instructional text.
        /// </value>
        public string UndoInstructionalText { get; set; }

        /// <summary>
        /// Gets or sets the is read only.
        /// </summary>
        /// <value>
        /// The is read only.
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
        /// Gets or sets the instructional text.
        /// </summary>
        /// <value>
        /// The instructional text.
        /// </value>
        public string InstructionalText
        {
            get { return _instructionalText; }
            set
            {
                _instructionalText = value;
                // Unlike the read-only flag, this passes the new value along with the property
                // name.
                OnPropertyChanged("InstructionalText", value);
            }
        }
        #endregion
    }
}
