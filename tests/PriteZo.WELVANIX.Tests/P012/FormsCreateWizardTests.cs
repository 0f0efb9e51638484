/*
 * Starts the add-in once, gives a new document a variables part holding two variables, then drives
 * the wizard dialog twice through its Save handler: first to add a wizard, then to edit it. After
 * each save the test reads the urn:cpt:variables part back from the document to check what was
 * stored. The form is built with a null argument and never handed the document, so the test relies
 * on the newly added document being the one the form writes to. The Save helper fills the named
 * controls and calls the private click handler by reflection, so the form's own save path runs
 * without a user.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Office.Core;
using PriteZo.WELVANIX.ICM;
using PriteZo.WELVANIX.ICM.Forms;
using PriteZo.WELVANIX.ICM.Model;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>Add Wizard / Edit Wizard (Manage Wizard's dialog) writing the wizard into the document's urn:cpt:variables part.</summary>
    public class FormsCreateWizardTests
    {
        /// <summary>
        /// Returns the same application object for any service type asked for; this is how the
        /// add-in's constructor gets its Word application.
        /// </summary>
        private sealed class Host : IServiceProvider
        {
            public object MobjApplication;
            public object GetService(Type PobjType) => MobjApplication;
        }

        /// <summary>The add-in as Word starts it, once per test process (Globals.ThisAddIn is set once).</summary>
        private static Word.Application StartedAddIn()
        {
            // Writes Theme = 1 under the key of the running Word's major version: a version of
            // "16.0" splits to "16", giving Software\Microsoft\Office\16.0\Common.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\" + new Word.Application().Version.Split('.')[0] + @".0\Common").SetValue("Theme", 1);
            // Globals.ThisAddIn is a non-public static, read by reflection so that a second call
            // reuses the add-in an earlier test started, since it can be set only once.
            var LobjGlobals = typeof(ThisAddIn).Assembly.GetType("PriteZo.WELVANIX.ICM.Globals").GetProperty("ThisAddIn", BindingFlags.NonPublic | BindingFlags.Static);
            var LobjAddIn = (ThisAddIn)LobjGlobals.GetValue(null);
            if (LobjAddIn == null)
            {
                // Initialize, ribbon UI, then startup: the ribbon UI object is assigned before
                // HostStartup runs.
                LobjAddIn = new ThisAddIn(new Microsoft.Office.Tools.Word.ApplicationFactory(), new Host { MobjApplication = new Word.Application() });
                LobjAddIn.HostInitialize();
                LobjAddIn.LobjRibbonUI = new RibbonUI();
                LobjAddIn.HostStartup();
            }
            return (Word.Application)typeof(ThisAddIn).GetField("Application", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LobjAddIn);
        }

        /// <summary>
        /// Show comes first so the form's controls exist and its load logic has run before they are
        /// filled. PiCheckedVariable is an index into the checked list and must be in its range, or
        /// SetItemChecked throws. The click handler gets a null sender.
        /// </summary>
        private static void Save(frmCreateWizard PobjForm, string PsName, string PsWizardName, int PiCheckedVariable)
        {
            PobjForm.Show();
            PobjForm.Controls.Find("txtName", true)[0].Text = PsName;
            PobjForm.Controls.Find("txtWizardName", true)[0].Text = PsWizardName;
            var LobjList = (CheckedListBox)PobjForm.Controls.Find("clbVariableList", true)[0];
            LobjList.SetItemChecked(PiCheckedVariable, true);
            typeof(frmCreateWizard).GetMethod("btnSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(PobjForm, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void AddsTheWizardWithItsVariablesThenEditsItByItsOriginalName()
        {
            Word.Application LobjApplication = StartedAddIn();
            Word.Document LobjDocument = LobjApplication.Documents.Add();
            var LobjVariables = new Variables { Name = "CPT", Version = "6" };
            LobjVariables.Variable.Add(new Variable { ID = Guid.NewGuid(), VariableName = "CPT:Objective", DisplayName = "Objective", IsActive = true, AllowMultiple = true });
            LobjVariables.Variable.Add(new Variable { ID = Guid.NewGuid(), VariableName = "CPT:Endpoint", DisplayName = "Endpoint", IsActive = true, AllowMultiple = true });
            var LobjWriter = new StringWriter();
            new XmlSerializer(typeof(Variables)).Serialize(LobjWriter, LobjVariables);
            // The XML declaration that StringWriter writes names utf-16; that attribute is cut out
            // before the string becomes the custom XML part.
            LobjDocument.CustomXMLParts.Add(LobjWriter.ToString().Replace(" encoding=\"utf-16\"", ""));

            Wizard LobjAdded;
            using (var LobjForm = new frmCreateWizard(null))
            {
                // Index 1 is checked, yet the assertions below expect the first variable's ID,
                // Objective. So the list's order is not the order of the variables in the part.
                Save(LobjForm, "Objectives", "Objective", 1);
                LobjAdded = LobjForm.MobjNewlyAddedOrUpdatedWizard;
            }
            Wizard LobjStored = Utility.GetVariables(LobjDocument, "urn:cpt:variables").Wizard.Single();
            Assert.Equal(("Objectives", "Objective", true), (LobjStored.Name, LobjStored.WizardName, LobjStored.IsActive));
            Assert.Equal(LobjVariables.Variable[0].ID, LobjStored.VariableReferences.Single().ID);
            Assert.Equal("Objectives", LobjAdded.Name);

            // Setting MobjWizardVariable to the stored wizard opens the form on it for editing;
            // the result is still a single wizard, renamed, not a second one.
            using (var LobjForm = new frmCreateWizard(null) { MobjWizardVariable = LobjStored })
            {
                Save(LobjForm, "Study Objectives", "Objective", 0);
            }
            LobjStored = Utility.GetVariables(LobjDocument, "urn:cpt:variables").Wizard.Single();
            Assert.Equal("Study Objectives", LobjStored.Name);
            // Both ID lists are sorted so the check ignores order; both IDs are expected, so the
            // variable checked earlier stays checked beside index 0.
            Assert.Equal(LobjVariables.Variable.Select(LobjVar => LobjVar.ID).OrderBy(LobjId => LobjId), LobjStored.VariableReferences.Select(LobjRef => LobjRef.ID).OrderBy(LobjId => LobjId));
        }
    }
}
