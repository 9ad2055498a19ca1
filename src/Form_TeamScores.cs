using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvanix.DisplayLink.CentralCore;
using WeifenLuo.WinFormsUI.Docking;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// Dockable editor for the combined, women's and men's team scores, the set the display shows
    /// (one set, a rotation or the set last received), its display options, and team score
    /// requests to the meet-management PC, once or on a repeating interval.
    /// </summary>
    internal partial class Form_TeamScores : DockContent
    {
        private MeetManagerComPort meetManComPort;

        /// <summary>
        /// The list chosen in ComboBoxEditSet. The grid edits TeamScores.Scores, a copy of it;
        /// Save copies the rows back.
        /// </summary>
        private TeamScoreData currentSet;
        private bool somethingChanged;
        private bool loadingSettings;
        private bool reloadPending;

        private DisplayLinkCore dlc = DisplayLinkCore.GetDisplayLinkCore();

        internal MeetManagerComPort MeetManComPort
        {
            get { return this.meetManComPort; }
            set
            {
                this.meetManComPort = value;
                // Requests, and so auto refresh, need an open port.
                this.GroupBoxRequest.Enabled = this.meetManComPort != null && this.meetManComPort.PortOpen;
            }
        }

        public Form_TeamScores()
        {
            InitializeComponent();
            this.dataGridView1.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Dirty flag. Setting it also enables or disables Save and Revert together.
        /// </summary>
        private bool SomethingChanged
        {
            get { return this.somethingChanged; }
            set
            {
                this.somethingChanged = value;
                this.ButtonSaveAndSend.Enabled = value;
                this.ButtonRevert.Enabled = value;
            }
        }

        private static TeamScoreData ListOf(int set)
        {
            switch ((TeamScoreType)set)
            {
                case TeamScoreType.Women: return TeamScores.WomensScores;
                case TeamScoreType.Men: return TeamScores.MensScores;
                default: return TeamScores.CombinedScores;
            }
        }

        /// <summary>
        /// A new row with the same values; TeamData.Clone would also copy the subscribers of the
        /// original's PropertyChanged.
        /// </summary>
        private static TeamData CopyOf(TeamData team)
        {
            return new TeamData { Rank = team.Rank, Name = team.Name, Abbreviation = team.Abbreviation, Score = team.Score };
        }

        /// <summary>
        /// Copies the chosen list into TeamScores.Scores and shows it. The grid lets go of the list
        /// while it is refilled (Mono's grid fails on rows added under it), and is bound again to
        /// Scores, which LoadFromFile replaces.
        /// </summary>
        private void LoadSet()
        {
            if (this.currentSet != null)
                this.currentSet.ListChanged -= this.CurrentSet_ListChanged;
            this.currentSet = ListOf(this.ComboBoxEditSet.SelectedIndex);
            this.currentSet.ListChanged += this.CurrentSet_ListChanged;
            this.dataGridView1.DataSource = null;
            TeamScores.Scores.Clear();
            foreach (TeamData team in this.currentSet)
                TeamScores.Scores.Add(CopyOf(team));
            this.NumericScoreThru.Value = this.currentSet.ScoreThru;
            this.dataGridView1.DataSource = TeamScores.Scores;
            TeamScores.Scores.ListChanged -= this.Scores_ListChanged;
            TeamScores.Scores.ListChanged += this.Scores_ListChanged;
            this.SomethingChanged = false;
        }

        private void Scores_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.ItemDeleted)
                this.SomethingChanged = true;
        }

        /// <summary>
        /// Scores received from the meet-management PC are stored on this window's thread. Unless
        /// edits are pending, the set is shown again once the whole store (rows, ScoreThru) is
        /// done.
        /// </summary>
        private void CurrentSet_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (this.IsHandleCreated && !this.SomethingChanged && !this.reloadPending)
            {
                this.reloadPending = true;
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    this.reloadPending = false;
                    if (!this.SomethingChanged)
                        this.LoadSet();
                }));
            }
        }

        private void ComboBoxEditSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadSet();
        }

        private void ButtonRevert_Click(object sender, EventArgs e)
        {
            this.LoadSet();
        }

        private void ButtonClearList_Click(object sender, EventArgs e)
        {
            TeamScores.Scores.Clear();
            this.SomethingChanged = true;
        }

        private void NumericScoreThru_ValueChanged(object sender, EventArgs e)
        {
            this.SomethingChanged = true;
        }

        /// <summary>
        /// Apply the edits to the chosen list and save the team scores to disk
        /// </summary>
        private void ButtonSaveAndSend_Click(object sender, EventArgs e)
        {
            this.dataGridView1.EndEdit();
            this.currentSet.Clear();
            foreach (TeamData team in TeamScores.Scores)
                this.currentSet.Add(CopyOf(team));
            this.currentSet.ScoreThru = (int)this.NumericScoreThru.Value;
            this.SomethingChanged = false;

            TeamScores.SaveDataToDisk();
        }

        /// <summary>
        /// Shows what TeamScores holds. The auto refresh controls keep their own values: TeamScores
        /// does not store them.
        /// </summary>
        private void Form_TeamScores_Load(object sender, EventArgs e)
        {
            this.loadingSettings = true;
            this.RadioButtonSingle.Checked = TeamScores.TeamScoresToShow == TeamScoresToShow.SingleSet;
            this.RadioButtonRotate.Checked = TeamScores.TeamScoresToShow == TeamScoresToShow.Rotate;
            this.RadioButtonLastReceived.Checked = TeamScores.TeamScoresToShow == TeamScoresToShow.LastSaved;
            this.ComboBoxSingleSet.SelectedIndex = (int)TeamScores.SetToShowSingle;
            this.CheckBoxRotateCombined.Checked = TeamScores.IncludeCombinedInRotate;
            this.CheckBoxRotateWomen.Checked = TeamScores.IncludeWomensInRotate;
            this.CheckBoxRotateMen.Checked = TeamScores.IncludeMensInRotate;
            this.NumericSecondsToRotate.Value = TeamScores.SecondsToRotate;
            this.ComboBoxRequestType.SelectedIndex = 0;
            this.loadingSettings = false;

            // Selecting the set loads it into the grid.
            this.ComboBoxEditSet.SelectedIndex = (int)TeamScores.LastReceived;
        }

        /// <summary>
        /// Every display and auto refresh control lands here and applies at once; the display
        /// choice is saved with the team scores.
        /// </summary>
        private void DisplaySettings_Changed(object sender, EventArgs e)
        {
            if (this.loadingSettings)
                return;

            if (this.RadioButtonRotate.Checked)
                TeamScores.TeamScoresToShow = TeamScoresToShow.Rotate;
            else if (this.RadioButtonLastReceived.Checked)
                TeamScores.TeamScoresToShow = TeamScoresToShow.LastSaved;
            else
                TeamScores.TeamScoresToShow = TeamScoresToShow.SingleSet;
            TeamScores.SetToShowSingle = (TeamScoreType)this.ComboBoxSingleSet.SelectedIndex;
            TeamScores.IncludeCombinedInRotate = this.CheckBoxRotateCombined.Checked;
            TeamScores.IncludeWomensInRotate = this.CheckBoxRotateWomen.Checked;
            TeamScores.IncludeMensInRotate = this.CheckBoxRotateMen.Checked;
            TeamScores.SecondsToRotate = (int)this.NumericSecondsToRotate.Value;

            TeamScores.AutoRefreshRequestType = (TeamScoreType)this.ComboBoxRequestType.SelectedIndex;
            TeamScores.AutoRefreshInterval = (int)this.NumericAutoRefreshInterval.Value;
            TeamScores.AutoRefresh = this.CheckBoxAutoRefresh.Checked;

            TeamScores.SaveDataToDisk();
        }

        private void ButtonRequest_Click(object sender, EventArgs e)
        {
            this.meetManComPort.RequestTeamScores((int)this.NumericRequestThru.Value, (TeamScoreType)this.ComboBoxRequestType.SelectedIndex);
        }

        private void ButtonDisplayOptions_Click(object sender, EventArgs e)
        {
            Form_ScoresResultOptions f = new Form_ScoresResultOptions();

            f.Text = "Team Scores Display Options";
            f.ShowNameFormat = false;
            // NumericUpDown.Value throws if the stored value lies outside the control's
            // Minimum..Maximum.
            f.NumericDisplayTime.Value = (decimal)dlc.Config.GetValue("TeamScores", "DisplayTime", 0.5);
            f.ComboBoxDisplayMode.SelectedIndex = dlc.Config.GetValue("TeamScores", "DisplayMode", 0);
            f.NumericCutOff.Value = dlc.Config.GetValue("TeamScores", "CutOff", 1);
            f.NumericItemCount.Value = dlc.Config.GetValue("TeamScores", "ItemCount", 1);

            if (f.ShowDialog(this) == DialogResult.OK)
            {
                dlc.Config.SetValue("TeamScores", "DisplayTime", f.NumericDisplayTime.Value);
                dlc.Config.SetValue("TeamScores", "DisplayMode", f.ComboBoxDisplayMode.SelectedIndex);
                dlc.Config.SetValue("TeamScores", "CutOff", f.NumericCutOff.Value);
                dlc.Config.SetValue("TeamScores", "ItemCount", f.NumericItemCount.Value);
                TeamScores.InitSettings();
            }
        }

        private void Form_TeamScores_Activated(object sender, EventArgs e)
        {
            // The port may have been opened or closed in the options since the window was made.
            this.GroupBoxRequest.Enabled = this.meetManComPort != null && this.meetManComPort.PortOpen;
        }
    }
}
