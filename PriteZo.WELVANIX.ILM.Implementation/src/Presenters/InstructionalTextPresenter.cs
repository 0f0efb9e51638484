/*
 * Shows the instructional text for a content control, optionally preceded by company-specific text
 * and a 40-dash rule, and lets the user edit and save that company part. Initialize ties the view
 * to a view model taken from the container, registers the Edit, Save and Undo actions, and
 * subscribes to InstructionalTextEvent so that each event fills the text box. ButtonClick changes
 * toolbar visibility and then runs the action whose name equals the clicked button's tag. Edit
 * splits the shown text into its company and base parts, Save joins them again and stores the
 * company part, and Undo restores the text captured at Edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.Data.Interfaces;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.ILM.Implementation.Extensions;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.ILM.Implementation.Presenters
{
    public class InstructionalTextPresenter : ClassBase, IInstructionalTextPresenter
    {
        private InstructionalTextControl _view;        
        private InstructionalTextViewModel _viewModel;
        private List<Tuple<string, Action>> _buttonFactory = new List<Tuple<string, Action>>();
        /// <summary>
        /// Tests whether the tag's text is a substring of ".Edit.Save.Undo", so "Edit" passes but
        /// so would a fragment such as "Sav".
        /// </summary>
        private Func<object, bool> validButton = btnTag => btnTag != null && (".Edit.Save.Undo").Contains($"{btnTag}");
        /// <summary>
        /// Static, so every presenter instance shares the tag of the most recent event, and Save
        /// writes to that tag.
        /// </summary>
        private static string _currentControlTag = $"NotDefined";
        /// <summary>
        /// For ("A", "B") this gives "A", a no-break space, a newline, 40 dashes, a newline, a
        /// no-break space, then "B". With null or empty company text it returns the base text
        /// alone. EditHandler splits on this same separator.
        /// </summary>
        private Func<string, string, string> buildIt = (companyIt, it) => !string.IsNullOrEmpty(companyIt) 
                                    ? $"{companyIt}{'\u00A0'}\r\n{"-".Repeat(40)}\r\n\u00A0{it}"
                                    : it;


        public IView View
        {
            get { return _view; }
            set { _view = (InstructionalTextControl)value; }
        }

        public IViewModel ViewModel
        {
            get { return _viewModel; }
            set { _viewModel = (InstructionalTextViewModel)value; }
        }

        [Dependency]
        public IDataEventBll DataBll { get; set; }

        public IPresenterProcessor PresenterProcessor
        {
            // Neither reading nor setting is supported, and both throw.
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        [Dependency]
        public ICompanyDataFacade CompanyFacade { get; set; }

        public void Initialize(object sender, EventArgs e)
        {
            View = sender as IView;
            ViewModel = Container.Resolve<InstructionalTextViewModel>();

            // View has to be assigned first, because this line sets the data context through it.
            View.DataContext = (ViewModelBase)ViewModel;

            _buttonFactory.Add(new Tuple<string, Action>("Edit", EditHandler));
            _buttonFactory.Add(new Tuple<string, Action>("Save", SaveHandler));
            _buttonFactory.Add(new Tuple<string, Action>("Undo", UndoHandler));

            EventAggregator.GetEvent<InstructionalTextEvent>().Subscribe(args =>
            {
                Logger.Log($"{Name}.Initialize HANDLER<InstructionalTextEvent> for args [{args}]");

                // company specific
                _currentControlTag = args.ContentControlTag;
                // The shared tag is set before the read, so this read and any later Save use the
                // same control.
                var companyText = CompanyFacade.ReadCompanyText(this, new DataEventArgs(this, _currentControlTag));

                var sIt = args.Text;
                _view.txtInstructional.Text = buildIt(companyText, sIt);
            });

            DataBll.Initialize(this, EventArgs.Empty);
        }

        public void ButtonClick(Object sender, EventArgs e)
        {
            var button = sender as ToolStripButton;

            if (validButton(button.Tag))
            {
                // make only Matching button visible
                foreach (ToolStripButton b in _view.ts_Main.Items)
                {
                    // Only buttons with a valid tag are changed, and each one's visibility depends
                    // on its Text, not its Tag.
                    if (validButton(b?.Tag))
                        b.Visible = (b.Text ?? "").Contains($"{button.Tag}");
                }
                // The action is found by an exact match between the tag text and a registered
                // name.
                _buttonFactory.Find(f => f.Item1 == $"{button.Tag}").Item2();
            }
        }


        public void SetInstructionalText(string instructionalText)
        {
        }

        private void EditHandler()
        {
            // save undo
            _viewModel.UndoInstructionalText = GetInstructionalText();
            // The text is split at most once on the separator without its leading company text. If
            // no separator is present there is one part, so the company part is "" and the base
            // part is the whole text.
            var originals = _viewModel.UndoInstructionalText.Split(new[] { $"\u00A0\r\n{"-".Repeat(40)}\r\n\u00A0" }, 2, StringSplitOptions.None);
            _viewModel.OriginalCompanyInstructionalText = originals.Length > 1 ? originals[0] : "";
            _viewModel.OriginalInstructionalText = originals.Length > 1 ? originals[1] : _viewModel.UndoInstructionalText;
            // Editing starts from the company part alone.
            _viewModel.InstructionalText = originals.Length > 1 ? originals[0] : "";

            _view.txtInstructional.ReadOnly = false;
        }
        private void SaveHandler()
        {
            var companyText = GetInstructionalText();
            // The text box now counts as the company part and is joined to the base part kept at
            // Edit. If the box is empty, only the base text remains.
            _viewModel.InstructionalText = buildIt(companyText, _viewModel.OriginalInstructionalText);

            _view.txtInstructional.ReadOnly = true;

            // save specific company text
            var args = new DataEventArgs(this, companyText, _currentControlTag);
            var companyFacade = Container.Resolve<ICompanyDataFacade>();
            // The handler is attached only while the save call runs, so only events raised during
            // that call show the message.
            companyFacade.DataEvent += Facade_DataEvent;
            companyFacade.SaveCompanyText(this, args);
            companyFacade.DataEvent -= Facade_DataEvent;
        }

        private void Facade_DataEvent(object sender, DataEventArgs e)
        {
            // Other event types are ignored.
            if(e.EventType == DataEventType.Save)
                MessageBox.Show($"Saved instructional text for [{_currentControlTag}]", "COMPANY SPECIFIC INSTRUCTIONAL TEXT");
        }

        private void UndoHandler()
        {
            // Restores the text captured at the last Edit, which is null if Edit has never run.
            _viewModel.InstructionalText = _viewModel.UndoInstructionalText;
            _view.txtInstructional.ReadOnly = true;
        }

        private string GetInstructionalText()
        {
            return _view.txtInstructional.Text;
        }
        // we need to have default ctor for unity
        public InstructionalTextPresenter() {}

        #region NotUsed

        public void Initialize() { }
        public void OnLoaded(object sender, EventArgs e) { }

        #endregion
    }
}
