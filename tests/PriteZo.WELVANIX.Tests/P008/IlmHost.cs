using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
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
            LobjDoc.SaveAs2(LsPath);
            using (var LobjPackage = WordprocessingDocument.Open(LsPath, true))
            using (var LobjWriter = new StreamWriter(LobjPackage.AddCustomFilePropertiesPart().GetStream(FileMode.Create)))
            {
                LobjWriter.Write("<Properties xmlns='http://schemas.openxmlformats.org/officeDocument/2006/custom-properties' xmlns:vt='http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes'>" +
                                 "<property fmtid='{D5CDD505-2E9C-101B-9397-08002B2CF9AE}' pid='2' name='DocumentType'><vt:lpwstr>CPT</vt:lpwstr></property></Properties>");
            }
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
