/*
 * Handles the export form's option checks and runs the export on a BackgroundWorker. The option
 * list refuses an export choice until matching tree nodes are checked, and toggles the XSLT
 * controls to match. InitializeBackgroundWorker creates the worker and attaches its three
 * handlers, so it must run before the worker is started. DoWork runs the export steps, changes
 * controls only through BeginInvoke, and sends text lines as key/value pairs that ProgressChanged
 * routes by key into one of two text boxes. RunWorkerCompleted shows an error or opens the save
 * location, then clears MobjExtendedDoc and MobjExportProfiles.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Office = Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using System.Xml.Linq;
using System.Diagnostics;
using Microsoft.Office.Tools;
using System.Reflection;
using System.IO;
using System.Deployment;
using System.Deployment.Application;
using PriteZo.WELVANIX.ICM.Properties;
using log4net;
using System.ComponentModel;
using PriteZo.WELVANIX.Common.Library;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.Framework.Client.Utils;
using System.Windows.Interop;
using Microsoft.Win32;
using PriteZo.WELVANIX.Common;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmExportProfiles : Form
    {
        /// <summary>
        /// ItemCheck fires before the item's state changes, so writing e.NewValue here decides the
        /// state the item ends up in.
        /// </summary>
        private void clbExportOption_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if(clbExportOption.Items[e.Index].ToString() == Resources.frmExportProfiles_ExportOptionVariable)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    txtXSLTFilePath.Enabled = true;
                    btnXSLTFile.Enabled = true;
                    cbIncludeFormatting.Enabled = true;
                    // With no variable node checked, the pending check is replaced by Unchecked,
                    // so the option stays cleared and the user is told to select a variable.
                    if (Utility.GetCheckedNodes(tvVariables.Nodes, new List<string>(), false).Count == 0)
                    {
                        e.NewValue = CheckState.Unchecked;
                        MessageBox.Show(Resources.frmExportData_AlertMessage_SelectVariable
                                        , Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (e.NewValue == CheckState.Unchecked || e.NewValue == CheckState.Indeterminate)
                {
                    txtXSLTFilePath.Enabled = false;
                    btnXSLTFile.Enabled = false;
                    cbIncludeFormatting.Enabled = false;
                    // Clearing the formatting box as well as disabling it means DoWork, which
                    // reads cbIncludeFormatting.Checked, sees false whenever the variable option
                    // is off.
                    cbIncludeFormatting.Checked = false;
                }
            }
            else if(clbExportOption.Items[e.Index].ToString() == Resources.frmExportProfiles_ExportOptionContent_XML)
            {
                if (e.NewValue == CheckState.Checked)
                {
                    if (Utility.GetCheckedNodes(tvHeadings.Nodes, new List<string>(), false).Count == 0)
                    {
                        e.NewValue = CheckState.Unchecked;
                        MessageBox.Show(Resources.frmExportData_AlertMessage_SelectHeading
                                        , Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }               
           
        }

        /// <summary>
        /// The details box is shown only while the checkbox is checked.
        /// </summary>
        private void cbShowDetails_CheckedChanged(object sender, EventArgs e)
        {
            if(cbShowDetails.Checked)
            {
                txtResultDetails.Visible = true;
            }
            else
            {
                txtResultDetails.Visible = false;
            }
        }

        private void InitializeBackgroundWorker()
        {
            MobjBackgroundWorker = new BackgroundWorker();
            
            MobjBackgroundWorker.DoWork +=
                new DoWorkEventHandler(MobjBackgroundWorker_DoWork);
            MobjBackgroundWorker.ProgressChanged +=
                new ProgressChangedEventHandler(MobjBackgroundWorker_ProgressChanged);
            MobjBackgroundWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(MobjBackgroundWorker_RunWorkerCompleted);

            // ReportProgress throws unless WorkerReportsProgress is true, and DoWork relies on it
            // for every result line.
            MobjBackgroundWorker.WorkerReportsProgress = true;
            MobjBackgroundWorker.WorkerSupportsCancellation = true;            
        }

        /// <summary>
        /// The percentage is ignored; only a string pair in UserState is shown, and its key picks
        /// the target box. Pairs with any other key, and any other payload type, are dropped.
        /// </summary>
        private void MobjBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {           
            if (e.UserState is KeyValuePair<string, string>)
            {
                KeyValuePair<string, string> objKeyValuePair = (KeyValuePair<string, string>)e.UserState;

                if (objKeyValuePair.Key == Resources.TextResult)
                {
                    txtResult.AppendText(objKeyValuePair.Value + System.Environment.NewLine);
                }
                else if (objKeyValuePair.Key == Resources.TextResultDetails)
                {
                    txtResultDetails.AppendText(objKeyValuePair.Value + System.Environment.NewLine);
                }
            }            
        }

        /// <summary>
        /// e.Error is set only when an exception escapes DoWork. Failures caught inside DoWork
        /// arrive here without an error and are shown through the result lines instead.
        /// </summary>
        private void MobjBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Resources.ICM_AddIn_DialogCaption
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // With at least one recorded file name, Windows opens Explorer with the first file
                // selected; for example, C:\Out and a.xml give /select,"C:\Out\a.xml". On Unix,
                // xdg-open opens the quoted folder itself.
                if(MsFileNames.Count > 0)
                {
                    Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", Environment.OSVersion.Platform == PlatformID.Unix ? "\"" + this.txtLocationToSave.Text + "\"" : string.Format("/select,\"{0}\\{1}\"", this.txtLocationToSave.Text, MsFileNames[0]));
                }
                    
            }
            // These references are cleared on both the error and success paths.
            MobjExtendedDoc = null;
            MobjExportProfiles = null;
        }

        /// <summary>
        /// Order matters: lock the buttons, set the add-in flag, take the active document, run the
        /// template-based exports, then always run the content XML export, and finally report the
        /// result. The finally block unlocks the controls on every path.
        /// </summary>
        private void MobjBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {               

                System.Action BehaviorOnExportFunctionIsRunning = delegate () {
                    ucTitleBar.CancelButton.Visible = false;
                    btnClose.Enabled = false;
                    btnStart.Enabled = false;
                };
                // Controls may only be changed on the UI thread, so the change is queued there.
                // BeginInvoke returns without waiting for it to run.
                this.BeginInvoke(BehaviorOnExportFunctionIsRunning);                

                // The flag stays true for the whole export and is reset in the finally block, even
                // when the export fails.
                Globals.ThisAddIn.AvoidEnterContentControl = true;
                UpdateProgress(Resources.ProgressBarStatus_Processing, true,true);
                Word.Document objWordDocument = Globals.ThisAddIn.Application.ActiveDocument;
                // e.Argument is cast to ExportProfile, so starting the worker with any other
                // argument throws here. The outer catch handles it as a failed export.
                ExportProfile objExportProfile = (ExportProfile)e.Argument;
                // Both branches end in a separator, so the template name can be appended directly.
                // With a base directory of C:\App\bin\Debug\, GetParent gives C:\App\bin\Debug,
                // and two more parents give C:\App\WELVANIX Templates\.
                string sXSLTLocation = ApplicationDeployment.IsNetworkDeployed ? ApplicationDeployment.CurrentDeployment.DataDirectory + "\\WELVANIX Templates\\" : Path.Combine(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).Parent.Parent.FullName + "\\WELVANIX Templates\\");
                // If the profile's template is not found, both XSLT-based exports are skipped
                // without a message, and the content XML export still runs.
                if (FileExists(sXSLTLocation,objExportProfile.Template))
                {
                    XDocument objExtractXSLT = XDocument.Load(sXSLTLocation + objExportProfile.Template);
                    // Before the template is passed on, its XML declaration's encoding is
                    // overwritten with Encoding.UTF8.EncodingName.
                    objExtractXSLT.Declaration.Encoding = System.Text.Encoding.UTF8.EncodingName;
                    try
                    {
                        ExportVariableDataXML(objWordDocument, objExtractXSLT, cbIncludeFormatting.Checked, objExportProfile);
                        // Both exports receive the same loaded template and formatting flag; the
                        // variable XML export runs first.
                        ExportContentAsExcel(objWordDocument, objExtractXSLT, cbIncludeFormatting.Checked, objExportProfile);
                    }
                    finally
                    {
                        // This only drops the local reference, whether or not an export threw.
                        objExtractXSLT = null;
                    }
                }
                ExportContentAsXML(objWordDocument, objExportProfile);                                
                // Each outcome writes the same message to both boxes, followed by a dashed
                // separator line so the lines of successive runs stay apart.
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResult
                    , Resources.frmExportProfile_Export_Success));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails
                    , Resources.frmExportProfile_Export_Success));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResult
                    , "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails
                    , "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                UpdateProgress(Resources.ProgressBarStatus_Ready, false, true);
            }
            catch (Exception ex)
            {
                // The exception is logged and reported as failure lines rather than rethrown. As a
                // result, RunWorkerCompleted sees no error and still opens the location if any
                // file names were recorded.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "MobjBackgroundWorker_DoWork", ex.ToString(), LogLevel.Error, true);                               
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResult
                    , Resources.frmExportProfile_Export_Fail));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails
                    , Resources.frmExportProfile_Export_Fail));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResult
                    , "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails
                    , "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                UpdateProgress(Resources.ProgressBarStatus_Error, false, true);
            }
            finally
            {               
                // This mirrors the start of the method and restores the title-bar cancel button,
                // Close and Start whether the export succeeded or failed.
                System.Action BehaviorOnExportFunctionIsEnded = delegate () {
                    ucTitleBar.CancelButton.Visible = true;
                    btnClose.Enabled = true;
                    btnStart.Enabled = true;
                };
                this.BeginInvoke(BehaviorOnExportFunctionIsEnded);
                Globals.ThisAddIn.AvoidEnterContentControl = false;
            }
        }

        /// <summary>
        /// Builds the add-in description from the per-user local application data log path, the
        /// dialog caption as the name, and the executing assembly's file version.
        /// </summary>
        private AddInModel GetCPTAddInInfo()
        {
            // LogFolderPath holds the full log file path, e.g.
            // <LocalAppData>\WELVANIX\Logs\ICM\ICM.log.
            AddInModel objAddinInfo = new AddInModel
            {
                LogFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\WELVANIX\\Logs\\ICM\\ICM.log",
                Name = Resources.ICM_AddIn_DialogCaption
            };
            // The version is read from the assembly file's version resource, that is its file
            // version, not the assembly version.
            FileVersionInfo objFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            objAddinInfo.Version = objFileVersionInfo.FileVersion;
            return objAddinInfo;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not when called from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }    
}
