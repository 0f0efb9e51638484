/*
 * Provides a base form for dragging a selected item from one ListBox to another. Pressing the
 * mouse on a non-empty list starts a drag that carries the list itself. The Copy effect is offered
 * only when the destination's Tag contains the source's name. A drop that passes the same check
 * and has a selected item builds ListBoxEventArgs for the overridable HandleOnListBoxDragDrop
 * hook. No handlers are attached to controls here.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Common.Library.Controls {
    using System.Windows.Forms;

    using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

    [UseCase("020-020-010-030-050-040")]
    public class DragDropForm : Form {
        private System.ComponentModel.IContainer components;

        public DragDropForm() {
            this.InitializeComponent();
        }

        protected void HandleListBoxMouseDown(object sender, MouseEventArgs e) {
            // An empty list has nothing to drag, so no drag starts.
            if (((ListBox)sender).Items.Count == 0) {
                return;
            }

            // The sender list is the drag payload, which the enter and drop handlers read back as
            // a ListBox.
            this.DoDragDrop(sender, DragDropEffects.All);
        }

        protected void HandleListBoxDragEnter(object sender, DragEventArgs e) {
            var source = e.Data.GetData<ListBox>();
            var destination = sender as ListBox;

            if (destination == null || source == null) {
                return;
            }

            // Only a destination whose Tag contains the source's name gets the Copy effect.
            if (destination.Tag.Contains(source.Name)) {
                e.Effect = DragDropEffects.Copy;
            }
        }

        protected virtual void HandleListBoxDragDrop(object sender, DragEventArgs e) {
            var source = e.Data.GetData<ListBox>();
            var destination = sender as ListBox;

            // Dropping a list onto itself is ignored.
            if (destination == null || destination == source) {
                return;
            }

            if (!destination.Tag.Contains(source.Name)) {
                return;
            }

            if (source.SelectedItem == null) {
                return;
            }

            // The item's text is passed on, not the item object.
            var selectedItem = source.SelectedItem.ToString();

            var args = new ListBoxEventArgs {
                Source = source,
                Destination = destination,
                SelectedItem = selectedItem
            };

            this.HandleOnListBoxDragDrop(this, args);
        }

        /// <summary>
        /// Empty hook that derived forms override to act on the ListBoxEventArgs built by the drop
        /// handler.
        /// </summary>
        protected virtual void HandleOnListBoxDragDrop(object sender, System.EventArgs e) { }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "DragDropForm";
        }
    }
}
