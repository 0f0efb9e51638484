/*
 * Acts as the Windows Forms shell of the template utility. On load it finds the installed Word
 * version, first from the App Paths registry key and then through COM automation, and closes
 * itself unless Word's major version lies within the configured minimum and maximum. Every
 * designer button is wired to OnButtonClick, which raises ButtonClick with the pressed Button and
 * the current content-control tag, so the subscriber decides what to do. Unity injects AppSettings
 * and EventAggregator after the constructor has run InitializeComponent, and their setters seed
 * the tag combo and subscribe to Word events that drive a status label.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.Common.Library.Controls
{
    [UseCase("020-020-010-030-050-010")]
    public partial class CptTemplateUtilityShell : Form, IShell, IView, IVersion, IFileInformation
    {

        #region lifecycle
        private IAppSettings _appSettings;
        [Dependency]
        public IAppSettings AppSettings
        {
            get { return _appSettings;  }
            set
            {
                // Setting AppSettings immediately seeds the combo. Property injection happens
                // after the constructor, so the combo already exists when OnAppSettingsSet runs.
                _appSettings = value;
                OnAppSettingsSet();
            }
        }

        [Dependency]
        public IUnityContainer IocContainer { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }

        private Microsoft.Practices.Prism.PubSubEvents.IEventAggregator _eventAggregator;
        [Dependency]
        public Microsoft.Practices.Prism.PubSubEvents.IEventAggregator EventAggregator
        {
            get { return _eventAggregator; }
            set { _eventAggregator = value; OnEventAggregatorSet(); }
        }

        private void OnAppSettingsSet()
        {
            // Adds the configured default tag so there is something to pick before
            // ProcessorCompleteEvent fills the list. Each assignment of AppSettings appends the
            // tag once more.
            cboContentControls.Items.Add(AppSettings.GetSetting("DefaultTag"));
        }

        private void OnEventAggregatorSet()
        {
            EventAggregator.GetEvent<Office.Interop.Library.Events.WordEvent>().Subscribe(e =>
            {
                // The label is hidden first, so any event type that no case below matches leaves
                // it hidden.
                lblOpeningWord.Visible = false;

                switch (e.EventType)
                {
                    case WordEventType.WordApplicationClosing:
                    case WordEventType.WordApplicationClosed:
                        lblOpeningWord.Text = String.Format("Opening word document [{0}]",e.Filename);
                        // Closing and Closed both set the same text, but only Closed shows it.
                        // Closing hides the label and Closed shows "Opening word document [name]".
                        lblOpeningWord.Visible = e.EventType == WordEventType.WordApplicationClosed;
                        break;
                    case WordEventType.WordApplicationStarting:
                    case WordEventType.WordApplicationStarted:
                        lblOpeningWord.Text = "Creating Word Application Component (patience is required)";
                        // This case works the other way round: Starting shows the patience message
                        // and Started hides it again.
                        lblOpeningWord.Visible = e.EventType == WordEventType.WordApplicationStarting;
                        break;
                    
                    case WordEventType.WordFinished:
                        lblOpeningWord.Text = e.Message;
                        lblOpeningWord.Visible = true;
                        break;
                }

                // Processes pending window messages so the label change paints right away instead
                // of after the current work returns.
                System.Windows.Forms.Application.DoEvents();
            });
        }

        public CptTemplateUtilityShell()
        {
            InitializeComponent();
        }
        #endregion



        #region version methods
        private void Form1_Load(object sender, EventArgs e)
        {
            // Reads AppSettings, so the container must inject it before the form's Load event
            // fires.
            if (!IsAddInSupportToOffice())
            {
                System.Windows.MessageBox.Show("Microsoft Office 2013 or later is required to install the WELVANIX Template Managment Utility.", "WELVANIX Template Managment Utility", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                this.Close();
            }
        }

        private bool IsValidVersion(string PsDetectedVersion, string PsExpectedMinVersion, string PsExpectedMaxVersion)
        {
            bool blnIsValidVersion = false;

            try
            {
                // If any of the three strings is null or empty, the method returns false without
                // showing a message.
                if (!string.IsNullOrEmpty(PsDetectedVersion) && !string.IsNullOrEmpty(PsExpectedMinVersion) && !string.IsNullOrEmpty(PsExpectedMaxVersion))
                {
                    // Keeps only the text before the first space, so "16.0.4266.1001 extra"
                    // becomes "16.0.4266.1001".
                    Version lobjDetectedVersion = new Version(PsDetectedVersion.Split(new[] { ' ' })[0]);
                    Version lobjExpectedMinVersion = new Version(PsExpectedMinVersion);
                    Version lobjExpectedMaxVersion = new Version(PsExpectedMaxVersion);

                    // Only the major parts are compared. With min "15.0" and max "16.0", a
                    // detected "16.0.4266" gives 15 <= 16 <= 16, which is valid. A setting such as
                    // "15" has no minor part, so Version throws; the catch then shows the message
                    // and the method returns false.
                    if (lobjDetectedVersion.Major >= lobjExpectedMinVersion.Major &&
                        lobjDetectedVersion.Major <= lobjExpectedMaxVersion.Major)
                    {
                        blnIsValidVersion = true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "WELVANIX Library Authoring Utility", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            return blnIsValidVersion;
        }

        private bool IsAddInSupportToOffice()
        {
            bool blnSupported = false;
            string lstrOfficeVersion = string.Empty;
            string lstrErrorMessage = string.Empty;
            var lstrMinExpectedVersion = AppSettings.GetSetting("MIN_EXPECTED_VERSION");
            var lstrMaxExpectedVersion = AppSettings.GetSetting("MAX_EXPECTED_VERSION");

            try
            {
                // The registry lookup comes first. COM automation, which starts Word, is used only
                // when that lookup yields an empty string or throws.
                lstrOfficeVersion = this.RegistryCheck(out lstrErrorMessage);
                if (string.IsNullOrEmpty(lstrOfficeVersion))
                    lstrOfficeVersion = this.DetermineOfficeVersion(out lstrErrorMessage);
            }
            catch
            {
                lstrOfficeVersion = this.DetermineOfficeVersion(out lstrErrorMessage);
            }
            finally
            {
                // The finally block runs the range check whether or not a lookup failed. An empty
                // version string makes the check return false.
                blnSupported = this.IsValidVersion(lstrOfficeVersion, lstrMinExpectedVersion, lstrMaxExpectedVersion);
            }

            return blnSupported;
        }

        private string RegistryCheck(out string PsErrorMessage)
        {
            string lstrOfficeVersion = string.Empty;
            PsErrorMessage = string.Empty;

            try
            {
                Microsoft.Win32.RegistryKey lobjReg = Microsoft.Win32.Registry.CurrentUser;
                //Is Word registered in Current User Registry
                string lstrPathToOffice = string.Empty;

                // The default value of the App Paths key for winword.exe holds the full path to
                // the executable. The current user hive is checked before the local machine hive.
                lobjReg = lobjReg.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe", false);

                if (lobjReg != null)
                {
                    lstrPathToOffice = lobjReg.GetValue(string.Empty, "").ToString();
                }
                else
                {
                    //Is Word registered in Local Machine Registry
                    lobjReg = Microsoft.Win32.Registry.LocalMachine;

                    if (string.IsNullOrEmpty(lstrPathToOffice))
                    {
                        lobjReg = lobjReg.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe", false);
                        if (lobjReg != null)
                            lstrPathToOffice = lobjReg.GetValue(string.Empty, "").ToString();
                    }
                }

                // If neither hive has the key, the path stays empty, File.Exists returns false,
                // and the method returns an empty string.
                lstrOfficeVersion = this.GetOfficeVersion(lstrPathToOffice);
            }
            catch (Exception ex)
            {
                PsErrorMessage += ex.Message;
            }

            return lstrOfficeVersion;
        }

        private string DetermineOfficeVersion(out string PsErrorMessage)
        {
            string lstrOfficeVersion = string.Empty;
            PsErrorMessage = string.Empty;

            try
            {
                // Creating Word.Application through its ProgID needs Word to be registered for
                // COM. Any failure is added to the error message and the method returns an empty
                // string.
                object lobjWord = Activator.CreateInstance(Type.GetTypeFromProgID("Word.Application"));
                // Reads Word's Version property through late binding, so no Word interop assembly
                // is referenced.
                lstrOfficeVersion = lobjWord.GetType().InvokeMember("Version", BindingFlags.InvokeMethod | BindingFlags.
                                    GetField | BindingFlags.GetProperty, null, lobjWord, null).ToString();
                lobjWord = null;
            }
            catch (Exception ex)
            {
                PsErrorMessage += ex.Message;
            }

            return lstrOfficeVersion;
        }

        private string GetOfficeVersion(string PsPath)
        {
            string lstrVersion = string.Empty;

            if (File.Exists(PsPath))
            {
                // Uses the executable's file version resource, for example "16.0.x.y", as the
                // Office version.
                lstrVersion = FileVersionInfo.GetVersionInfo(PsPath).FileVersion;
            }
            
            return lstrVersion;
        }
        #endregion version methods

        public void ProcessorCompleteEvent(object sender, EventArgs e)
        {
            // The tag list comes from the container under the name "TechEnabledCptXml" and
            // replaces every current item, the default tag included.
            var lstTags = IocContainer.Resolve<List<string>>("TechEnabledCptXml");

            cboContentControls.Items.Clear();
            foreach (string lstrItem in lstTags)
            {
                // Skips duplicates, so tags ["a","b","a"] produce two items.
                if (!cboContentControls.Items.Contains(lstrItem))
                    cboContentControls.Items.Add(lstrItem);
            }

            // With an empty list nothing is selected and the emulate button is disabled. Otherwise
            // the first tag is selected.
            var lblnEnabled = cboContentControls.Items.Count > 0;
            if (lblnEnabled)
                cboContentControls.SelectedIndex = 0;

            btnContentControl.Enabled = lblnEnabled;
        }


        #region custom events
        public event EventHandler<EventArgs> ButtonClick;

        protected virtual void OnButtonClick(object sender, EventArgs e)
        {

            // Copies the delegate first so that an unsubscribe between the null check and the call
            // cannot cause a null invocation.
            var eventHandler = ButtonClick;
            ButtonEventArgs args = new ButtonEventArgs()
            {
                Button = sender as System.Windows.Forms.Button,
                Tag = cboContentControls.SelectedItem ?? cboContentControls.Text
            };
            eventHandler?.Invoke(sender, args);
        }

        public event EventHandler<EventArgs> TextBoxDoubleClickEvent;

        /// <summary>
        /// Handles double-clicks on both txtContentArea and txtTechEnabledCpt and passes the
        /// original sender on unchanged.
        /// </summary>
        private void TextBoxDoubleClick(object sender, EventArgs e)
        {
            var eventHandler = TextBoxDoubleClickEvent;

            eventHandler?.Invoke(sender, e);
        }
        #endregion custom events


        public event RoutedEventHandler Loaded;
        protected virtual void OnLoaded(RoutedEventArgs e)
        {
            // Raises the WPF-style Loaded event declared for the view interfaces. It is separate
            // from the form's own Load event handled by Form1_Load.
            Loaded?.Invoke(this, e);
        }
        
        #region properties

        public object DataContext { get; set; }

        public Global.Common.Library.Interfaces.IPresenter Presenter { get; set; }

        public DockPanel DpLeft { get; set; }

        public DockPanel DpRight { get; set; }

        public DockPanel DpBottom { get; set; }

        public DockPanel DpTop { get; set; }

        /// <summary>
        /// FullFilePath maps directly onto the tech-enabled template text box, so a value read or
        /// written here is what the user sees in that field.
        /// </summary>
        public string FullFilePath
        {
            get { return txtTechEnabledCpt.Text; }
            set { txtTechEnabledCpt.Text = value; }
        }

        public string Version
        {
            // Version is backed by the template version text box in the designer's template group.
            get { return txtVersion.Text; }
            set { txtVersion.Text = value; }
        }

        string IView.Name
        {
            // The explicit IView.Name forwards to the control's Name, which the designer sets to
            // "CptTemplateUtilityShell".
            get { return this.Name; }
            set { this.Name = value; }
        }

        public object FindName(string name)
        {
            // As in CptLibraryAuthoringShell: no name lookup in this Windows Forms shell.
            throw new NotSupportedException();
        }

        #endregion properties
    }
}
