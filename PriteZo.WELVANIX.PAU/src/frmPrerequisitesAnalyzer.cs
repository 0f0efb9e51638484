using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.PAU.Contracts;
using PriteZo.WELVANIX.PAU.Model;
using PriteZo.WELVANIX.PAU.Properties;

namespace PriteZo.WELVANIX.PAU
{
    /// <summary>
    /// This class inherits the form class to create the prerequisite analyzer form instance.
    /// </summary>
    public partial class frmPrerequisitesAnalyzer : Form
    {
        #region ------------------------ Declarations ------------------------

        private PrerequisitesConfigSection MobjConfigurations;

        #endregion

        #region ------------------------ Constructor ------------------------

        /// <summary>
        /// Initialize the instance of the form.
        /// </summary>
        public frmPrerequisitesAnalyzer()
        {
            this.InitializeComponent();
        }

        #endregion

        #region ------------------------ Events ------------------------

        /// <summary>
        /// This method will be triggered when the form is loaded.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event Arguments.</param>
        private void frmPrerequisitesAnalyser_Load(object sender, EventArgs e)
        {
            try
            {
                // Personal is the user's documents folder; the link click opens this same text.
                this.lnkMyDocumentsPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                //Read config section.
                this.MobjConfigurations = this.MobjConfigurations == null
                                          ? ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).GetSection("Prerequisites") as PrerequisitesConfigSection
                                          : this.MobjConfigurations;

                List<Prerequisite> prerequisites = new List<Prerequisite>();
                Prerequisite prerequisite = null;

                // If the "Prerequisites" section is absent, the cast above yields null and this
                // loop throws; the message box below reports it.
                foreach (PrerequisiteConfigElement config in this.MobjConfigurations.Prerequisites)
                {
                    // Rows start with "-" as the detected version until Analyze replaces the list.
                    prerequisite = new Prerequisite
                    {
                        ComponentName = config.Name,
                        ExpectedVersion = config.ExpectedVersionDisplayName,
                        DetectedVersions = "-"
                    };

                    prerequisites.Add(prerequisite);
                }

                this.BindPrerequisites(prerequisites, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This method will be triggered when analyze button is clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event Arguments.</param>
        private void btnAnalyze_Click(object sender, EventArgs e)
        {
            try
            {
                //Read config section.
                PrerequisiteConfigCollection prerequisiteConfigs = this.MobjConfigurations.Prerequisites;
                List<Prerequisite> prerequisites = new List<Prerequisite>();

                foreach (PrerequisiteConfigElement prerequisiteConfig in prerequisiteConfigs)
                {
                    // Each checker gets a fresh table. It stays empty when the element has no
                    // settings, so checkers must cope with missing keys.
                    Hashtable appSettings = new Hashtable();

                    if (prerequisiteConfig.AppSettings != null && prerequisiteConfig.AppSettings.Count != 0)
                    {
                        foreach (PrerequisitesMember appSetting in prerequisiteConfig.AppSettings)
                        {
                            // Hashtable.Add throws on a duplicate or null Name, so two settings
                            // with the same name abort the analysis for every component.
                            appSettings.Add(appSetting.Name, appSetting.Value);
                        }
                    }

                    // Component must name a type that Type.GetType can resolve and that implements
                    // IPrerequisiteAnalyzer. If it cannot be resolved, CreateInstance throws, the
                    // whole run stops in the catch below, and the grid keeps its earlier rows.
                    IPrerequisiteAnalyzer prerequisiteChecker = (IPrerequisiteAnalyzer)Activator.CreateInstance(Type.GetType(prerequisiteConfig.Component));
                    Status status = prerequisiteChecker.CheckForPrerequisite(appSettings);
                    // DetectedVersions and Message are read only after CheckForPrerequisite,
                    // because the checker fills them during the check.
                    Prerequisite prerequisite = this.AddPrerequisiteToCollection(prerequisiteConfig.Name, prerequisiteConfig.ExpectedVersionDisplayName, prerequisiteChecker.DetectedVersions, status, prerequisiteChecker.Message);

                    prerequisites.Add(prerequisite);
                }

                this.BindPrerequisites(prerequisites, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This method will be triggered when close button is clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event Arguments.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is also the form's CancelButton, so Esc reaches this handler too.
            this.Close();
        }

        /// <summary>
        /// This event will be triggered when link clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event Arguments.</param>
        private void lnkMyDocumentsPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Mono (6.6 on) no longer hands a folder to the desktop's opener, so on Unix xdg-open is started with it.
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : this.lnkMyDocumentsPath.Text, Environment.OSVersion.Platform == PlatformID.Unix ? "\"" + this.lnkMyDocumentsPath.Text + "\"" : string.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This event will be triggered when cell mouse clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event Arguments.</param>
        private void dgvPrerequistes_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.dgvPrerequistes.SelectedRows.Count > 0)
                {
                    DataGridViewRow selectedRow = this.dgvPrerequistes.SelectedRows[0];

                    // The Message column is hidden but still bound, so its value is read by column
                    // name. A null or empty message shows "-".
                    if (selectedRow.Cells["Message"].Value != null && selectedRow.Cells["Message"].Value.ToString() != string.Empty)
                    {
                        this.rtbMessage.Text = selectedRow.Cells["Message"].Value.ToString();
                    }
                    else
                    {
                        this.rtbMessage.Text = "-";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region ------------------------ Private Functions ------------------------

        /// <summary>
        /// This method will create an instance of prerequisite and assign values to properties based on the analysis result
        /// </summary>
        /// <param name="PsComponentName">Name of software component.</param>
        /// <param name="PsExpectedVersion">Required version for the software component.</param>
        /// <param name="PsDetectedVersions">Installed version on the machine.</param>
        /// <param name="PobjStatus">Indicate the status of prerequisite anaylsis.</param>
        /// <param name="PsMessage">Addition information on the prerequisite.</param>
        /// <returns>An instance of Prerequisite class.</returns>
        private Prerequisite AddPrerequisiteToCollection(string PsComponentName, string PsExpectedVersion, List<string> PsDetectedVersions = null, Status PobjStatus = Contracts.Status.Success, string PsMessage = "")
        {
            Prerequisite prerequisite = new Prerequisite();

            prerequisite.ComponentName = PsComponentName;
            prerequisite.ExpectedVersion = PsExpectedVersion;
            prerequisite.Message = PsMessage;

            if (PsDetectedVersions != null)
            {
                // For example, a list of "16.0" and "15.0" becomes "16.0, 15.0". A null list
                // leaves DetectedVersions unset rather than "-".
                prerequisite.DetectedVersions = string.Join(", ", PsDetectedVersions.ToArray());
            }

            // The Status column is an image column bound to byte[], so the icon is passed as
            // encoded image bytes. Only Success shows the success icon; every other status shows
            // the error icon.
            prerequisite.Status = PobjStatus == Contracts.Status.Success
                                   ? (byte[])(new ImageConverter()).ConvertTo(Resources.Success20x20, typeof(byte[]))
                                   : (byte[])(new ImageConverter()).ConvertTo(Resources.error20x20, typeof(byte[]));

            return prerequisite;
        }

        /// <summary>
        /// This function will bind the prerequisties list to dataGridView.
        /// </summary>
        /// <param name="PobjPrerequisites">List of prerequisites to bind.</param>
        /// <param name="PsStatusVisible">Boolean to indicate show or hide status</param>
        private void BindPrerequisites(List<Prerequisite> PobjPrerequisites, bool PsStatusVisible)
        {
            // Status is hidden after load because no check has run yet, and shown only after
            // Analyze.
            this.dgvPrerequistes.Columns["Status"].Visible = PsStatusVisible;
            // This must be false before DataSource is set, so only the designer columns appear,
            // matched by DataPropertyName.
            this.dgvPrerequistes.AutoGenerateColumns = false;
            this.dgvPrerequistes.DataSource = PobjPrerequisites;
            // Binding selects the first row, so the selection is cleared to keep it in step with
            // the message box, which changes only on a click.
            this.dgvPrerequistes.ClearSelection();
        }
        #endregion

        private void btnTestSharePoint_Click(object sender, EventArgs e)
        {
            // The analyzer is hidden while the configuration form runs modally; that form receives
            // this instance.
            this.Hide();
            frmConfiguration objfrmConfiguration = new frmConfiguration(this);
            objfrmConfiguration.ShowDialog();
        }
    }
}
