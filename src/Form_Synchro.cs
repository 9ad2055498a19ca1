/*
 * Edits synchro events, each a list of teams, and pairs events with up to four numbered systems.
 * Choosing an event copies clones of its teams into a shadow list bound to the grid. Grid edits,
 * row inserts and deletes, Clear List and title changes touch only that shadow list and set
 * SomethingChanged, which enables Save and Revert. Save copies clones back into the selected
 * event, refreshes the pairing combos and writes SynchroData to disk, while Revert reloads the
 * shadow list from the event. Each pairing combo lists event titles in SynchroData.Events order
 * and stores its selected index, or -1, in SynchroData.SynchroEventToTimerPairings.
 */
using Welvanix.DisplayLink.Interfaces.DataRouter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Linq;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// Shown as a document-area dock panel that hides rather than closes (HideOnClose in
    /// InitializeComponent).
    /// </summary>
    class Form_Synchro : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Read only in Form_Synchro_Load, where its first four scoreboardInputs decide which
        /// pairing rows are usable.
        /// </summary>
        private ZalbeTraInput _owner;

        /// <summary>
        /// The grid is bound to the shadow list, never to a stored event, so nothing in SynchroData
        /// changes until Save. The closing fillPairingCombos call replaces the items the designer
        /// puts into the first pairing combo with the real event titles.
        /// </summary>
        public Form_Synchro(ZalbeTraInput owner)
        {
            _owner = owner;
            InitializeComponent();

            // These let the grid add, edit and remove rows of the shadow list.
            shadowSynchroTeams.AllowEdit = true;
            shadowSynchroTeams.AllowNew = true;
            shadowSynchroTeams.AllowRemove = true;
            // Binding to SynchroData.Events makes SelectedItem a SynchroEvent and SelectedIndex
            // its position in that list, the same index the pairing combos use.
            listBox1.DataSource = SynchroData.Events;
            listBox1.DisplayMember = ("EventTitle");
            dataGridView1.DataSource = shadowSynchroTeams;
            shadowSynchroTeams.ListChanged += new ListChangedEventHandler(shadowSynchroTeams_ListChanged);

            fillPairingCombos();
        }

        /// <summary>
        /// Appends an untitled event, selects it and loads its empty team list into the editor.
        /// </summary>
        private void ButtonAddEvent_Click(object sender, EventArgs e)
        {
            SynchroEvent newEvent = new SynchroEvent();
            newEvent.EventTitle = "New Event";
            SynchroData.Events.Add(newEvent);
            listBox1.SelectedItem = newEvent;
            listBox1_SelectedIndexChanged(null, null);
            // The new event is not saved yet.
            SomethingChanged = true;

            // The new title goes at the end of each combo, so existing pairing indexes still point
            // at the same events.
            fillPairingCombos();
        }

        /// <summary>
        /// Imports one event from an XML file, shows it in the editor and writes the data to disk.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Synchro Teams | *.xml";
            ofd.Title = "Select Synchro Teams File";
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                SynchroEvent imported = SynchroData.LoadEventFromXML(ofd.FileName);
                // A null result means the file was rejected; nothing is selected, refreshed or
                // saved.
                if (imported == null)
                {
                    MessageBox.Show(this, "This XML file is not a proper synchro team list.");
                    return;
                }
                listBox1.SelectedItem = imported;
                listBox1_SelectedIndexChanged(null, null);

                fillPairingCombos();
                
                // The shadow list is rebuilt from the imported event with the grid unbound while
                // rows are added.
                dataGridView1.DataSource = null;
                shadowSynchroTeams.Clear();
                foreach (SynchroTeam team in imported)
                    shadowSynchroTeams.Add(team.Clone() as SynchroTeam);
                dataGridView1.DataSource = shadowSynchroTeams;

                LabelTeamCount.Text = string.Format("Teams In Event: {0}", shadowSynchroTeams.Count);
                SynchroData.SaveDataToDisk();
            }
        }

        /// <summary>
        /// Also called directly with null arguments after code changes the selection; it reads only
        /// listBox1, not sender or e. Any unsaved shadow edits are replaced by the newly selected
        /// event's teams.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem != null)
            {
                dataGridView1.Enabled = true;
                TextBoxEventTitle.Enabled = true;
                LabelEventTitle.Enabled = true;

                // Remembered so Save and Revert act on this event even if the list selection later
                // moves.
                currentEvent = listBox1.SelectedItem as SynchroEvent;
                TextBoxEventTitle.Text = currentEvent.EventTitle;
                // Mono's grid throws when a team is added to the bound list while it is empty, so
                // the grid is unbound while teams are added (here, on import, revert and Insert Row).
                dataGridView1.DataSource = null;
                shadowSynchroTeams.Clear();
                foreach (SynchroTeam team in currentEvent)
                    shadowSynchroTeams.Add(team.Clone() as SynchroTeam);
                dataGridView1.DataSource = shadowSynchroTeams;
                TextBoxEventTitle.Focus();
                LabelTeamCount.Text = string.Format ("Teams In Event: {0}", shadowSynchroTeams.Count);
                // Setting the title above marked a change; the event is loaded as stored.
                SomethingChanged = false;
            }
            else
            {
                // With no event selected the editor controls are disabled, but currentEvent and
                // the grid contents are left as they were.
                dataGridView1.Enabled = false;
                TextBoxEventTitle.Enabled = false;
                LabelEventTitle.Enabled = false;
            }
        }

        private void ButtonClearList_Click(object sender, EventArgs e)
        {
            shadowSynchroTeams.Clear();
            LabelTeamCount.Text = string.Format("Teams In Event: {0}", shadowSynchroTeams.Count);
            // An edit, when an event is open for editing (the grid is enabled).
            SomethingChanged = dataGridView1.Enabled;
        }

        private void shadowSynchroTeams_ListChanged(object sender, ListChangedEventArgs e)
        {
            // In-place cell edits and rows deleted in the grid are handled here. Row insert, the
            // menu's Delete Row, and Clear List set SomethingChanged themselves.
            if (e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.ItemDeleted)
            {
                SomethingChanged = true;
                LabelTeamCount.Text = string.Format("Teams In Event: {0}", shadowSynchroTeams.Count);
            }
        }

        /// <summary>
        /// Discards shadow edits by reloading title and teams from currentEvent.
        /// </summary>
        private void ButtonRevert_Click(object sender, EventArgs e)
        {
            // Setting the title raises TextChanged, which sets SomethingChanged to true; the reset
            // at the end of this method must stay after this line.
            TextBoxEventTitle.Text = currentEvent.EventTitle;
            dataGridView1.DataSource = null;
            shadowSynchroTeams.Clear();
            foreach (SynchroTeam team in currentEvent)
                shadowSynchroTeams.Add(team.Clone() as SynchroTeam);
            dataGridView1.DataSource = shadowSynchroTeams;
            SomethingChanged = false;
            LabelTeamCount.Text = string.Format("Teams In Event: {0}", shadowSynchroTeams.Count);
        }

        /// <summary>
        /// Commits the shadow list and the title into the selected event, then persists all data.
        /// </summary>
        private void ButtonSaveAndSend_Click(object sender, EventArgs e)
        {
            // Clones are copied in both directions, so the stored event and the grid never share
            // SynchroTeam objects and later grid edits stay out of the event until the next Save.
            currentEvent.Clear();
            foreach (SynchroTeam team in shadowSynchroTeams)
                currentEvent.Add(team.Clone() as SynchroTeam);
            currentEvent.EventTitle = TextBoxEventTitle.Text;
            SomethingChanged = false;
            // Refilled so a renamed title shows in the pairing combos.
            fillPairingCombos();
            SynchroData.SaveDataToDisk();
        }

        private void TextBoxEventTitle_TextChanged(object sender, EventArgs e)
        {
            SomethingChanged = true;
        }

        /// <summary>
        /// A pairing row is enabled only when the matching scoreboard input (0 to 3 for rows 1 to
        /// 4) has its port open.
        /// </summary>
        private void Form_Synchro_Load(object sender, EventArgs e)
        {
            if (_owner.scoreboardInputs[0].PortOpen)
            {
                LabelTimer1.Enabled = true;
                ComboBoxPairing1.Enabled = true;
                ButtonClear1.Enabled = true;
            }
            else
            {
                LabelTimer1.Enabled = false;
                ComboBoxPairing1.Enabled = false;
                ButtonClear1.Enabled = false;
            }

            if (_owner.scoreboardInputs[1].PortOpen)
            {
                LabelTimer2.Enabled = true;
                ComboBoxPairing2.Enabled = true;
                ButtonClear2.Enabled = true;
            }
            else
            {
                LabelTimer2.Enabled = false;
                ComboBoxPairing2.Enabled = false;
                ButtonClear2.Enabled = false;
            }

            if (_owner.scoreboardInputs[2].PortOpen)
            {
                LabelTimer3.Enabled = true;
                ComboBoxPairing3.Enabled = true;
                ButtonClear3.Enabled = true;
            }
            else
            {
                LabelTimer3.Enabled = false;
                ComboBoxPairing3.Enabled = false;
                ButtonClear3.Enabled = false;
            }

            if (_owner.scoreboardInputs[3].PortOpen)
            {
                LabelTimer4.Enabled = true;
                ComboBoxPairing4.Enabled = true;
                ButtonClear4.Enabled = true;
            }
            else
            {
                LabelTimer4.Enabled = false;
                ComboBoxPairing4.Enabled = false;
                ButtonClear4.Enabled = false;
            }

            // Restores stored pairings. A stored -1 passes the check and leaves the combo empty;
            // an index not below the item count (3 when there are two events) is ignored and the
            // combo keeps its current selection.
            if (SynchroData.SynchroEventToTimerPairings[0] < ComboBoxPairing1.Items.Count)
                ComboBoxPairing1.SelectedIndex = SynchroData.SynchroEventToTimerPairings[0];

            if (SynchroData.SynchroEventToTimerPairings[1] < ComboBoxPairing2.Items.Count)
                ComboBoxPairing2.SelectedIndex = SynchroData.SynchroEventToTimerPairings[1];

            if (SynchroData.SynchroEventToTimerPairings[2] < ComboBoxPairing3.Items.Count)
                ComboBoxPairing3.SelectedIndex = SynchroData.SynchroEventToTimerPairings[2];

            if (SynchroData.SynchroEventToTimerPairings[3] < ComboBoxPairing4.Items.Count)
                ComboBoxPairing4.SelectedIndex = SynchroData.SynchroEventToTimerPairings[3];
        }

        /// <summary>
        /// The combo's Tag "1" to "4" picks the slot: ComboBoxPairing3 (Tag "3") writes its
        /// SelectedIndex to slot 2. Clearing a combo stores -1.
        /// </summary>
        private void ComboBoxPairing_SelectedIndexChanged(object sender, EventArgs e)
        {
            SynchroData.SynchroEventToTimerPairings[Convert.ToInt32((sender as ComboBox).Tag) - 1] = (sender as ComboBox).SelectedIndex;
        }

        // Each Clear button empties its row's pairing combo, which stores -1 (as in Form_Diving).
        private void ButtonClear1_Click(object sender, EventArgs e)
        {
            ComboBoxPairing1.SelectedIndex = -1;
        }

        private void ButtonClear2_Click(object sender, EventArgs e)
        {
            ComboBoxPairing2.SelectedIndex = -1;
        }

        private void ButtonClear3_Click(object sender, EventArgs e)
        {
            ComboBoxPairing3.SelectedIndex = -1;
        }

        private void ButtonClear4_Click(object sender, EventArgs e)
        {
            ComboBoxPairing4.SelectedIndex = -1;
        }

        /// <summary>
        /// Rebuilds all four combos from the current event titles and tries to keep each combo's
        /// selected index.
        /// </summary>
        void fillPairingCombos()
        {
            // Indexes are saved first because clearing the items drops the selection.
            int selection1 = ComboBoxPairing1.SelectedIndex;
            int selection2 = ComboBoxPairing2.SelectedIndex;
            int selection3 = ComboBoxPairing3.SelectedIndex;
            int selection4 = ComboBoxPairing4.SelectedIndex;
            ComboBoxPairing1.Items.Clear();
            ComboBoxPairing2.Items.Clear();
            ComboBoxPairing3.Items.Clear();
            ComboBoxPairing4.Items.Clear();
            foreach (SynchroEvent evt in SynchroData.Events)
            {
                ComboBoxPairing1.Items.Add(evt.EventTitle);
                ComboBoxPairing2.Items.Add(evt.EventTitle);
                ComboBoxPairing3.Items.Add(evt.EventTitle);
                ComboBoxPairing4.Items.Add(evt.EventTitle);
            }

            // A saved index is restored only while it still fits: with two events an old selection
            // of 2 is dropped, while -1 always passes and stays empty.
            if (selection1 < ComboBoxPairing1.Items.Count)
                ComboBoxPairing1.SelectedIndex = selection1;
            if (selection2 < ComboBoxPairing2.Items.Count)
                ComboBoxPairing2.SelectedIndex = selection2;
            if (selection3 < ComboBoxPairing3.Items.Count)
                ComboBoxPairing3.SelectedIndex = selection3;
            if (selection4 < ComboBoxPairing4.Items.Count)
                ComboBoxPairing4.SelectedIndex = selection4;

        }

        private void deleteEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem != null)
            {
                // Removing the event from the bound list changes the selection. The pairing lists
                // are rebuilt to drop its title. Pairings are kept by index, so first a timer on
                // this event is cleared and one on a later event moves up with it.
                foreach (ComboBox combo in new[] { ComboBoxPairing1, ComboBoxPairing2, ComboBoxPairing3, ComboBoxPairing4 })
                    combo.SelectedIndex = combo.SelectedIndex == listBox1.SelectedIndex ? -1 : combo.SelectedIndex - (combo.SelectedIndex > listBox1.SelectedIndex ? 1 : 0);
                // Example: deleting event 1 with combos on 0, 1, 3 and -1 gives 0, -1, 2 and -1.
                // Each assignment above raises SelectedIndexChanged, so the pairings array is
                // shifted before the event leaves the list.
                SynchroData.Events.Remove(listBox1.SelectedItem as SynchroEvent);
                fillPairingCombos();
                // The editor is emptied and then reloaded from whatever event the list now
                // selects, or disabled if none is left.
                shadowSynchroTeams.Clear();
                listBox1_SelectedIndexChanged(null, null);
                SomethingChanged = false;
            }
        }

        /// <summary>
        /// Removes the row under the last context-menu click from the shadow list.
        /// </summary>
        private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // contextMenuDataRow can be -1 for the header or equal to Count for the grid's new-row
            // line; neither is a team, so both are skipped.
            if (contextMenuDataRow >= 0 && contextMenuDataRow < shadowSynchroTeams.Count)
            {
                shadowSynchroTeams.RemoveAt(contextMenuDataRow);
                LabelTeamCount.Text = string.Format("Teams In Event: {0}", shadowSynchroTeams.Count);
                SomethingChanged = true;
            }

        }

        /// <summary>
        /// Inserts an empty team at the clicked row; on the new-row line (index Count) it is
        /// appended.
        /// </summary>
        private void insertRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridView1.DataSource = null;
            shadowSynchroTeams.Insert(contextMenuDataRow, new SynchroTeam());
            dataGridView1.DataSource = shadowSynchroTeams;
            SomethingChanged = true;
        }

        /// <summary>
        /// Offers the row menu for every row but enables Delete Row only on real teams.
        /// </summary>
        private void dataGridView1_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < shadowSynchroTeams.Count)
                deleteRowToolStripMenuItem.Enabled = true;
            else
                deleteRowToolStripMenuItem.Enabled = false;
            e.ContextMenuStrip = ContextMenuStripDataRow;

            // Kept for the Delete Row and Insert Row handlers, which run after the menu closes.
            contextMenuDataRow = e.RowIndex;
        }

        /// <summary>
        /// Setting the flag enables Save and Send and Revert when true and disables both when
        /// false. The designer starts both disabled, matching the false default.
        /// </summary>
        bool SomethingChanged
        {
            get
            { return somethingChanged; }
            set
            {
                somethingChanged = value;
                if (somethingChanged)
                {
                    ButtonSaveAndSend.Enabled = true;
                    ButtonRevert.Enabled = true;
                }
                else
                {
                    ButtonSaveAndSend.Enabled = false;
                    ButtonRevert.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Working copy of the selected event's teams, bound to the grid and filled only with
        /// clones.
        /// </summary>
        private SynchroEvent shadowSynchroTeams = new SynchroEvent();
        /// <summary>
        /// Null until an event is first selected; Save writes into it and Revert reads from it.
        /// </summary>
        private SynchroEvent currentEvent;
        private bool somethingChanged;
        private int contextMenuDataRow;


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Synchro));
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.TeamAbbrev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TeamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Athletes1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Athletes2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonAddEvent = new System.Windows.Forms.Button();
            this.ButtonRevert = new System.Windows.Forms.Button();
            this.ButtonSaveAndSend = new System.Windows.Forms.Button();
            this.LabelEventTitle = new System.Windows.Forms.Label();
            this.ButtonClearList = new System.Windows.Forms.Button();
            this.TextBoxEventTitle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LabelTeamCount = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ButtonClear4 = new System.Windows.Forms.Button();
            this.ButtonClear3 = new System.Windows.Forms.Button();
            this.ButtonClear2 = new System.Windows.Forms.Button();
            this.ButtonClear1 = new System.Windows.Forms.Button();
            this.ComboBoxPairing4 = new System.Windows.Forms.ComboBox();
            this.LabelTimer4 = new System.Windows.Forms.Label();
            this.ComboBoxPairing3 = new System.Windows.Forms.ComboBox();
            this.LabelTimer3 = new System.Windows.Forms.Label();
            this.ComboBoxPairing2 = new System.Windows.Forms.ComboBox();
            this.LabelTimer2 = new System.Windows.Forms.Label();
            this.ComboBoxPairing1 = new System.Windows.Forms.ComboBox();
            this.LabelTimer1 = new System.Windows.Forms.Label();
            this.ContextMenuStripDataRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ContextMenuStripDataRow.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(101, 321);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 23);
            this.button1.TabIndex = 25;
            this.button1.Text = "Import";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TeamAbbrev,
            this.TeamName,
            this.Athletes1,
            this.Athletes2});
            this.dataGridView1.Enabled = false;
            this.dataGridView1.Location = new System.Drawing.Point(157, 51);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(386, 248);
            this.dataGridView1.TabIndex = 18;
            this.dataGridView1.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.dataGridView1_RowContextMenuStripNeeded);
            // 
            // TeamAbbrev
            // 
            this.TeamAbbrev.DataPropertyName = "TeamAbbrev";
            this.TeamAbbrev.HeaderText = "Abbrev";
            this.TeamAbbrev.Name = "TeamAbbrev";
            this.TeamAbbrev.Width = 60;
            // 
            // TeamName
            // 
            this.TeamName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TeamName.DataPropertyName = "TeamName";
            this.TeamName.HeaderText = "Team Name";
            this.TeamName.Name = "TeamName";
            // 
            // Athletes1
            // 
            this.Athletes1.DataPropertyName = "Athletes1";
            this.Athletes1.HeaderText = "Athletes 1-4";
            this.Athletes1.Name = "Athletes1";
            // 
            // Athletes2
            // 
            this.Athletes2.DataPropertyName = "Athletes2";
            this.Athletes2.HeaderText = "Athletes 5-8";
            this.Athletes2.Name = "Athletes2";
            // 
            // ButtonAddEvent
            // 
            this.ButtonAddEvent.Location = new System.Drawing.Point(12, 321);
            this.ButtonAddEvent.Name = "ButtonAddEvent";
            this.ButtonAddEvent.Size = new System.Drawing.Size(75, 23);
            this.ButtonAddEvent.TabIndex = 22;
            this.ButtonAddEvent.Text = "Add Event";
            this.ButtonAddEvent.UseVisualStyleBackColor = true;
            this.ButtonAddEvent.Click += new System.EventHandler(this.ButtonAddEvent_Click);
            // 
            // ButtonRevert
            // 
            this.ButtonRevert.Enabled = false;
            this.ButtonRevert.Location = new System.Drawing.Point(373, 321);
            this.ButtonRevert.Name = "ButtonRevert";
            this.ButtonRevert.Size = new System.Drawing.Size(75, 23);
            this.ButtonRevert.TabIndex = 24;
            this.ButtonRevert.Text = "Revert";
            this.ButtonRevert.UseVisualStyleBackColor = true;
            this.ButtonRevert.Click += new System.EventHandler(this.ButtonRevert_Click);
            // 
            // ButtonSaveAndSend
            // 
            this.ButtonSaveAndSend.Enabled = false;
            this.ButtonSaveAndSend.Location = new System.Drawing.Point(454, 321);
            this.ButtonSaveAndSend.Name = "ButtonSaveAndSend";
            this.ButtonSaveAndSend.Size = new System.Drawing.Size(89, 23);
            this.ButtonSaveAndSend.TabIndex = 23;
            this.ButtonSaveAndSend.Text = "Save and Send";
            this.ButtonSaveAndSend.UseVisualStyleBackColor = true;
            this.ButtonSaveAndSend.Click += new System.EventHandler(this.ButtonSaveAndSend_Click);
            // 
            // LabelEventTitle
            // 
            this.LabelEventTitle.AutoSize = true;
            this.LabelEventTitle.Enabled = false;
            this.LabelEventTitle.Location = new System.Drawing.Point(157, 28);
            this.LabelEventTitle.Name = "LabelEventTitle";
            this.LabelEventTitle.Size = new System.Drawing.Size(61, 13);
            this.LabelEventTitle.TabIndex = 20;
            this.LabelEventTitle.Text = "Event Title:";
            // 
            // ButtonClearList
            // 
            this.ButtonClearList.Location = new System.Drawing.Point(157, 321);
            this.ButtonClearList.Name = "ButtonClearList";
            this.ButtonClearList.Size = new System.Drawing.Size(61, 23);
            this.ButtonClearList.TabIndex = 21;
            this.ButtonClearList.Text = "Clear List";
            this.ButtonClearList.UseVisualStyleBackColor = true;
            this.ButtonClearList.Click += new System.EventHandler(this.ButtonClearList_Click);
            // 
            // TextBoxEventTitle
            // 
            this.TextBoxEventTitle.Enabled = false;
            this.TextBoxEventTitle.Location = new System.Drawing.Point(224, 25);
            this.TextBoxEventTitle.Name = "TextBoxEventTitle";
            this.TextBoxEventTitle.Size = new System.Drawing.Size(319, 20);
            this.TextBoxEventTitle.TabIndex = 19;
            this.TextBoxEventTitle.TextChanged += new System.EventHandler(this.TextBoxEventTitle_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Events:";
            // 
            // listBox1
            // 
            this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            "Team Free Routine"});
            this.listBox1.Location = new System.Drawing.Point(12, 25);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(139, 290);
            this.listBox1.TabIndex = 16;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteEventToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 26);
            // 
            // deleteEventToolStripMenuItem
            // 
            this.deleteEventToolStripMenuItem.Name = "deleteEventToolStripMenuItem";
            this.deleteEventToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.deleteEventToolStripMenuItem.Text = "Delete Event";
            this.deleteEventToolStripMenuItem.Click += new System.EventHandler(this.deleteEventToolStripMenuItem_Click);
            // 
            // LabelTeamCount
            // 
            this.LabelTeamCount.AutoSize = true;
            this.LabelTeamCount.Location = new System.Drawing.Point(157, 302);
            this.LabelTeamCount.Name = "LabelTeamCount";
            this.LabelTeamCount.Size = new System.Drawing.Size(88, 13);
            this.LabelTeamCount.TabIndex = 28;
            this.LabelTeamCount.Text = "Teams In Event: ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ButtonClear4);
            this.groupBox1.Controls.Add(this.ButtonClear3);
            this.groupBox1.Controls.Add(this.ButtonClear2);
            this.groupBox1.Controls.Add(this.ButtonClear1);
            this.groupBox1.Controls.Add(this.ComboBoxPairing4);
            this.groupBox1.Controls.Add(this.LabelTimer4);
            this.groupBox1.Controls.Add(this.ComboBoxPairing3);
            this.groupBox1.Controls.Add(this.LabelTimer3);
            this.groupBox1.Controls.Add(this.ComboBoxPairing2);
            this.groupBox1.Controls.Add(this.LabelTimer2);
            this.groupBox1.Controls.Add(this.ComboBoxPairing1);
            this.groupBox1.Controls.Add(this.LabelTimer1);
            this.groupBox1.Location = new System.Drawing.Point(12, 350);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(531, 130);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Event/System Pairings";
            // 
            // ButtonClear4
            // 
            this.ButtonClear4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClear4.Location = new System.Drawing.Point(450, 98);
            this.ButtonClear4.Name = "ButtonClear4";
            this.ButtonClear4.Size = new System.Drawing.Size(75, 23);
            this.ButtonClear4.TabIndex = 11;
            this.ButtonClear4.Text = "Clear";
            this.ButtonClear4.UseVisualStyleBackColor = true;
            this.ButtonClear4.Click += new System.EventHandler(this.ButtonClear4_Click);
            // 
            // ButtonClear3
            // 
            this.ButtonClear3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClear3.Location = new System.Drawing.Point(450, 71);
            this.ButtonClear3.Name = "ButtonClear3";
            this.ButtonClear3.Size = new System.Drawing.Size(75, 23);
            this.ButtonClear3.TabIndex = 10;
            this.ButtonClear3.Text = "Clear";
            this.ButtonClear3.UseVisualStyleBackColor = true;
            this.ButtonClear3.Click += new System.EventHandler(this.ButtonClear3_Click);
            // 
            // ButtonClear2
            // 
            this.ButtonClear2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClear2.Location = new System.Drawing.Point(450, 44);
            this.ButtonClear2.Name = "ButtonClear2";
            this.ButtonClear2.Size = new System.Drawing.Size(75, 23);
            this.ButtonClear2.TabIndex = 9;
            this.ButtonClear2.Text = "Clear";
            this.ButtonClear2.UseVisualStyleBackColor = true;
            this.ButtonClear2.Click += new System.EventHandler(this.ButtonClear2_Click);
            // 
            // ButtonClear1
            // 
            this.ButtonClear1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClear1.Location = new System.Drawing.Point(450, 19);
            this.ButtonClear1.Name = "ButtonClear1";
            this.ButtonClear1.Size = new System.Drawing.Size(75, 23);
            this.ButtonClear1.TabIndex = 8;
            this.ButtonClear1.Text = "Clear";
            this.ButtonClear1.UseVisualStyleBackColor = true;
            this.ButtonClear1.Click += new System.EventHandler(this.ButtonClear1_Click);
            // 
            // ComboBoxPairing4
            // 
            this.ComboBoxPairing4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxPairing4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPairing4.FormattingEnabled = true;
            this.ComboBoxPairing4.Location = new System.Drawing.Point(89, 100);
            this.ComboBoxPairing4.Name = "ComboBoxPairing4";
            this.ComboBoxPairing4.Size = new System.Drawing.Size(355, 21);
            this.ComboBoxPairing4.TabIndex = 7;
            this.ComboBoxPairing4.Tag = "4";
            this.ComboBoxPairing4.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPairing_SelectedIndexChanged);
            // 
            // LabelTimer4
            // 
            this.LabelTimer4.AutoSize = true;
            this.LabelTimer4.Location = new System.Drawing.Point(4, 103);
            this.LabelTimer4.Name = "LabelTimer4";
            this.LabelTimer4.Size = new System.Drawing.Size(73, 13);
            this.LabelTimer4.TabIndex = 6;
            this.LabelTimer4.Text = "WELVANIX System #4";
            // 
            // ComboBoxPairing3
            // 
            this.ComboBoxPairing3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxPairing3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPairing3.FormattingEnabled = true;
            this.ComboBoxPairing3.Location = new System.Drawing.Point(89, 73);
            this.ComboBoxPairing3.Name = "ComboBoxPairing3";
            this.ComboBoxPairing3.Size = new System.Drawing.Size(355, 21);
            this.ComboBoxPairing3.TabIndex = 5;
            this.ComboBoxPairing3.Tag = "3";
            this.ComboBoxPairing3.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPairing_SelectedIndexChanged);
            // 
            // LabelTimer3
            // 
            this.LabelTimer3.AutoSize = true;
            this.LabelTimer3.Location = new System.Drawing.Point(4, 76);
            this.LabelTimer3.Name = "LabelTimer3";
            this.LabelTimer3.Size = new System.Drawing.Size(73, 13);
            this.LabelTimer3.TabIndex = 4;
            this.LabelTimer3.Text = "WELVANIX System #3";
            // 
            // ComboBoxPairing2
            // 
            this.ComboBoxPairing2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxPairing2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPairing2.FormattingEnabled = true;
            this.ComboBoxPairing2.Location = new System.Drawing.Point(89, 46);
            this.ComboBoxPairing2.Name = "ComboBoxPairing2";
            this.ComboBoxPairing2.Size = new System.Drawing.Size(355, 21);
            this.ComboBoxPairing2.TabIndex = 3;
            this.ComboBoxPairing2.Tag = "2";
            this.ComboBoxPairing2.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPairing_SelectedIndexChanged);
            // 
            // LabelTimer2
            // 
            this.LabelTimer2.AutoSize = true;
            this.LabelTimer2.Location = new System.Drawing.Point(4, 49);
            this.LabelTimer2.Name = "LabelTimer2";
            this.LabelTimer2.Size = new System.Drawing.Size(73, 13);
            this.LabelTimer2.TabIndex = 2;
            this.LabelTimer2.Text = "WELVANIX System #2";
            // 
            // ComboBoxPairing1
            // 
            this.ComboBoxPairing1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxPairing1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPairing1.FormattingEnabled = true;
            this.ComboBoxPairing1.Items.AddRange(new object[] {
            "eVENT1",
            "event2",
            "event3\t",
            ""});
            this.ComboBoxPairing1.Location = new System.Drawing.Point(89, 19);
            this.ComboBoxPairing1.Name = "ComboBoxPairing1";
            this.ComboBoxPairing1.Size = new System.Drawing.Size(355, 21);
            this.ComboBoxPairing1.TabIndex = 1;
            this.ComboBoxPairing1.Tag = "1";
            this.ComboBoxPairing1.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPairing_SelectedIndexChanged);
            // 
            // LabelTimer1
            // 
            this.LabelTimer1.AutoSize = true;
            this.LabelTimer1.Location = new System.Drawing.Point(4, 22);
            this.LabelTimer1.Name = "LabelTimer1";
            this.LabelTimer1.Size = new System.Drawing.Size(73, 13);
            this.LabelTimer1.TabIndex = 0;
            this.LabelTimer1.Text = "WELVANIX System #1";
            // 
            // ContextMenuStripDataRow
            // 
            this.ContextMenuStripDataRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowToolStripMenuItem,
            this.insertRowToolStripMenuItem});
            this.ContextMenuStripDataRow.Name = "ContextMenuStripDataRow";
            this.ContextMenuStripDataRow.ShowImageMargin = false;
            this.ContextMenuStripDataRow.Size = new System.Drawing.Size(109, 48);
            // 
            // deleteRowToolStripMenuItem
            // 
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.deleteRowToolStripMenuItem.Text = "Delete Row";
            this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
            // 
            // insertRowToolStripMenuItem
            // 
            this.insertRowToolStripMenuItem.Name = "insertRowToolStripMenuItem";
            this.insertRowToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.insertRowToolStripMenuItem.Text = "Insert Row";
            this.insertRowToolStripMenuItem.Click += new System.EventHandler(this.insertRowToolStripMenuItem_Click);
            // 
            // Form_Synchro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 547);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.LabelTeamCount);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.ButtonAddEvent);
            this.Controls.Add(this.ButtonRevert);
            this.Controls.Add(this.ButtonSaveAndSend);
            this.Controls.Add(this.LabelEventTitle);
            this.Controls.Add(this.ButtonClearList);
            this.Controls.Add(this.TextBoxEventTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Synchro";
            this.Text = "Synchro";
            this.Load += new System.EventHandler(this.Form_Synchro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ContextMenuStripDataRow.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button ButtonAddEvent;
        private System.Windows.Forms.Button ButtonRevert;
        private System.Windows.Forms.Button ButtonSaveAndSend;
        private System.Windows.Forms.Label LabelEventTitle;
        private System.Windows.Forms.Button ButtonClearList;
        private System.Windows.Forms.TextBox TextBoxEventTitle;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its order is SynchroData.Events order, the same order the pairing combos are filled in.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label LabelTeamCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn TeamAbbrev;
        private System.Windows.Forms.DataGridViewTextBoxColumn TeamName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Athletes1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Athletes2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button ButtonClear4;
        private System.Windows.Forms.Button ButtonClear3;
        private System.Windows.Forms.Button ButtonClear2;
        private System.Windows.Forms.Button ButtonClear1;
        private System.Windows.Forms.ComboBox ComboBoxPairing4;
        private System.Windows.Forms.Label LabelTimer4;
        private System.Windows.Forms.ComboBox ComboBoxPairing3;
        private System.Windows.Forms.Label LabelTimer3;
        private System.Windows.Forms.ComboBox ComboBoxPairing2;
        private System.Windows.Forms.Label LabelTimer2;
        /// <summary>
        /// The four pairing combos carry Tags "1" to "4", which
        /// ComboBoxPairing_SelectedIndexChanged maps to pairing slots 0 to 3.
        /// </summary>
        private System.Windows.Forms.ComboBox ComboBoxPairing1;
        private System.Windows.Forms.Label LabelTimer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteEventToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStripDataRow;
        private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertRowToolStripMenuItem;

    }
}
