using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Word;
using PriteZo.WELVANIX.ICM;
using PriteZo.WELVANIX.ICM.Ribbon;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>
    /// ICM loaded once per run the way the host loads it (Globals take one add-in): constructed, initialized,
    /// ribbon requested and loaded, started, listed in COMAddIns under its ProgId. Tests using it share
    /// the collection, so they run one at a time.
    /// </summary>
    internal static class IcmHost
    {
        public static readonly Word.ApplicationClass Application;
        public static readonly ThisAddIn AddIn;
        public static readonly CPTSCMRibbon Ribbon;
        public static readonly RibbonUI RibbonUI = new RibbonUI();

        static IcmHost()
        {
            // the key Word keeps its theme under, which the forms' painting reads (Word writes it on its first start)
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\16.0\Common").Dispose();
            // VSTO gives an add-in its own .dll.config: refs/P012.props merges it into this run's configuration at build time
            // a test that started the add-in before (Globals take one) hands over its application
            AddIn = Globals.ThisAddIn;
            Application = (Word.ApplicationClass)AddIn?.Application ?? new Word.ApplicationClass { Visible = true };
            bool LbStarted = AddIn != null;
            if (!LbStarted)
            {
                AddIn = new ThisAddIn(new ApplicationFactory(), new Services());
                AddIn.HostInitialize();
            }
            Ribbon = (CPTSCMRibbon)AddIn.HostRibbon();
            Ribbon.GetCustomUI("Microsoft.Word.Document");
            Ribbon.Ribbon_Load(RibbonUI);
            if (!LbStarted)
            {
                AddIn.HostStartup();
            }
            Application.AddComAddIn("PriteZo.WELVANIX.ICM", AddIn.HostAutomationObject());
        }

        /// <summary>A new document (the active one) holding PsText.</summary>
        public static Word.Document NewDocument(string PsText = "")
        {
            var LobjDocument = Application.Documents.Add();
            LobjDocument.Content.Text = PsText;
            return LobjDocument;
        }

        private class Services : IServiceProvider
        {
            public object GetService(Type PobjType) => PobjType.IsInstanceOfType(Application) ? Application : null;
        }

        private static IEnumerable<Control> All(Control PobjControl)
            => PobjControl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Runs PobjAction while answering the modal dialogs it opens, in order: a message box gets the
        /// next DialogResult of PobjAnswers (else its first button), a file dialog the next string (typed as the file name and
        /// confirmed). Returns the texts of the message boxes shown.
        /// </summary>
        public static List<string> Answering(System.Action PobjAction, params object[] PobjAnswers)
        {
            var LobjAnswers = new Queue<object>(PobjAnswers);
            var LobjShown = new List<string>();
            var LobjTimer = new Timer { Interval = 50 };
            LobjTimer.Tick += (s, e) =>
            {
                foreach (Form LobjForm in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible && f.Modal).ToList())
                {
                    if (LobjForm.GetType().Name == "MessageBoxForm")
                    {
                        LobjShown.Add((string)LobjForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LobjForm));
                        if (LobjAnswers.Count > 0 && LobjAnswers.Peek() is DialogResult)
                            LobjForm.DialogResult = (DialogResult)LobjAnswers.Dequeue();
                        else
                            All(LobjForm).OfType<Button>().First().PerformClick();
                    }
                    else if (LobjForm.GetType().Name == "DialogForm" && LobjAnswers.Count > 0 && LobjAnswers.Peek() is string)
                    {
                        All(LobjForm).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = (string)LobjAnswers.Dequeue();
                        All(LobjForm).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
                    else
                    {
                        // any other window (an error report, a dialog nobody answers) is named and closed
                        LobjShown.Add(LobjForm.GetType().Name + ": " + LobjForm.GetType().GetProperty("ErrorMessage")?.GetValue(LobjForm));
                        LobjForm.Close();
                    }
                }
            };
            LobjTimer.Start();
            try
            {
                PobjAction();
            }
            finally
            {
                LobjTimer.Stop();
                LobjTimer.Dispose();
            }
            return LobjShown;
        }

        /// <summary>Runs PobjOpen, which shows a form of type T and waits on it, and hands that form to PobjAct once it is shown.</summary>
        public static void WhenShown<T>(System.Action PobjOpen, Action<T> PobjAct) where T : Form
        {
            var LobjTimer = new Timer { Interval = 50 };
            LobjTimer.Tick += (s, e) =>
            {
                var LobjForm = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (LobjForm == null)
                    return;
                LobjTimer.Stop();
                PobjAct(LobjForm);
            };
            LobjTimer.Start();
            PobjOpen();
            LobjTimer.Dispose();
        }
    }

    [CollectionDefinition("ICM")]
    public class IcmCollection
    {
    }
}
