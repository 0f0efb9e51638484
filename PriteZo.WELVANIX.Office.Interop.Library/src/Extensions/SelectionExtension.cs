/*
 * Finds content controls in a Word selection and reduces them to the outermost ones.
 * GetParentControls relies on GetContentControls and falls back to the control around the cursor
 * when the selection holds none.
 */
using Microsoft.Office.Interop.Word;
using System.Collections.Generic;
using System.Linq;
using PriteZo.WELVANIX.Office.Interop.Library.Helpers;

namespace PriteZo.WELVANIX.Office.Interop.Library.Extensions
{
    public static class SelectionExtension
    {
        public static IEnumerable<ContentControl> GetContentControls(this Selection selection, IEnumerable<ContentControl> parentControls = null)
        {
            var contentControls = selection.ContentControls.OfType<ContentControl>();

            // Falls back to parentControls only when the selection holds no controls; with no
            // fallback the empty sequence is returned.
            if (!contentControls.Any() && parentControls != null)
            {
                contentControls = parentControls;
            }

            return contentControls;
        }

        public static IEnumerable<ContentControl> GetParentControls(this Selection selection)
        {
            var contentControlsInTheSelection = selection.GetContentControls().ToList();
            var parent = new List<ContentControl>();

            if (contentControlsInTheSelection.Count == 0 && selection.Range.ParentContentControl != null)  // Only one content control is selected or nothing is selected.
            {
                parent.Add(selection.Range.ParentContentControl);
            }

            else if (contentControlsInTheSelection.Count == 1)  // when a content control is partial selection, Count of Content controls will be 1
            {
                var control = contentControlsInTheSelection.FirstOrDefault();
                if (control != null)
                {
                    parent.Add(control);
                }
            }
            else
            {
                // Keeps controls whose parent is null or is not among the selected controls.
                // Example: selecting A and its child B drops B, since A is in the list. An empty
                // selection with no surrounding control also lands here and returns an empty list.
                parent = contentControlsInTheSelection.Where(contentCtrl => contentCtrl.ParentContentControl == null
                                                                            || (!contentCtrl.ID.Equals(contentCtrl.ParentContentControl.ID)
                                                                                && contentControlsInTheSelection.All(contentCtr => !contentCtr.ID.Equals(contentCtrl.ParentContentControl.ID)))).ToList();
            }

            return parent;
        }

    }
}
