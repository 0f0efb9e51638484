/*
 * Drives the ICM add-in's content-control handling in Word documents. Opening a saved document
 * hooks the controls whose titles name a variable in its variables part. Their Exiting event
 * copies content to the other controls with that title, and their Deleting event updates the
 * control-references part unless the add-in's delete flag is set. Further tests cover picture
 * copying and event binding with an import document set, finding revisions inside a control, and
 * writes into a control inside a locked parent. The tests share Globals.ThisAddIn and the host
 * application, hence the ICM collection.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PriteZo.WELVANIX.ICM;
using Xunit;
using Word = Microsoft.Office.Interop.Word;
using Tools = Microsoft.Office.Tools.Word;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>A document with variables, opened: ICM hooks its variable controls, whose exiting and deleting it then handles.</summary>
    [Collection("ICM")]
    public class ContentControlHandlerTests
    {
        /// <summary>
        /// Builds "first | second | other" with rich-text controls over 0–5, 8–14 and 17–22, that
        /// is first, second and other. The first two are titled CPT:Name and the third Plain, and
        /// only CPT:Name is added to the variables part. The document is saved and reopened through
        /// the host application because opening is what makes ICM hook the controls.
        /// </summary>
        private static Word.Document Opened()
        {
            var document = VariableTests.StudyDocument("first | second | other");
            foreach (var (start, end, title) in new[] { (0, 5, "CPT:Name"), (8, 14, "CPT:Name"), (17, 22, "Plain") })
            {
                document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(start, end)).Title = title;
            }
            Utility.AddUpdateVariable(Utility.GetCustomXMLPart(document, VariableTests.Ns), new ICM.Model.Variable { VariableName = "CPT:Name", Type = "Variable_DataType_RichText" }, Action.Add, document);
            var file = Path.Combine(Path.GetTempPath(), "icm-open-" + System.Guid.NewGuid() + ".docx");
            document.SaveAs2(file);
            return IcmHost.Application.Documents.Open(file);
        }

        /// <summary>
        /// Finds the VSTO wrapper for the interop control at the 1-based index by matching IDs.
        /// Single fails unless exactly one wrapper matches.
        /// </summary>
        private static Tools.ContentControl Hooked(Word.Document PobjDocument, int PiIndex)
            => Globals.Factory.GetVstoObject(PobjDocument).Controls.Cast<Tools.ContentControl>().Single(c => c.ID == PobjDocument.ContentControls[PiIndex].ID);

        [Fact]
        public void Open_HooksTheVariableControls_AndLeavingOneCopiesItsContentToItsOtherInstances()
        {
            var document = Opened();

            Assert.Equal(2, Globals.Factory.GetVstoObject(document).Controls.Count);
            Assert.Equal(new[] { "CPT:Name" }, Globals.ThisAddIn.MobjVariables.Variable.Select(v => v.VariableName));

            var first = Hooked(document, 1);
            // Edits the first CPT:Name control, then raises Exiting: its text reaches the second
            // CPT:Name control, while the Plain one keeps "other".
            first.Range.Text = "changed";
            first.RaiseExiting();

            Assert.Equal("changed", document.ContentControls[2].Range.Text);
            Assert.Equal("other", document.ContentControls[3].Range.Text);
        }

        [Fact]
        public void DeletingAControl_MarksItsReferenceDeleted_UnlessTheAddInDeletesIt()
        {
            var document = Opened();
            string id1 = document.ContentControls[1].ID, id2 = document.ContentControls[2].ID;
            // A references part listing both controls, neither marked deleted, which the deletions
            // below act on.
            document.CustomXMLParts.Add($"<ContentControlReferences xmlns='urn:cpt:ContentControlReferences'><ContentControlReference ID='{id1}' VariableName='CPT:Name' Deleted='false'/><ContentControlReference ID='{id2}' VariableName='CPT:Name' Deleted='false'/></ContentControlReferences>");
            var variablesXml = Utility.GetCustomXMLPart(document, VariableTests.Ns).XML;

            Hooked(document, 1).RaiseDeleting();
            // The flag is set only around the second deletion. The finally block clears it, so
            // later tests on the shared add-in start with it false.
            Globals.ThisAddIn.MbDeleteContentControlClicked = true;
            try
            {
                Hooked(document, 2).RaiseDeleting();
            }
            finally
            {
                Globals.ThisAddIn.MbDeleteContentControlClicked = false;
            }

            // After both deletions, only the second control's ID is read back from the references
            // part, and the variables part matches its earlier snapshot.
            Assert.Equal(new[] { id2 }, Utility.GetCCReferences(document, "urn:cpt:ContentControlReferences").ContentControlReference.Select(r => r.ID));
            Assert.Equal(variablesXml, Utility.GetCustomXMLPart(document, VariableTests.Ns).XML);
        }

        [Fact]
        public void ImageSyncAndBinding_WithTheImportDocumentSet_KeepIt_AndImageSyncKeepsTheTargetsWrapper_AndClosesTheUndoRecordItOpened()
        {
            var document = IcmHost.NewDocument("a b");
            var source = document.ContentControls.Add(Word.WdContentControlType.wdContentControlPicture, document.Range(1, 1));
            var target = document.ContentControls.Add(Word.WdContentControlType.wdContentControlPicture, document.Range(3, 3));
            source.SetPlaceholderText(Text: "Picture");
            target.SetPlaceholderText(Text: "Picture");
            // Sets the import document to the document's VSTO wrapper. The assertions check that
            // the same wrapper object survives and still holds the target.
            var import = Globals.ThisAddIn.MobjToolsImportWordDocument = Globals.Factory.GetVstoObject(document);
            try
            {
                Utility.SetContentToImageContentControls(document, new List<Word.ContentControl> { source, target }, source);

                Assert.Same(import, Globals.Factory.GetVstoObject(document));
                Assert.True(import.Controls.Contains(target));
                // The undo record the copy opened must be closed by the time the copy returns.
                Assert.False(IcmHost.Application.UndoRecord.IsRecordingCustomRecord);

                Utility.SetImageToControl(document, target, source);
                Utility.BindEventHandlersByType(document, target, EventHandlerAction.Bind);

                Assert.Same(import, Globals.Factory.GetVstoObject(document));
            }
            finally
            {
                Globals.ThisAddIn.MobjToolsImportWordDocument = null;
                // Both are cleared even when an assertion fails, so an open custom record or an
                // import document does not leak into later tests.
                IcmHost.Application.UndoRecord.EndCustomRecord();
            }
        }

        [Fact]
        public void IsRevisionsMadeInControl_OfARichTextControl_FindsARevisionInsideIt()
        {
            var document = IcmHost.NewDocument("one two three");
            // The control covers 4–7, the word two in "one two three".
            var control = document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(4, 7));

            document.Revisions.Add(new Word.Revision { Range = document.Range(0, 2) });
            // A revision over 0–2 lies outside the control; the one over 5–6 below lies inside it.
            Assert.False(Utility.IsRevisionsMadeInControl(control, document.Revisions));

            document.Revisions.Add(new Word.Revision { Range = document.Range(5, 6) });
            Assert.True(Utility.IsRevisionsMadeInControl(control, document.Revisions));
        }

        [Fact]
        public void WritingIntoALockedParent_Fails_AndLeavesTrackingAndTheTargetsLockAsTheyWere()
        {
            var document = IcmHost.NewDocument("new [old]");
            var source = document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(0, 3));
            // In "new [old]" the locked parent covers [old] (4–9) and the locked target covers old
            // (5–8) inside it; the source covers new (0–3).
            document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(4, 9)).LockContents = true;
            var target = document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(5, 8));
            target.LockContents = true;
            document.TrackRevisions = true;

            Utility.SetContentToControl(target, source);

            // The write fails: the target's text, revision tracking and the target's lock all stay
            // as they were, and the list form below must give the same outcome.
            Assert.Equal("old", target.Range.Text);
            Assert.True(document.TrackRevisions);
            Assert.True(target.LockContents);

            Utility.SetContentToContentControls(new List<Word.ContentControl> { source, target }, source, false);

            Assert.Equal("old", target.Range.Text);
            Assert.True(document.TrackRevisions);
            Assert.True(target.LockContents);
        }
    }
}
