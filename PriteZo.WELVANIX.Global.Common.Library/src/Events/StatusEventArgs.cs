using System;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// Status Event Arguments class.
    ///     Send information to the Status on the shell
    /// </summary>
    public class StatusEventArgs : EventArgs
    {
        #region Private Fields

        private int _imageIndex;
        private string _message;
        private int _progressBarCounter;
        /// <summary>
        /// Backing field for XmlGenerating, despite its property-style name.
        /// </summary>
        private bool IsXmlGenerating;
        #endregion // Private Fields

        #region Public Constructor

        /// <summary>
        /// ImageIndex and ProgressBarOffset start at 0, yet IsImage and IsProgress stay false until
        /// those setters run.
        /// </summary>
        public StatusEventArgs()
        {
        }

        /// <summary>
        /// IsMessage becomes true when message is non-null; the image and progress flags stay
        /// false.
        /// </summary>
        public StatusEventArgs(string message, StatusType type)
            : this()
        {
            Message = message;
            Type = type;
        }
        public StatusEventArgs(bool IsXmlGenerating)
            : this()
        {
            XmlGenerating = IsXmlGenerating;
        }
        /// <summary>
        /// The setters also set the flags, so an index or offset of -1 leaves IsImage or IsProgress
        /// false.
        /// </summary>
        public StatusEventArgs(string message, int imgIndex, int progressOffset)
            : this()
        {
            Message = message;
            ImageIndex = imgIndex;
            ProgressBarOffset = progressOffset;
        }

        #endregion // Public Constructor

        #region Public Properties

        /// <summary>
        /// The ImageIndex, Message and ProgressBarOffset setters also write these flags, so a later
        /// setter call overwrites a flag that was set directly.
        /// </summary>
        public bool IsImage { get; set; }
        public bool IsMessage { get; set; }
        public bool IsProgress { get; set; }

        /// <summary>
        ///     Get Image Index of the Status Image
        ///     Set Image Index of the Status Image
        /// </summary>
        public int ImageIndex
        {
            get { return _imageIndex; }
            set
            {
                _imageIndex = value;
                // Zero is a valid index; only negative values clear IsImage.
                IsImage = value >= 0;
            }
        }

        /// <summary>
        ///     Get Message to display on the Status Control
        ///     Set Message to display on the Status Control
        /// </summary>
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                // An empty string still counts as a message; only null clears IsMessage.
                IsMessage = value != null;
            }
        }

        /// <summary>
        ///     Get offset value of the Status Progress Bar
        ///     Set offset value of the Status Progress Bar
        /// </summary>
        public int ProgressBarOffset
        {
            get { return _progressBarCounter; }
            set
            {
                _progressBarCounter = value;
                // An offset of 0 still sets IsProgress; only negative values clear it.
                IsProgress = value >= 0;
            }
        }
        /// <summary>
        ///     Get value of XmlGenerating of the Status Progress Bar
        ///     Set value of the XmlGenerating of the Status Progress Bar
        /// </summary>
        public bool XmlGenerating
        {
            get { return IsXmlGenerating; }
            set { IsXmlGenerating = value; }
        }

        /// <summary>
        ///     Get Type of the Status Message Box Image.
        ///     Set Type of the Status Message Box Image
        /// </summary>
        public StatusType Type { get; set; }

        #endregion // Public Properties
    }
}
