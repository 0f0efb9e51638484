using Microsoft.Office.Interop.Word;
using System.Collections.Generic;
using System.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using static PriteZo.WELVANIX.Office.Interop.Library.Constant;

namespace PriteZo.WELVANIX.Office.Interop.Library.Extensions
{
    /// <summary>
    /// Logger is fetched from IocContainer on first use and can be replaced through the setter.
    /// </summary>
    [UseCase(Ms_020_020_010_010_030_020)]
    public static class ContentControlExtension
    {
        private static ILogger _logger;

        public static ILogger Logger
        {
            get { return _logger ?? (_logger = IocContainer.Current.Logger); }
            set { _logger = value; }
        }

        public static string Name => nameof(ContentControlExtension);

        /// <summary>
        /// Deletes the specified content control.
        /// </summary>
        /// <param name="contentControl"></param>
        public static void DeleteContentControl(this ContentControl contentControl)
        {
            if (contentControl == null)
            {
                return;
            }

            // Delete(true) also removes the contents, so every nested control is unlocked first.
            // ToList takes a snapshot before any lock is changed.
            contentControl.Range.ContentControls.OfType<ContentControl>().ToList().ForEach(control =>
            {
                control.LockContentControl = false;
                control.LockContents = false;
            });

            // Tag and Title are logged before Delete, because they cannot be read once the control
            // is gone.
            Logger?.Log(Ms_Deleting_Control, Name, contentControl.Tag, contentControl.Title);

            contentControl.LockContents = false;
            contentControl.LockContentControl = false;
            contentControl.Delete(true);
        }

        /// <summary>
        /// Returns the first content control or default.
        /// </summary>
        /// <param name="contentControls">The content controls.</param>
        public static ContentControl FirstOrDefault(this ContentControls contentControls)
        {
            // Skips controls whose title starts with "IT:". If every control has that prefix, the
            // last one enumerated is returned. An empty collection gives null.
            if (contentControls == null)
            {
                return null;
            }

            ContentControl first = null;
            foreach (ContentControl contentControl in contentControls)
            {
                first = contentControl;

                if (contentControl.Title != null && contentControl.Title.StartsWith(Ms_IT_))
                {
                    continue;
                }

                if (first != null)
                {
                    return first;
                }
            }

            return first;
        }

        /// <summary>
        /// Returns a list of nested content controls inside the specified control.
        /// </summary>
        /// <param name="control">The control.</param>
        public static IEnumerable<ContentControl> GetChildControls(this ContentControl control)
        {
            return control.Range.ContentControls.OfType<ContentControl>();
        }

        /// <summary>
        /// Gets a set of non-rich-text controls.
        /// </summary>
        /// <param name="controls">The controls.</param>
        public static IEnumerable<ContentControl> GetNonRichTextControls(this IEnumerable<ContentControl> controls)
        {
            return controls.Where(ctrl => ctrl.Type != WdContentControlType.wdContentControlRichText);
        }

        /// <summary>
        /// Input controls are marked by a title starting with "#". A null control or title gives
        /// false.
        /// </summary>
        public static bool isInput(this ContentControl ctrl)
        {
            return ctrl != null && ctrl.Title != null && ctrl.Title.StartsWith("#");
        }

        /// <summary>
        /// Header controls are marked by a title starting with ":".
        /// </summary>
        public static bool IsHeader(this ContentControl ctrl)
        {
            return ctrl != null && ctrl.Title != null && ctrl.Title.StartsWith(":");
        }

        public static bool IsCptControl(this ContentControl ctrl)
        {
            return ctrl?.Title is not null && ctrl.Title.StartsWith("CPT:");
        }

        /// <summary>
        /// The caller must ensure the title starts with "CPT:". The first four characters are
        /// dropped whatever they are, and a null or shorter title throws. The title is written back
        /// to the control, e.g. "CPT:Dose" with prefix "#" becomes "#Dose".
        /// </summary>
        public static string RemoveCptPrefix(this ContentControl ctrl, string defaultPrefix = Ms_EmptyString)
        {
            ctrl.Title = defaultPrefix + ctrl.Title.Substring("CPT:".Length, ctrl.Title.Length - "CPT:".Length);
            return ctrl.Title;
        }

        /// <summary>
        /// Update the content control in a safe way (i.e. retain the lock status after update).
        /// </summary>
        /// <param name="ctrl">The control</param>
        /// <param name="process">The logic to update the control</param>
        /// <param name="forceLocks">Optionally a value to choose lock status instead of the originial value</param>
        public static void UpdateWithLocks(this ContentControl ctrl, System.Action process, bool? forceLocks = null)
        {
            // get the original values
            var contentLock = ctrl.LockContents;
            // Both lock states are read before unlocking so they can be restored afterwards.
            var controlLock = ctrl.LockContentControl;

            // temporarily unlock to edit
            ctrl.LockContents = false;
            ctrl.LockContentControl = false;

            // execute your update logic
            process?.Invoke();

            // use the forced lock status if given
            if (forceLocks.HasValue)
            {
                // Forcing sets both locks to the same value, e.g. true locks content and control
                // regardless of their earlier state.
                contentLock = controlLock = forceLocks.Value;
            }

            ctrl.LockContents = contentLock;
            ctrl.LockContentControl = controlLock;
        }
    }
}
