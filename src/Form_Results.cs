using System;
using System.Windows.Forms;
using Welvanix.DisplayLink.CentralCore;
using WeifenLuo.WinFormsUI.Docking;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// Dockable view of the results received from the meet-management PC, with the options that
    /// set how the MM_SR_* items scroll or page and format names.
    /// </summary>
    internal partial class Form_Results : DockContent
    {
        private DisplayLinkCore dlc = DisplayLinkCore.GetDisplayLinkCore();

        private MeetManagerComPort meetManComPort;

        internal MeetManagerComPort MeetManComPort
        {
            get { return this.meetManComPort; }
            set
            {
                this.meetManComPort = value;
                this.meetManComPort.ResultsUpdated += this.MeetManComPort_ResultsUpdated;
            }
        }

        public Form_Results()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the rows as the display gets them, names in the chosen format. Writers refill the
        /// list under its lock, so it is read under the same lock.
        /// </summary>
        private void RefreshResults()
        {
            lock (SwimmingResults.Results)
            {
                this.LabelTitle.Text = SwimmingResults.Results.Title;
                this.LabelOfficialTag.Text = SwimmingResults.Results.OfficialTag;
                this.dataGridView1.Rows.Clear();
                for (int i = 0; i < SwimmingResults.Results.Count; i++)
                {
                    SwimmingResult result = SwimmingResults.Results[i];
                    this.dataGridView1.Rows.Add(result.Rank, SwimmingResults.Results.GetName(i), result.Age, result.Team, result.Time);
                }
            }
        }

        /// <summary>
        /// Also the Load handler, so the window shows the rows when it first opens.
        /// </summary>
        private void Form_Results_Activated(object sender, EventArgs e)
        {
            this.RefreshResults();
        }

        /// <summary>
        /// Results received from the meet-management PC are stored on this window's thread, and
        /// shown at once while the window is open.
        /// </summary>
        private void MeetManComPort_ResultsUpdated(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
                this.RefreshResults();
        }

        private void ButtonRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshResults();
        }

        private void ButtonDisplayOptions_Click(object sender, EventArgs e)
        {
            Form_ScoresResultOptions f = new Form_ScoresResultOptions();

            f.Text = "Results Display Options";
            f.ShowNameFormat = true;
            // NumericUpDown.Value throws if the stored value lies outside the control's
            // Minimum..Maximum.
            f.NumericDisplayTime.Value = (decimal)dlc.Config.GetValue("SwimmingResults", "DisplayTime", 0.5);
            f.ComboBoxDisplayMode.SelectedIndex = dlc.Config.GetValue("SwimmingResults", "DisplayMode", 0);
            f.NumericCutOff.Value = dlc.Config.GetValue("SwimmingResults", "CutOff", 1);
            f.NumericItemCount.Value = dlc.Config.GetValue("SwimmingResults", "ItemCount", 1);
            f.ComboBoxNameFormat.SelectedIndex = dlc.Config.GetValue("SwimmingResults", "NameFormat", 0);

            if (f.ShowDialog(this) == DialogResult.OK)
            {
                dlc.Config.SetValue("SwimmingResults", "DisplayTime", f.NumericDisplayTime.Value);
                dlc.Config.SetValue("SwimmingResults", "DisplayMode", f.ComboBoxDisplayMode.SelectedIndex);
                dlc.Config.SetValue("SwimmingResults", "CutOff", f.NumericCutOff.Value);
                dlc.Config.SetValue("SwimmingResults", "ItemCount", f.NumericItemCount.Value);
                dlc.Config.SetValue("SwimmingResults", "NameFormat", f.ComboBoxNameFormat.SelectedIndex);
                SwimmingResults.InitSettings();
                this.RefreshResults();
            }
        }
    }
}
