/*
 * Builds a fixed-layout filter dialog in code. Four lists and an information box are bound to a
 * LibraryFilterViewModel that the form creates, and each list writes its selected string back to
 * that model. The form does not handle user actions itself: text box changes and validation,
 * button clicks and list drops are passed on as events, and subscribers tell buttons apart by
 * their Tag. After a subscriber changes the model's collections, it calls ResetSelectedList so the
 * lists show the new items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.ILM.Implementation.Controls
{
    /// <summary>
    /// The library filter dialog. It shows the view model's lists, keeps their selections in the
    /// view model and passes text box, button (by Tag) and list drag-drop events to its presenter.
    /// </summary>
    [UseCase("020-010-010-010-020")]
    public class LibraryFilterView : DragDropForm
    {
        public event EventHandler TextBoxEvent;
        public event EventHandler ButtonClickEvent;
        public event EventHandler<ListBoxEventArgs> ListBoxDragDropEvent;

        public IUnityContainer IOCContainer { get; set; }
        /// <summary>
        /// Created once with the form and get-only, so the bindings set up in the constructor
        /// always point to this one instance.
        /// </summary>
        public LibraryFilterViewModel ViewModel { get; } = new LibraryFilterViewModel();

        public ListBox lstLibraries, lstTherapeuticArea, lstParticipant, lstCustomFilters;
        public CheckBox chkOnlyCurrentVersion, chkDoNotNag;
        public TextBox txtCustomFilter, txtInformationMessage;
        public Label lblCustomFilterError;
        public Panel RedPanel;

        public LibraryFilterView()
        {
            Text = "WELVANIX Filter Configuration";
            ClientSize = new Size(640, 480);
            // RedPanel is 4 pixels larger than txtInformationMessage on every side, so when made
            // visible it shows as a red frame; the text box stays in front because AddRange adds
            // it first.
            RedPanel = new Panel { Bounds = new Rectangle(8, 8, 624, 64), BackColor = Color.Red, Visible = false };
            txtInformationMessage = new TextBox { Bounds = new Rectangle(12, 12, 616, 56), Multiline = true, ReadOnly = true };
            txtInformationMessage.DataBindings.Add("Text", ViewModel, nameof(ViewModel.InformationMessage));
            lstLibraries = AddList("lstLibraries", "lstTherapeuticArea,lstParticipant", 12, 100, 360, ViewModel.Libraries, s => ViewModel.SelectedLibrary = s);
            lstTherapeuticArea = AddList("lstTherapeuticArea", "lstLibraries", 436, 100, 130, ViewModel.TherapeuticAreas, s => ViewModel.SelectedTherapeuticArea = s);
            lstParticipant = AddList("lstParticipant", "lstLibraries", 436, 250, 130, ViewModel.Participants, s => ViewModel.SelectedParticipant = s);
            lstCustomFilters = AddList("lstCustomFilters", "", 436, 385, 50, ViewModel.CustomFilters, s => ViewModel.SelectedCustomFilter = s);
            AddButton("TAR", ">", 390, 130); AddButton("TAL", "<", 390, 165);
            AddButton("PTR", ">", 390, 280); AddButton("PTL", "<", 390, 315);
            txtCustomFilter = new TextBox { Bounds = new Rectangle(12, 400, 280, 20) };
            // TextChanged and Validating both raise TextBoxEvent, so subscribers must check the
            // args type; Validating passes the same CancelEventArgs, which lets a subscriber
            // cancel.
            txtCustomFilter.TextChanged += (s, e) => TextBoxEvent?.Invoke(s, e);
            txtCustomFilter.Validating += (s, e) => TextBoxEvent?.Invoke(s, e);
            lblCustomFilterError = new Label { Bounds = new Rectangle(12, 425, 280, 20), ForeColor = Color.Red };
            AddButton("AddCurrentFilter", "Add", 300, 398); AddButton("DeleteSelectedFilter", "Delete", 350, 398);
            chkOnlyCurrentVersion = new CheckBox { Bounds = new Rectangle(12, 76, 300, 20), Text = "Show only current versions", Checked = true };
            chkDoNotNag = new CheckBox { Bounds = new Rectangle(320, 76, 310, 20), Text = "I acknowledge that I am using old libraries.", Visible = false };
            AddButton("AcceptFilterSettings", "OK", 480, 448); AddButton("CancelFilterSettings", "Cancel", 560, 448);
            Controls.AddRange(new Control[] { txtInformationMessage, RedPanel, txtCustomFilter, lblCustomFilterError, chkOnlyCurrentVersion, chkDoNotNag });
        }

        /// <summary>
        /// Rebinds the lists to the view model after the presenter changed them.
        /// </summary>
        public void ResetSelectedList(object sender, EventArgs e)
        {
            // Setting DataSource to the object it already holds does nothing, so each list is
            // cleared first to make it read its items again; any resulting SelectedIndexChanged
            // sends the new SelectedItem to the view model.
            foreach (var list in new[] { lstLibraries, lstTherapeuticArea, lstParticipant, lstCustomFilters })
            {
                var source = list.DataSource;
                list.DataSource = null;
                list.DataSource = source;
            }
        }

        /// <summary>
        /// Grows or shrinks the text box to the height of its text.
        /// </summary>
        public void ResizeTextBox(TextBox textBox)
        {
            // The width is fixed and the height unbounded, so WordBreak gives the height of the
            // wrapped text; 39 pixels of text gives a Height of 47, and empty text measures zero,
            // giving 8.
            var size = TextRenderer.MeasureText(textBox.Text, textBox.Font, new Size(textBox.Width, int.MaxValue), TextFormatFlags.WordBreak);
            textBox.Height = size.Height + 8;
        }

        protected override void HandleOnListBoxDragDrop(object sender, EventArgs e)
        {
            // The base form must pass a ListBoxEventArgs here, otherwise the cast throws.
            ListBoxDragDropEvent?.Invoke(sender, (ListBoxEventArgs)e);
        }

        private ListBox AddList(string name, string sources, int x, int y, int height, object dataSource, Action<string> select)
        {
            // Tag holds a comma-separated list of other list names, such as
            // "lstTherapeuticArea,lstParticipant" for lstLibraries; lstCustomFilters gets an empty
            // string.
            var list = new ListBox { Name = name, Tag = sources, Bounds = new Rectangle(x, y, 190, height), AllowDrop = true, DataSource = dataSource };
            // A selected item that is not a string is passed on as null.
            list.SelectedIndexChanged += (s, e) => select(list.SelectedItem as string);
            // Only lists with a non-empty Tag get the drag handlers, so lstCustomFilters can be
            // selected from but takes no part in drag and drop.
            if (sources != "")
            {
                list.MouseDown += HandleListBoxMouseDown;
                list.DragEnter += HandleListBoxDragEnter;
                list.DragDrop += HandleListBoxDragDrop;
            }
            Controls.Add(list);
            return list;
        }

        private void AddButton(string tag, string text, int x, int y)
        {
            // Three-character Tags (TAR, TAL, PTR, PTL) give the narrow 36-pixel arrow buttons;
            // every other Tag gives a 72-pixel button.
            var button = new Button { Tag = tag, Text = text, Bounds = new Rectangle(x, y, tag.Length == 3 ? 36 : 72, 26) };
            button.Click += (s, e) => ButtonClickEvent?.Invoke(s, e);
            Controls.Add(button);
        }
    }
}
