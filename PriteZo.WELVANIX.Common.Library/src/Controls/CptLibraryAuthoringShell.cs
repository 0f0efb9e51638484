/*
 * Hosts the library authoring window and turns its controls into events for whatever listens to
 * ButtonClick and TextBoxDoubleClickEvent. Each wired button passes through OnButtonClick, which
 * bundles the clicked button, the chosen or typed content-control tag and the file name text into
 * one ButtonEventArgs. Injected AppSettings seeds the tag combo, and injected EventAggregator
 * shows Word progress messages in a label. On Load the installed Word version is read, first from
 * the App Paths registry entry and then by starting Word through COM. The form closes if that
 * major version falls outside the configured range, so AppSettings must be injected before Load
 * runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using Microsoft.Win32;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using DialogResult = System.Windows.Forms.DialogResult;
using Form = System.Windows.Forms.Form;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using ToolStripButton = System.Windows.Forms.ToolStripButton;

namespace PriteZo.WELVANIX.Common.Library.Controls
{
    [UseCase("020-020-010-030-050-020")]
    // ReSharper disable once UnusedMember.Global
    public partial class CptLibraryAuthoringShell : Form, IShell, IView, IFileInformation
    {
        #region local variables

        private IAppSettings _appSettings;
        private IEventAggregator _eventAggregator;

        #endregion

        #region public properties

        /// <summary>
        /// Each assignment runs OnAppSettingsSet, which reads the new value at once, so assigning
        /// twice adds the default tag to the combo twice.
        /// </summary>
        [Dependency]
        public IAppSettings AppSettings
        {
            get { return _appSettings; }
            set
            {
                _appSettings = value;
                OnAppSettingsSet();
            }
        }

        [Dependency]
        public ILogger Logger { get; set; }

        /// <summary>
        /// Each assignment subscribes a fresh handler on the aggregator just passed in.
        /// </summary>
        [Dependency]
        public IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
            set
            {
                _eventAggregator = value;
                OnEventAggregatorSet();
            }
        }

        #endregion

        #region IShell interface implementation

        /// <summary>
        /// Backed by the same text box that btnOpenDialog_Click fills and that OnButtonClick sends
        /// as Data.
        /// </summary>
        public string FullFilePath
        {
            get { return txtFilename.Text; }
            set { txtFilename.Text = value; }
        }

        public IPresenter Presenter { get; set; }

        public object DataContext { get; set; }

        public DockPanel DpLeft { get; set; }
        public DockPanel DpRight { get; set; }
        public DockPanel DpBottom { get; set; }
        public DockPanel DpTop { get; set; }

        #endregion

        #region OnAppSettingsSet

        private void OnAppSettingsSet()
        {
            // The added item becomes the Tag of ButtonEventArgs once it is selected in the combo.
            cboContentControls.Items.Add(AppSettings.GetSetting("DefaultTag"));
        }

        #endregion  OnAppSettingsSet
        #region OnEventAggregatorSet

        private void OnEventAggregatorSet()
        {
            EventAggregator.GetEvent<WordEvent>().Subscribe(e =>
            {
                // Calls arriving off the UI thread are dropped rather than marshalled, so the
                // label only changes for events published on the form's thread.
                if (lblOpeningWord.InvokeRequired) return;
                switch (e.EventType)
                {
                    case WordEventType.OpeningWord:
                    case WordEventType.OpenWord:
                        lblOpeningWord.Text = $"Opening word document [{e.Filename}]";
                        // Both members of this pair set the text, but the label is shown only for
                        // OpenWord and is hidden for OpeningWord.
                        lblOpeningWord.Visible = e.EventType == WordEventType.OpenWord;
                        break;
                    case WordEventType.CreatingWordApplication:
                    case WordEventType.CreateWordApplication:
                        lblOpeningWord.Text = "Creating Word Application Component (patience is required)";
                        // Here the label is shown for CreatingWordApplication and hidden for
                        // CreateWordApplication.
                        lblOpeningWord.Visible = e.EventType == WordEventType.CreatingWordApplication;
                        break;
                    case WordEventType.Exception:
                        // Only the text changes, so the label keeps whatever visibility the
                        // previous event left.
                        lblOpeningWord.Text = e.Message;
                        break;
                }

                // Pumps pending window messages so the new label text paints even while the UI
                // thread stays busy with Word work.
                Application.DoEvents();
            });
        }

        #endregion OnEventAggregatorSet
        #region Constructors and Initialization

        /// <summary>
        /// Completes the Form intialization
        /// </summary>
        // ReSharper disable once MemberCanBePrivate.Global
        public CptLibraryAuthoringShell()
        {
            InitializeComponent();
        }

        #endregion Constructors and Initialization


        #region event handlers for controls

        private void cptMainUserControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the part before the first space of the detected version is parsed, and only Major
        /// numbers are compared. For example "15.0.4569.1506" against min "15.0" and max "16.0"
        /// gives 15, which lies in 15..16, so true. Any empty argument gives false. A value such as
        /// "15" with no minor part makes the Version constructor throw, which shows a message box
        /// and returns false.
        /// </summary>
        private bool IsValidVersion(string PsDetectedVersion, string PsExpectedMinVersion, string PsExpectedMaxVersion)
        {
            bool lbReturn = false;
            try
            {
                if (!string.IsNullOrEmpty(PsDetectedVersion) && !string.IsNullOrEmpty(PsExpectedMinVersion) && !string.IsNullOrEmpty(PsExpectedMaxVersion))
                {
                    Version lcDetectedVersion = new Version(PsDetectedVersion.Split(' ')[0]);
                    Version lcExpectedMinVersion = new Version(PsExpectedMinVersion);
                    Version lcExpectedMaxVersion = new Version(PsExpectedMaxVersion);

                    if (lcDetectedVersion.Major >= lcExpectedMinVersion.Major && lcDetectedVersion.Major <= lcExpectedMaxVersion.Major)
                    {
                        lbReturn = true;
                    }
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message, "WELVANIX Library Authoring Utility", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            return lbReturn;
        }

        private bool IsAddInSupportToOffice()
        {
            bool lbReturn = false;
            string lsReturn = string.Empty;
            string lsErrorMessage = string.Empty;
            // The settings are read outside the try, so a missing AppSettings throws straight out
            // to the Load handler.
            string lsMinimumVersionExpected = AppSettings.GetSetting("MIN_EXPECTED_VERSION");
            string lsMaxVersionExpected = AppSettings.GetSetting("MAX_EXPECTED_VERSION");

            try
            {
                // An empty registry result or an exception both fall back to the COM probe. The
                // finally block validates whichever string came out last.
                lsReturn = RegistryCheck(out lsErrorMessage);
                if (string.IsNullOrEmpty(lsReturn))
                {
                    lsReturn = DetermineOfficeVersion(out lsErrorMessage);
                }
            }
            catch
            {
                lsReturn = DetermineOfficeVersion(out lsErrorMessage);
            }
            finally
            {
                lbReturn = IsValidVersion(lsReturn, lsMinimumVersionExpected, lsMaxVersionExpected);
            }

            return lbReturn;
        }

        /// <summary>
        /// Looks up winword.exe under the current user's App Paths key, and under the local machine
        /// key only when the user key does not exist. It returns that executable's file version, or
        /// empty with the exception text in PsErrorMessage.
        /// </summary>
        private string RegistryCheck(out string PsErrorMessage)
        {
            string lsReturn = string.Empty;
            PsErrorMessage = string.Empty;

            try
            {
                var lcRegKey = Registry.CurrentUser;
                string lsRegPath = string.Empty;
                var lcBaseRegKey = lcRegKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\winword.exe", false);
                if (lcBaseRegKey != null)
                {
                    // If the user key exists but its default value is empty, the machine key is
                    // never tried; the result is empty and the caller moves on to COM.
                    lsRegPath = lcBaseRegKey.GetValue(string.Empty, "").ToString();
                }
                else
                {
                    var lcBaseMachineRegKey = lcRegKey = Registry.LocalMachine;

                    if (string.IsNullOrEmpty(lsRegPath))
                    {
                        lcRegKey = lcBaseMachineRegKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\winword.exe", false);
                        if (lcRegKey != null)
                        {
                            lsRegPath = lcRegKey.GetValue(string.Empty, "").ToString();
                        }
                    }
                }

                lsReturn = GetOfficeVersion(lsRegPath);
            }
            catch (Exception E)
            {
                PsErrorMessage += E.Message;
            }

            return lsReturn;
        }

        /// <summary>
        /// Starts Word through the "Word.Application" ProgID and reads its Version property by late
        /// binding. If the ProgID is not registered, GetTypeFromProgID returns null and
        /// CreateInstance throws. That is caught, so the method returns empty.
        /// </summary>
        private string DetermineOfficeVersion(out string PsErrorMessage)
        {
            string lsReturn = string.Empty;
            PsErrorMessage = string.Empty;
            object lcWord = null;

            try
            {
                Type lcWordType = Type.GetTypeFromProgID("Word.Application");
                lcWord = Activator.CreateInstance(lcWordType);
                lsReturn = lcWord.GetType().InvokeMember("Version", BindingFlags.InvokeMethod | BindingFlags.GetField | BindingFlags.GetProperty, null, lcWord, null).ToString();
                lcWord = null;
            }
            catch (Exception E)
            {
                PsErrorMessage += E.Message;
            }

            return lsReturn;
        }

        /// <summary>
        /// An empty or nonexistent path gives an empty string, which IsValidVersion treats as
        /// unsupported.
        /// </summary>
        private string GetOfficeVersion(string PsPath)
        {
            string lsReturn = string.Empty;
            if (File.Exists(PsPath))
            {
                FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(PsPath);
                lsReturn = fileInfo.FileVersion;
            }

            return lsReturn;
        }

        #region event handlers into WELVANIX Master Plan

        /// <summary>
        /// Listeners tell requests apart by the sending control's Tag. Tag carries the selected
        /// combo item, or the typed combo text when nothing is selected. ToolStripButton does not
        /// derive from Button, so Button is null for the toolbar senders and only sender identifies
        /// them.
        /// </summary>
        protected virtual void OnButtonClick(object sender, EventArgs e)
        {
            var handler = ButtonClick;
            var senderButton = sender as Button;
            var selectedLibrary = txtFilename.Text;
            var eventArgs = new ButtonEventArgs
            {
                Button = senderButton,
                Tag = cboContentControls.SelectedItem ?? cboContentControls.Text,
                Data = selectedLibrary
            };

            handler?.Invoke(sender, eventArgs);
        }

        public event EventHandler<EventArgs> ButtonClick;
        public event EventHandler<EventArgs> TextBoxDoubleClickEvent;

        private void TextBoxDoubleClick(object sender, EventArgs e)
        {
            TextBoxDoubleClickEvent?.Invoke(sender, e);
        }

        private void OnHelpButtonClick(object sender, EventArgs e)
        {
            // The Tag of the help tab currently selected is copied onto the toolbar button before
            // forwarding. This overwrites the Tag set in the designer, so each click names the
            // active tab's help file.
            object myTag = tbcHelpFile.TabPages[tbcHelpFile.SelectedIndex].Tag;
	        (sender as ToolStripButton).Tag = myTag;
	        OnButtonClick(sender, e);
        }
        #endregion event handlers into WELVANIX Master Plan


        #region event handlers form

        private void CptLibraryAuthoringShell_Load(object sender, EventArgs e)
        {
            // A failed check shows a message and closes the form during its own Load.
            if (!IsAddInSupportToOffice())
            {
                MessageBox.Show("Microsoft Office 2013 or later is required to install the WELVANIX Library Authoring Utility.", "WELVANIX Library Authoring Utility", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                Close();
            }
        }

        #endregion

        #region additional wireups

        public event RoutedEventHandler Loaded;

        /// <summary>
        /// Raises the routed Loaded event with the form as sender.
        /// </summary>
        protected virtual void OnLoaded(RoutedEventArgs e)
        {
            var handler = Loaded;
            handler?.Invoke(this, e);
        }

        #endregion additional event wireups

        /// <summary>
        /// Always throws NotSupportedException, so callers of this member get no lookup.
        /// </summary>
        public object FindName(string name)
        {
            throw new NotSupportedException();
        }

        private void btnOpenDialog_Click(object sender, EventArgs e)
        {
	        OpenFileDialog dialog = new OpenFileDialog();
	        // Only .doc and .docx files are offered. A cancelled dialog leaves the file name box
	        // unchanged.
	        dialog.Filter = @"Office Files|*.doc;*.docx";

	        if (dialog.ShowDialog() == DialogResult.OK)
	        {
		        string selectedFilePath = dialog.FileName;
                txtFilename.Text = selectedFilePath;
	        }
        }

        #endregion event handlers for controls
    }
}
