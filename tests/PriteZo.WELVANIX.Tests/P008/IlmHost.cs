using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using WordHost;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P008
{
    /// <summary>
    /// Runs a job of the ILM add-in as examples/WordHost does: in an application domain configured with the add-in's
    /// .dll.config, with a fresh user profile (the library folders), and with ICM's automation object listed in
    /// COMAddIns (ICM answers that a document is a CPT and which type it is).
    /// </summary>
    internal static class IlmHost
    {
        public static string[] Run(CrossAppDomainDelegate PobjJob)
        {
            var LsProfile = Path.Combine(Path.GetTempPath(), "P008" + Path.GetRandomFileName());
            Directory.CreateDirectory(LsProfile);
            var LobjDomain = Program.CreateAddInDomain("ILM");
            try
            {
                LobjDomain.SetData("profile", LsProfile);
                LobjDomain.DoCallBack(PobjJob);
                return (string[])LobjDomain.GetData("result");
            }
            finally
            {
                // The domain stays loaded: Mono's WinForms does not survive unloading it.
                Directory.Delete(LsProfile, true);
            }
        }

        public static string Profile => (string)AppDomain.CurrentDomain.GetData("profile");

        public static void Result(params object[] PobjValues) => AppDomain.CurrentDomain.SetData("result", PobjValues.Select(v => $"{v}").ToArray());

        /// <summary>Word with ICM listed and the ILM add-in loaded.</summary>
        public static Host Start()
        {
            Environment.SetEnvironmentVariable("USERPROFILE", Profile);
            var LobjHost = new Host();
            LobjHost.Application.AddComAddIn("PriteZo.WELVANIX.ICM", new IcmAutomation());
            LobjHost.Load(new[] { "ILM" });
            return LobjHost;
        }

        /// <summary>Word with the add-in, PsDocument open and the library pane shown (Panel View).</summary>
        public static Host ShowPane(string PsDocument, out Word.Document PobjDoc)
        {
            var LobjHost = Start();
            PobjDoc = LobjHost.Open(PsDocument);
            LobjHost.Control("btnCptPanel").Click();
            return LobjHost;
        }

        /// <summary>A CPT document filtered to the participant-type library, the pane shown, its first control entered.</summary>
        public static Host EnterFilteredControl(out Word.Document PobjDoc)
        {
            var LobjHost = Start();
            PobjDoc = LobjHost.Open(CptDocument());
            PobjDoc.Variables.Add("LibraryFilter", "CPTLIB-V001-PT-N01.docx|||");
            LobjHost.Control("btnCptPanel").Click();
            LobjHost.Enter(PobjDoc.ContentControls[1]);
            return LobjHost;
        }

        /// <summary>
        /// Runs PobjAction, then Windows' message loop (background work reports back through it) until PobjDone holds
        /// for the texts of the message boxes shown so far, or 30 s pass; each message box is answered Yes.
        /// </summary>
        public static List<string> Pump(Action PobjAction, Func<List<string>, bool> PobjDone)
        {
            var LobjShown = new List<string>();
            var LobjTimer = new Timer { Interval = 50 };
            LobjTimer.Tick += (s, e) =>
            {
                foreach (var LobjBox in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None).ToList())
                {
                    LobjShown.Add((string)LobjBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LobjBox));
                    LobjBox.DialogResult = DialogResult.Yes;
                }
            };
            LobjTimer.Start();
            PobjAction();
            for (var LobjEnd = DateTime.Now.AddSeconds(30); !PobjDone(LobjShown) && DateTime.Now < LobjEnd; System.Threading.Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            LobjTimer.Stop();
            return LobjShown;
        }

        /// <summary>A CPT document: Objectives and Endpoints content controls (then what PobjContent adds), document type CPT.</summary>
        public static string CptDocument(Action<Word.Document> PobjContent = null)
        {
            var LsPath = Path.Combine(Profile, "Protocol.docx");
            var LobjDoc = new Word.ApplicationClass().Documents.Add();
            LobjDoc.Content.Text = "Protocol\rObjectives here\rEndpoints here\r";
            foreach (var LsTag in new[] { "Objectives", "Endpoints" })
            {
                var LiStart = LobjDoc.Content.Text.IndexOf(LsTag);
                var LobjControl = LobjDoc.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, LobjDoc.Range(LiStart, LiStart + LsTag.Length + 5));
                LobjControl.Tag = LobjControl.Title = LsTag;
            }
            PobjContent?.Invoke(LobjDoc);
            ((DocumentProperties)LobjDoc.CustomDocumentProperties).Add("DocumentType", false, MsoDocProperties.msoPropertyTypeString, "CPT");
            LobjDoc.SaveAs2(LsPath);
            return LsPath;
        }
    }

    /// <summary>ICM's automation object as ILM reads it (ICM itself is another part).</summary>
    public class IcmAutomation : ICPTRemoteAddin
    {
        public static int ValidityAsked;
        public string Name => "ICM";
        public string Version => "6.0.0";
        public string LogFolderPath => "";
        public string DocPropertyName { get; set; } = "DocumentType";
        public bool IsCPTDocument => true;
        public bool IsCSRDocumentConversion { get; set; }
        public string GetAdvancedSettings() => "";
        public void UpdateAdvancedSettings(string PsReferences) { }
        public string DocumentTypeValue(Word.Document PobjDocument, string PsName)
            => PobjDocument.CustomDocumentProperties.Cast<DocumentProperty>().First(p => p.Name == PsName).Value.ToString();
        public object GetDataForExport(string PsUrl, string PsVariable, bool PbFormatting, int PiParent = -1) => null;
        public string WriteDataForImport(string PsUri, object PobjContent, string PsVariable, string PsAction, int PiParent = -1) => null;
        public object GetLibraryItems(string PsUrl) => null;
        public bool IsValidCPTDocument(object PobjDocument) => ++ValidityAsked > 0;
    }
}
