/*
 * Edits the diving events kept in DivingData.Events and the settings tied to them. The list box
 * picks an event, and clones of its divers are copied into a shadow list bound to the grid. Grid
 * and title edits stay apart from the stored event until Save and Send copies clones back and
 * writes to disk, or Revert reloads them. The SomethingChanged flag enables or disables those two
 * buttons, so every path that loads data must clear it last. The form also pairs four timer inputs
 * with events by index, imports names from text or XML, exports an event to XML, and reads and
 * writes autoswitch, leaderboard and cast-out settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// Dockable document window. HideOnClose is set in InitializeComponent, so closing it hides the
    /// same instance and its state is kept.
    /// </summary>
    internal class Form_Diving : DockContent
    {
        #region Variables

        /// <summary>
        /// Working copy of the current event's divers, bound to the grid. It holds clones, so grid
        /// edits never touch currentEvent until Save and Send copies them back.
        /// </summary>
        DivingEvent shadowDiverList = new DivingEvent();
        /// <summary>
        /// Event in DivingData.Events that the shadow list was last loaded from. It stays null
        /// until an event is selected, and Save, Revert and Export all read it.
        /// </summary>
        DivingEvent currentEvent;
        /// <summary>
        /// Row index captured when the grid asks for a row menu. It can be -1 or an index past the
        /// last list item, so the Delete handler checks its range.
        /// </summary>
        int contextMenuDataRow;

        /// <summary>
        /// Supplies scoreboardInputs. Load indexes it 0 to 3, and the leaderboard dialog uses
        /// timerIndex - 1.
        /// </summary>
        private readonly ZalbeTraInput owner;

        /// <summary>
        /// Core singleton whose Config holds the "AutoSwitch" and "DivingResults" settings read and
        /// written below.
        /// </summary>
        Welvanix.DisplayLink.CentralCore.DisplayLinkCore dlc = Welvanix.DisplayLink.CentralCore.DisplayLinkCore.GetDisplayLinkCore();

        #endregion

        public Form_Diving(ZalbeTraInput owner)
        {
            this.owner = owner;

            // Must run first, because every control used below is null until it does.
            InitializeComponent();

            //setup editing and inserting/deleting
            shadowDiverList.AllowEdit = true;
            // These flags let the bound grid edit, append and remove rows in the shadow list.
            shadowDiverList.AllowNew = true;
            shadowDiverList.AllowRemove = true;

            //data binding
            listBox1.DataSource = DivingData.Events;
            // The list box shows titles. Changing its selection fires
            // listBox1_SelectedIndexChanged, which loads that event into the editor.
            listBox1.DisplayMember = "EventTitle";

            dataGridView1.DataSource = shadowDiverList;
            // Subscribed after the grid is bound. From now on, cell edits and deletes in the grid
            // set SomethingChanged.
            shadowDiverList.ListChanged += new ListChangedEventHandler(shadowDiverList_ListChanged);

            // Replaces the placeholder items the designer put in ComboBoxPairing1 with the real
            // event titles.
            fillPairingCombos();
        }

        //event-timer pairings
        private void fillPairingCombos()
        {
            //remember old indexes
            int sel1 = ComboBoxPairing1.SelectedIndex;
            int sel2 = ComboBoxPairing2.SelectedIndex;
            int sel3 = ComboBoxPairing3.SelectedIndex;
            int sel4 = ComboBoxPairing4.SelectedIndex;

            // Each combo's selection is kept as a position, not a title. A renamed event therefore
            // keeps its pairing after the refill.
            ComboBoxPairing1.Items.Clear();
            ComboBoxPairing2.Items.Clear();
            ComboBoxPairing3.Items.Clear();
            ComboBoxPairing4.Items.Clear();
            ComboBoxPairing5.Items.Clear();
            foreach (DivingEvent evt in DivingData.Events)
            {
                ComboBoxPairing1.Items.Add(evt.EventTitle);
                ComboBoxPairing2.Items.Add(evt.EventTitle);
                ComboBoxPairing3.Items.Add(evt.EventTitle);
                ComboBoxPairing4.Items.Add(evt.EventTitle);
                ComboBoxPairing5.Items.Add(evt.EventTitle);
            }

            //restore indexes
            if (sel1 < ComboBoxPairing1.Items.Count)
                ComboBoxPairing1.SelectedIndex = sel1;
            if (sel2 < ComboBoxPairing2.Items.Count)
                ComboBoxPairing2.SelectedIndex = sel2;
            if (sel3 < ComboBoxPairing3.Items.Count)
                ComboBoxPairing3.SelectedIndex = sel3;
            if (sel4 < ComboBoxPairing4.Items.Count)
                ComboBoxPairing4.SelectedIndex = sel4;

            // Hidden on every refill, so only four pairing rows are ever shown.
            ComboBoxPairing5.Visible = false;
            BtnLb5.Visible = false;
            LabelTimer5.Visible = false;
            ButtonClear5.Visible = false;
        }

        #region shadow diver list stuff

        /// <summary>
        /// Backing field. Set it only through SomethingChanged so the buttons follow it.
        /// </summary>
        bool somethingChanged = false;

        /// <summary>
        /// Keeps Save and Send and Revert enabled exactly while there are unsaved edits.
        /// </summary>
        bool SomethingChanged
        {
            get
            {
                return somethingChanged;
            }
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

        void shadowDiverList_ListChanged(object sender, ListChangedEventArgs e)
        {
            //cell edits and rows deleted in the grid mark a change; Insert Row marks its own
            if (e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.ItemDeleted)
            {
                SomethingChanged = true;
                // The count label is refreshed here only for edits and deletes. The reload paths
                // update it themselves.
                LabelDiverCount.Text = string.Format("Divers In Event: {0}", shadowDiverList.Count);
            }
        }

        private void ButtonClearList_Click(object sender, EventArgs e)
        {
            // Only the shadow list is emptied. currentEvent keeps its divers until Save and Send.
            shadowDiverList.Clear();
            LabelDiverCount.Text = string.Format("Divers In Event: {0}", shadowDiverList.Count);
            // An edit like Delete Row, when an event is open for editing (the grid is enabled).
            SomethingChanged = dataGridView1.Enabled;
        }

        /// <summary>
        /// Adds an event titled "New Event" and opens it in the editor.
        /// </summary>
        private void ButtonAddEvent_Click(object sender, EventArgs e)
        {
            DivingEvent newEvent = new DivingEvent();
            newEvent.EventTitle = "New Event";
            DivingData.Events.Add(newEvent);
            listBox1.SelectedItem = newEvent;
            // Called directly as well. The handler reads only listBox1.SelectedItem, so null
            // arguments are fine. It ends by clearing SomethingChanged, which is why the flag is
            // set after it.
            listBox1_SelectedIndexChanged(null, null);
            // The new event is not saved yet.
            SomethingChanged = true;

            // Refills the pairing combos so the new title can be chosen.
            fillPairingCombos();
        }

        /// <summary>
        /// Apply the edits to the current event and save the data to disk
        /// </summary>
        private void ButtonSaveAndSend_Click(object sender, EventArgs e)
        {

            //apply changes to event in memory            
            currentEvent.Clear();
            // currentEvent is cleared first so removed rows vanish. Clones are stored so later
            // grid edits cannot reach the saved event.
            foreach (Diver d in shadowDiverList)
                currentEvent.Add(d.Clone() as Diver);
            currentEvent.EventTitle = TextBoxEventTitle.Text;
            SomethingChanged = false;
            // Pairings are stored by index, so a renamed event stays paired. The refill only
            // updates the shown text.
            fillPairingCombos();

            // Written to disk only after the in-memory event has been updated.
            DivingData.SaveDataToDisk();
        }

        /// <summary>
        /// Loads the selected event into the title box and shadow list. With no selection, the
        /// editor is locked but the shadow list and currentEvent are left as they were.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem != null)
            {
                dataGridView1.Enabled = true;
                TextBoxEventTitle.Enabled = true;
                LabelEventTitle.Enabled = true;

                //copy data from memory to shadow list
                currentEvent = listBox1.SelectedItem as DivingEvent;
                // Assigning the title raises TextBoxEventTitle_TextChanged, which sets
                // SomethingChanged; it is cleared once the event is loaded.
                TextBoxEventTitle.Text = currentEvent.EventTitle;

                // Clear and Add raise Reset and ItemAdded, not ItemChanged, so reloading the
                // shadow list does not mark it dirty. The grid is unbound meanwhile, here and at
                // the other refills: Mono's grid throws when a shown, empty list gets a first item.
                dataGridView1.DataSource = null;
                shadowDiverList.Clear();
                foreach (Diver d in currentEvent)
                    shadowDiverList.Add(d.Clone() as Diver);
                dataGridView1.DataSource = shadowDiverList;
                TextBoxEventTitle.Focus();

                LabelDiverCount.Text = string.Format("Divers In Event: {0}", shadowDiverList.Count);
                // Set last, after the title assignment and refill, both of which can set the flag
                // along the way.
                SomethingChanged = false;
            }
            else
            {
                dataGridView1.Enabled = false;
                TextBoxEventTitle.Enabled = false;
                LabelEventTitle.Enabled = false;
            }
        }

        //copy back the record from memory into shadow lists and title
        private void ButtonRevert_Click(object sender, EventArgs e)
        {
            // This assignment raises TextBoxEventTitle_TextChanged and marks a change. The clear
            // at the end of the method must come after it.
            TextBoxEventTitle.Text = currentEvent.EventTitle;
            dataGridView1.DataSource = null;
            shadowDiverList.Clear();
            foreach (Diver d in currentEvent)
                shadowDiverList.Add(d.Clone() as Diver);
            dataGridView1.DataSource = shadowDiverList;
            SomethingChanged = false;
            LabelDiverCount.Text = string.Format("Divers In Event: {0}", shadowDiverList.Count);
        }

        #endregion

        #region Combo Name Format

        /// <summary>
        /// Splits each item at its first '(' into a name and an example. "Last Name (Doe)" draws
        /// "Last Name " at the left and "(Doe)" right-aligned in the same bounds. Every item must
        /// therefore contain '('.
        /// </summary>
        private void ComboBoxNameFormat_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.State == DrawItemState.Focus) e.DrawFocusRectangle();
            // Index is -1 when nothing is selected. Only the background is drawn then.
            if (e.Index < 0) return;

            string s = ComboBoxNameFormat.Items[e.Index] as string;
            string formatName = s.Substring(0, s.IndexOf('('));
            string example = s.Substring(s.IndexOf('('));

            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            using (StringFormat sf = new StringFormat())
            {
                e.Graphics.DrawString(formatName, e.Font, brush, e.Bounds);

                sf.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(example, e.Font, brush, e.Bounds, sf);
            }
        }

        /// <summary>
        /// The range check skips the header row (-1) and any row past the list, such as the grid's
        /// blank new row.
        /// </summary>
        private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contextMenuDataRow >= 0 && contextMenuDataRow < shadowDiverList.Count)
            {
                // RemoveAt also raises ItemDeleted, which updates the same label and flag through
                // the ListChanged handler.
                shadowDiverList.RemoveAt(contextMenuDataRow);
                LabelDiverCount.Text = string.Format("Divers In Event: {0}", shadowDiverList.Count);
                SomethingChanged = true;
            }
        }

        /// <summary>
        /// The row menu is offered for every row. Delete is enabled only for rows backed by a diver
        /// in the shadow list.
        /// </summary>
        private void dataGridView1_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < shadowDiverList.Count)
                deleteRowToolStripMenuItem.Enabled = true;
            else
                deleteRowToolStripMenuItem.Enabled = false;

            e.ContextMenuStrip = ContextMenuStripDataRow;
            // Remembered for the menu item handlers, which run after the menu closes.
            contextMenuDataRow = e.RowIndex;
        }

        /// <summary>
        /// Inserts a blank diver before the clicked row. Right-clicking row 2 puts the new diver at
        /// index 2 and moves the old row 2 to index 3.
        /// </summary>
        private void insertRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridView1.DataSource = null;
            shadowDiverList.Insert(contextMenuDataRow, new Diver());
            dataGridView1.DataSource = shadowDiverList;
            SomethingChanged = true;
        }

        /// <summary>
        /// Removes the selected event from the list and updates the pairings to match.
        /// </summary>
        private void deleteEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem != null)
            {
                // Pairings are kept by index, so first a timer on this event is cleared and one on
                // a later event moves up with it.
                foreach (ComboBox combo in new[] { ComboBoxPairing1, ComboBoxPairing2, ComboBoxPairing3, ComboBoxPairing4 })
                    combo.SelectedIndex = combo.SelectedIndex == listBox1.SelectedIndex ? -1 : combo.SelectedIndex - (combo.SelectedIndex > listBox1.SelectedIndex ? 1 : 0);
                // The bound list box drops the event and may move its selection to another item.
                DivingData.Events.Remove(listBox1.SelectedItem as DivingEvent);
                fillPairingCombos(); //update
                shadowDiverList.Clear();
                // currentEvent may still be the deleted event, and the shadow list was just
                // emptied: load the event the list box selects now, or lock the editor if none.
                listBox1_SelectedIndexChanged(null, null);
                // Cleared after the reload, since nothing unsaved remains once the deleted event
                // is gone.
                SomethingChanged = false;
            }
        }

        /// <summary>
        /// Any title change marks a change, including changes made by code. The loaders clear the
        /// flag after setting the title.
        /// </summary>
        private void TextBoxEventTitle_TextChanged(object sender, EventArgs e)
        {
            SomethingChanged = true;
        }

        /// <summary>
        /// The item position is cast straight to the NameFormat enum, so the item order must match
        /// the enum order.
        /// </summary>
        private void ComboBoxNameFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComboBoxNameFormat.SelectedIndex >= 0)
                DivingData.NameFormat = (NameFormat)ComboBoxNameFormat.SelectedIndex;
        }
        #endregion

        /// <summary>
        /// Each of the four timer rows is shown only while its scoreboard input's port is open, so
        /// owner.scoreboardInputs needs at least four entries. For the enhanced scoreboard type,
        /// the row shows a Leaderboard Options button instead of the pairing combo and Clear
        /// button. Closed rows are hidden entirely.
        /// </summary>
        internal void Form_Diving_Load(object sender, EventArgs e)
        {
            if (owner.scoreboardInputs[0].PortOpen)
            {
                LabelTimer1.Text = ((owner.scoreboardInputs[0] is WelvanixEnhancedScoreboard) ? "WELVANIX Timer #1    (Names from Gen7)" : "WELVANIX Timer #1");
                LabelTimer1.Visible = true;
                ComboBoxPairing1.Visible = !(owner.scoreboardInputs[0] is WelvanixEnhancedScoreboard);
                ButtonClear1.Visible = !(owner.scoreboardInputs[0] is WelvanixEnhancedScoreboard);
                BtnLb1.Visible = (owner.scoreboardInputs[0] is WelvanixEnhancedScoreboard);
            }
            else
            {
                LabelTimer1.Visible = false;
                ComboBoxPairing1.Visible = false;
                ButtonClear1.Visible = false;
                BtnLb1.Visible = false;
            }
            if (owner.scoreboardInputs[1].PortOpen)
            {
                LabelTimer2.Text = ((owner.scoreboardInputs[1] is WelvanixEnhancedScoreboard) ? "WELVANIX Timer #2    (Names from Gen7)" : "WELVANIX Timer #2");
                LabelTimer2.Visible = true;
                ComboBoxPairing2.Visible = !(owner.scoreboardInputs[1] is WelvanixEnhancedScoreboard);
                ButtonClear2.Visible = !(owner.scoreboardInputs[1] is WelvanixEnhancedScoreboard);
                BtnLb2.Visible = (owner.scoreboardInputs[1] is WelvanixEnhancedScoreboard);
            }
            else
            {
                LabelTimer2.Visible = false;
                ComboBoxPairing2.Visible = false;
                ButtonClear2.Visible = false;
                BtnLb2.Visible = false;
            }
            if (owner.scoreboardInputs[2].PortOpen)
            {
                LabelTimer3.Text = ((owner.scoreboardInputs[2] is WelvanixEnhancedScoreboard) ? "WELVANIX Timer #3    (Names from Gen7)" : "WELVANIX Timer #3");
                LabelTimer3.Visible = true;
                ComboBoxPairing3.Visible = !(owner.scoreboardInputs[2] is WelvanixEnhancedScoreboard);
                ButtonClear3.Visible = !(owner.scoreboardInputs[2] is WelvanixEnhancedScoreboard);
                BtnLb3.Visible = (owner.scoreboardInputs[2] is WelvanixEnhancedScoreboard);
            }
            else
            {
                LabelTimer3.Visible = false;
                ComboBoxPairing3.Visible = false;
                ButtonClear3.Visible = false;
                BtnLb3.Visible = false;
            }
            if (owner.scoreboardInputs[3].PortOpen)
            {
                LabelTimer4.Text = ((owner.scoreboardInputs[3] is WelvanixEnhancedScoreboard) ? "WELVANIX Timer #4    (Names from Gen7)" : "WELVANIX Timer #4");
                LabelTimer4.Visible = true;
                ComboBoxPairing4.Visible = !(owner.scoreboardInputs[3] is WelvanixEnhancedScoreboard);
                ButtonClear4.Visible = !(owner.scoreboardInputs[3] is WelvanixEnhancedScoreboard);
                BtnLb4.Visible = (owner.scoreboardInputs[3] is WelvanixEnhancedScoreboard);
            }
            else
            {
                LabelTimer4.Visible = false;
                ComboBoxPairing4.Visible = false;
                ButtonClear4.Visible = false;
                BtnLb4.Visible = false;
            }

            //restore indexes
            ComboBoxNameFormat.SelectedIndex = (int)DivingData.NameFormat;
            ComboBoxNameCasing.SelectedIndex = (int)DivingData.NameCasing;
            // The constructor already filled the combos, so Items.Count is the event count. A
            // stored pairing past the last event leaves its combo unselected.
            if (DivingData.DivingEventToTimerPairings[0] < ComboBoxPairing1.Items.Count)
                ComboBoxPairing1.SelectedIndex = DivingData.DivingEventToTimerPairings[0];
            if (DivingData.DivingEventToTimerPairings[1] < ComboBoxPairing2.Items.Count)
                ComboBoxPairing2.SelectedIndex = DivingData.DivingEventToTimerPairings[1];
            if (DivingData.DivingEventToTimerPairings[2] < ComboBoxPairing3.Items.Count)
                ComboBoxPairing3.SelectedIndex = DivingData.DivingEventToTimerPairings[2];
            if (DivingData.DivingEventToTimerPairings[3] < ComboBoxPairing4.Items.Count)
                ComboBoxPairing4.SelectedIndex = DivingData.DivingEventToTimerPairings[3];
            // Missing keys fall back to false and an empty path. Setting Checked raises
            // CheckedChanged, which enables the matching Browse button.
            CheckBoxNextDiver.Checked = dlc.Config.GetValue("AutoSwitch", "OnNextDiverEnabled", false);
            CheckBoxScoresRcvd.Checked = dlc.Config.GetValue("AutoSwitch", "OnDiverScoresEnabled", false);
            TextBoxNextDiver.Text = dlc.Config.GetValue("AutoSwitch", "OnNextDiverFile", "");
            TextBoxScoresRcvd.Text = dlc.Config.GetValue("AutoSwitch", "OnDiverScoresFile", "");

            // Shows the stored cast-out options. Only the cast-out Save button writes them back.
            CheckBoxStrikethroughCastOut.Checked = DivingData.StrikethroughCastOut;
            CheckBoxFadeCastOut.Checked = DivingData.FadeCastOut;

        }

        /// <summary>
        /// -1 unpairs the timer. ComboBoxPairing_SelectedIndexChanged then stores -1 for that
        /// timer.
        /// </summary>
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

        private void ButtonClear5_Click(object sender, EventArgs e)
        {
            ComboBoxPairing5.SelectedIndex = -1;
        }

        /// <summary>
        /// Shared handler for every pairing combo. Tag "1".."5" maps to slots 0..4, so
        /// ComboBoxPairing3 with Tag "3" writes slot 2. A slot past the array's length is not
        /// written. The pairing is stored in memory here; nothing is saved to disk.
        /// </summary>
        private void ComboBoxPairing_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = Convert.ToInt32((sender as ComboBox).Tag) - 1;  //"zero" based inexing
            if (DivingData.DivingEventToTimerPairings.Length > index)   //only if it is there...
            {
                DivingData.DivingEventToTimerPairings[index] = (sender as ComboBox).SelectedIndex;
            }
        }

        /// <summary>
        /// Imports either an XML event or a plain name list picked by the user.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            string nameFilter = "Diving Names | *.xml;*.txt";
            nameFilter += "|Text Files (*.txt)|*.txt|XML Files (*.xml)|*.xml";
            ofd.Filter = nameFilter;

            ofd.Title = "Select Diving Names Text File";
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                bool fileIsXml = false;
                //check first line for xml header
                using (System.IO.StreamReader sr = System.IO.File.OpenText(ofd.FileName))
                {
                    string s = sr.ReadLine();
                    // A first line that contains "xml" anywhere, such as an XML declaration, sends
                    // the file down the XML path.
                    if (s != null && s.Contains("xml"))
                        fileIsXml = true;
                }

                if (fileIsXml)
                {
                    DivingEvent importedEvent = DivingData.LoadEventFromXML(ofd.FileName);
                    if (importedEvent != null)
                    {
                        // The shadow list is reloaded from importedEvent directly and the count taken
                        // from importedEvent, whatever the list box selection ends up being.
                        listBox1.SelectedItem = importedEvent;
                        listBox1_SelectedIndexChanged(null, null);
                        fillPairingCombos();

                        dataGridView1.DataSource = null;
                        shadowDiverList.Clear();
                        foreach (Diver d in importedEvent)
                            shadowDiverList.Add(d.Clone() as Diver);
                        dataGridView1.DataSource = shadowDiverList;

                        LabelDiverCount.Text = string.Format("Divers In Event: {0}", importedEvent.Count);
                    }
                    else
                        MessageBox.Show(this, "This XML file is not a proper dive list.");
                }
                else
                {
                    //create new event
                    DivingEvent newEvent = new DivingEvent();
                    newEvent.EventTitle = "New Event";
                    DivingData.Events.Add(newEvent);
                    listBox1.SelectedItem = newEvent;
                    listBox1_SelectedIndexChanged(null, null);
                    fillPairingCombos();

                    //open the file and read all non empty lines.
                    using (System.IO.StreamReader sr = System.IO.File.OpenText(ofd.FileName))
                    {
                        string s;
                        while ((s = sr.ReadLine()) != null)
                        {
                            // Blank and whitespace-only lines are skipped.
                            if (!String.IsNullOrEmpty(s.Trim()))
                            {
                                Diver d = new Diver();
                                // The whole line, untrimmed, becomes the last name. First name and
                                // team are left as new Diver sets them.
                                d.LastName = s;
                                newEvent.Add(d);
                            }
                        }
                        dataGridView1.DataSource = null;
                        shadowDiverList.Clear();
                        foreach (Diver d in newEvent)
                            shadowDiverList.Add(d.Clone() as Diver);
                        dataGridView1.DataSource = shadowDiverList;

                        LabelDiverCount.Text = string.Format("Divers In Event: {0}", newEvent.Count);

                    }
                }
                // Runs after either branch, including when the XML file was rejected.
                DivingData.SaveDataToDisk();
            }
        }

        /// <summary>
        /// Exports currentEvent as stored, not the shadow list, so unsaved grid edits are not in
        /// the file. No file filter is set.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Save Diving Event to XML";
            sfd.RestoreDirectory = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                DivingData.SaveEventToXML(currentEvent, sfd.FileName);
            }
        }

        #region Autoswitch

        /// <summary>
        /// Autoswitch choices are kept in config only when this button is pressed. Ticking a box
        /// alone stores nothing.
        /// </summary>
        private void ButtonSaveAutoSwitch_Click(object sender, EventArgs e)
        {
            dlc.Config.SetValue("AutoSwitch", "OnNextDiverEnabled", CheckBoxNextDiver.Checked);
            dlc.Config.SetValue("AutoSwitch", "OnDiverScoresEnabled", CheckBoxScoresRcvd.Checked);
            dlc.Config.SetValue("AutoSwitch", "OnNextDiverFile", TextBoxNextDiver.Text);
            dlc.Config.SetValue("AutoSwitch", "OnDiverScoresFile", TextBoxScoresRcvd.Text);
        }

        /// <summary>
        /// The path text boxes are read-only, so Browse is the only way to set a path, and it works
        /// only while its box is ticked.
        /// </summary>
        private void CheckBoxNextDiver_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
                ButtonBrowseNextDiver.Enabled = true;
            else
                ButtonBrowseNextDiver.Enabled = false;
        }

        private void CheckBoxScoresRcvd_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
                ButtonBrowseScoresRcvd.Enabled = true;
            else
                ButtonBrowseScoresRcvd.Enabled = false;
        }

        private void ButtonBrowseNextDiver_Click(object sender, EventArgs e)
        {
            //filter with supported file types
            String nameFilter = "";
            nameFilter += "Template Files (*.tpl)|*.tpl";
            nameFilter += "|Image Files (*.bmp;*.jpg;*.jpeg;*.gif;*.png)|*.BMP;*.JPG;*.jpeg;*.GIF;*.PNG";
            nameFilter += "|Video Files (*.mpg;*.avi;*.wmv)|*.mpg;*.avi;*.wmv";
            nameFilter += "|All files (*.*)|*.*";
            // Cleared because openFileDialog1 is shared with the scores-received browse, and it
            // would otherwise show the last file chosen.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = nameFilter;

            openFileDialog1.Title = "Select 'On Next Diver' Autoswitch item";
            openFileDialog1.Multiselect = false;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                TextBoxNextDiver.Text = openFileDialog1.FileName;
        }

        private void ButtonBrowseScoresRcvd_Click(object sender, EventArgs e)
        {
            //filter with supported file types
            String nameFilter = "";
            nameFilter += "Template Files (*.tpl)|*.tpl";
            nameFilter += "|Image Files (*.bmp;*.jpg;*.jpeg;*.gif;*.png)|*.BMP;*.JPG;*.jpeg;*.GIF;*.PNG";
            nameFilter += "|Video Files (*.mpg;*.avi;*.wmv)|*.mpg;*.avi;*.wmv";
            nameFilter += "|All files (*.*)|*.*";
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = nameFilter;

            openFileDialog1.Title = "Select 'On Scores Received' Autoswitch item";
            openFileDialog1.Multiselect = false;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                TextBoxScoresRcvd.Text = openFileDialog1.FileName;
        }

        #endregion

        /// <summary>
        /// Cast-out Save copies both check boxes into DivingData. The button next to it reads them
        /// back.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DivingData.StrikethroughCastOut = CheckBoxStrikethroughCastOut.Checked;
            DivingData.FadeCastOut = CheckBoxFadeCastOut.Checked;
        }

        /// <summary>
        /// Cast-out Revert restores the check boxes from DivingData and discards unsaved ticks.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            CheckBoxStrikethroughCastOut.Checked = DivingData.StrikethroughCastOut;
            CheckBoxFadeCastOut.Checked = DivingData.FadeCastOut;
        }

        /// <summary>
        /// Draws the item text as is, with no split like the name-format combo.
        /// </summary>
        private void ComboBoxNameCasing_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.State == DrawItemState.Focus) e.DrawFocusRectangle();
            if (e.Index < 0) return;

            string s = (sender as ComboBox).Items[e.Index] as string;

            e.Graphics.DrawString(s, e.Font, new SolidBrush(e.ForeColor), e.Bounds);
        }

        /// <summary>
        /// The casing position is cast to the NameCasing enum, so the item order must match the
        /// enum.
        /// </summary>
        private void ComboBoxNameCasing_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComboBoxNameFormat.SelectedIndex >= 0)
                DivingData.NameCasing = (NameCasing)ComboBoxNameCasing.SelectedIndex;
        }

        /// <summary>
        /// The button's Tag "1".."4" is a 1-based timer number that suffixes each config key, so
        /// button 2 uses "CutOffDiving2". Missing keys give 0.5, 0, 1 and 1.
        /// </summary>
        private void LeaderboardOptions_Click(object sender, EventArgs e)
        {
            int timerIndex = int.Parse((string)(sender as Button).Tag);
            Form_ScoresResultOptions f = new Form_ScoresResultOptions();

            f.Text = string.Format("Leaderboard for Timer {0} Display Options", timerIndex);
            f.ShowNameFormat = false;
            f.NumericDisplayTime.Value = (decimal)dlc.Config.GetValue("DivingResults", string.Format("DisplayTimeDiving{0}", timerIndex), 0.5);
            f.ComboBoxDisplayMode.SelectedIndex = dlc.Config.GetValue("DivingResults", string.Format("DisplayModeDiving{0}", timerIndex), 0);
            f.NumericCutOff.Value = dlc.Config.GetValue("DivingResults", string.Format("CutOffDiving{0}", timerIndex), 1);
            f.NumericItemCount.Value = dlc.Config.GetValue("DivingResults", string.Format("ItemCountDiving{0}", timerIndex), 1);

            // Cancel leaves the config as it was. OK writes all four values back.
            if (f.ShowDialog() == DialogResult.OK)
            {
                dlc.Config.SetValue("DivingResults", string.Format("DisplayModeDiving{0}", timerIndex), f.ComboBoxDisplayMode.SelectedIndex);
                dlc.Config.SetValue("DivingResults", string.Format("DisplayTimeDiving{0}", timerIndex), f.NumericDisplayTime.Value);
                dlc.Config.SetValue("DivingResults", string.Format("CutOffDiving{0}", timerIndex), f.NumericCutOff.Value);
                dlc.Config.SetValue("DivingResults", string.Format("ItemCountDiving{0}", timerIndex), f.NumericItemCount.Value);
                //reinit settings in scoreboard instance
                (owner.scoreboardInputs[timerIndex - 1] as WelvanixEnhancedScoreboard)?.InitSettings();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the two context menus so Dispose releases them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components, then lets DockContent dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the event handlers used above, sets the Tag strings the
        /// pairing and leaderboard handlers parse, and sets HideOnClose. The placeholder items in
        /// listBox1 and ComboBoxPairing1 are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Diving));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteEventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Team = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContextMenuStripDataRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TextBoxEventTitle = new System.Windows.Forms.TextBox();
            this.LabelEventTitle = new System.Windows.Forms.Label();
            this.ButtonClearList = new System.Windows.Forms.Button();
            this.ButtonAddEvent = new System.Windows.Forms.Button();
            this.ButtonSaveAndSend = new System.Windows.Forms.Button();
            this.ButtonRevert = new System.Windows.Forms.Button();
            this.ComboBoxNameFormat = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtnLb5 = new System.Windows.Forms.Button();
            this.BtnLb4 = new System.Windows.Forms.Button();
            this.BtnLb3 = new System.Windows.Forms.Button();
            this.BtnLb2 = new System.Windows.Forms.Button();
            this.BtnLb1 = new System.Windows.Forms.Button();
            this.ButtonClear5 = new System.Windows.Forms.Button();
            this.ComboBoxPairing5 = new System.Windows.Forms.ComboBox();
            this.LabelTimer5 = new System.Windows.Forms.Label();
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
            this.button1 = new System.Windows.Forms.Button();
            this.LabelDiverCount = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ButtonBrowseScoresRcvd = new System.Windows.Forms.Button();
            this.TextBoxScoresRcvd = new System.Windows.Forms.TextBox();
            this.CheckBoxScoresRcvd = new System.Windows.Forms.CheckBox();
            this.ButtonSaveAutoSwitch = new System.Windows.Forms.Button();
            this.ButtonBrowseNextDiver = new System.Windows.Forms.Button();
            this.TextBoxNextDiver = new System.Windows.Forms.TextBox();
            this.CheckBoxNextDiver = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.CheckBoxFadeCastOut = new System.Windows.Forms.CheckBox();
            this.CheckBoxStrikethroughCastOut = new System.Windows.Forms.CheckBox();
            this.ComboBoxNameCasing = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.ContextMenuStripDataRow.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 20;
            this.listBox1.Items.AddRange(new object[] {
            "Boys 13 and Under 1M"});
            this.listBox1.Location = new System.Drawing.Point(18, 38);
            this.listBox1.Margin = new System.Windows.Forms.Padding(4);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(206, 424);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteEventToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(183, 34);
            // 
            // deleteEventToolStripMenuItem
            // 
            this.deleteEventToolStripMenuItem.Name = "deleteEventToolStripMenuItem";
            this.deleteEventToolStripMenuItem.Size = new System.Drawing.Size(182, 30);
            this.deleteEventToolStripMenuItem.Text = "Delete Event";
            this.deleteEventToolStripMenuItem.Click += new System.EventHandler(this.deleteEventToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Events:";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LastName,
            this.FirstName,
            this.Team});
            this.dataGridView1.Enabled = false;
            this.dataGridView1.Location = new System.Drawing.Point(236, 76);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(525, 372);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.dataGridView1_RowContextMenuStripNeeded);
            // 
            // LastName
            // 
            this.LastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LastName.DataPropertyName = "LastName";
            this.LastName.HeaderText = "Last Name";
            this.LastName.Name = "LastName";
            // 
            // FirstName
            // 
            this.FirstName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FirstName.DataPropertyName = "FirstName";
            this.FirstName.HeaderText = "First Name";
            this.FirstName.Name = "FirstName";
            // 
            // Team
            // 
            this.Team.DataPropertyName = "Team";
            this.Team.HeaderText = "Team";
            this.Team.Name = "Team";
            this.Team.Width = 75;
            // 
            // ContextMenuStripDataRow
            // 
            this.ContextMenuStripDataRow.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ContextMenuStripDataRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowToolStripMenuItem,
            this.insertRowToolStripMenuItem});
            this.ContextMenuStripDataRow.Name = "ContextMenuStripDataRow";
            this.ContextMenuStripDataRow.ShowImageMargin = false;
            this.ContextMenuStripDataRow.Size = new System.Drawing.Size(149, 64);
            // 
            // deleteRowToolStripMenuItem
            // 
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(148, 30);
            this.deleteRowToolStripMenuItem.Text = "Delete Row";
            this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
            // 
            // insertRowToolStripMenuItem
            // 
            this.insertRowToolStripMenuItem.Name = "insertRowToolStripMenuItem";
            this.insertRowToolStripMenuItem.Size = new System.Drawing.Size(148, 30);
            this.insertRowToolStripMenuItem.Text = "Insert Row";
            this.insertRowToolStripMenuItem.Click += new System.EventHandler(this.insertRowToolStripMenuItem_Click);
            // 
            // TextBoxEventTitle
            // 
            this.TextBoxEventTitle.Enabled = false;
            this.TextBoxEventTitle.Location = new System.Drawing.Point(336, 38);
            this.TextBoxEventTitle.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxEventTitle.Name = "TextBoxEventTitle";
            this.TextBoxEventTitle.Size = new System.Drawing.Size(422, 26);
            this.TextBoxEventTitle.TabIndex = 4;
            this.TextBoxEventTitle.TextChanged += new System.EventHandler(this.TextBoxEventTitle_TextChanged);
            // 
            // LabelEventTitle
            // 
            this.LabelEventTitle.AutoSize = true;
            this.LabelEventTitle.Enabled = false;
            this.LabelEventTitle.Location = new System.Drawing.Point(236, 42);
            this.LabelEventTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelEventTitle.Name = "LabelEventTitle";
            this.LabelEventTitle.Size = new System.Drawing.Size(93, 20);
            this.LabelEventTitle.TabIndex = 5;
            this.LabelEventTitle.Text = "Event Title:";
            // 
            // ButtonClearList
            // 
            this.ButtonClearList.Location = new System.Drawing.Point(236, 482);
            this.ButtonClearList.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonClearList.Name = "ButtonClearList";
            this.ButtonClearList.Size = new System.Drawing.Size(92, 34);
            this.ButtonClearList.TabIndex = 6;
            this.ButtonClearList.Text = "Clear List";
            this.ButtonClearList.UseVisualStyleBackColor = true;
            this.ButtonClearList.Click += new System.EventHandler(this.ButtonClearList_Click);
            // 
            // ButtonAddEvent
            // 
            this.ButtonAddEvent.Location = new System.Drawing.Point(18, 482);
            this.ButtonAddEvent.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonAddEvent.Name = "ButtonAddEvent";
            this.ButtonAddEvent.Size = new System.Drawing.Size(112, 34);
            this.ButtonAddEvent.TabIndex = 7;
            this.ButtonAddEvent.Text = "Add Event";
            this.ButtonAddEvent.UseVisualStyleBackColor = true;
            this.ButtonAddEvent.Click += new System.EventHandler(this.ButtonAddEvent_Click);
            // 
            // ButtonSaveAndSend
            // 
            this.ButtonSaveAndSend.Enabled = false;
            this.ButtonSaveAndSend.Location = new System.Drawing.Point(627, 482);
            this.ButtonSaveAndSend.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonSaveAndSend.Name = "ButtonSaveAndSend";
            this.ButtonSaveAndSend.Size = new System.Drawing.Size(134, 34);
            this.ButtonSaveAndSend.TabIndex = 8;
            this.ButtonSaveAndSend.Text = "Save and Send";
            this.ButtonSaveAndSend.UseVisualStyleBackColor = true;
            this.ButtonSaveAndSend.Click += new System.EventHandler(this.ButtonSaveAndSend_Click);
            // 
            // ButtonRevert
            // 
            this.ButtonRevert.Enabled = false;
            this.ButtonRevert.Location = new System.Drawing.Point(506, 482);
            this.ButtonRevert.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonRevert.Name = "ButtonRevert";
            this.ButtonRevert.Size = new System.Drawing.Size(112, 34);
            this.ButtonRevert.TabIndex = 9;
            this.ButtonRevert.Text = "Revert";
            this.ButtonRevert.UseVisualStyleBackColor = true;
            this.ButtonRevert.Click += new System.EventHandler(this.ButtonRevert_Click);
            // 
            // ComboBoxNameFormat
            // 
            this.ComboBoxNameFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxNameFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxNameFormat.FormattingEnabled = true;
            this.ComboBoxNameFormat.Items.AddRange(new object[] {
            "Last Name (Doe)",
            "First Name (Jane)",
            "Last Name, First Name (Doe, John)",
            "First Name Last Name (Jane Doe)",
            "First Initial Last Name (J. Doe)",
            "First Name Last Initial (John D.)",
            "Last Name, First Initial (Doe, J)",
            "Synchro Diving (Smith/Jones)"});
            this.ComboBoxNameFormat.Location = new System.Drawing.Point(240, 525);
            this.ComboBoxNameFormat.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBoxNameFormat.Name = "ComboBoxNameFormat";
            this.ComboBoxNameFormat.Size = new System.Drawing.Size(523, 27);
            this.ComboBoxNameFormat.TabIndex = 11;
            this.ComboBoxNameFormat.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxNameFormat_DrawItem);
            this.ComboBoxNameFormat.SelectedIndexChanged += new System.EventHandler(this.ComboBoxNameFormat_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(22, 530);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(169, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "Divers' Name Format";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BtnLb5);
            this.groupBox1.Controls.Add(this.BtnLb4);
            this.groupBox1.Controls.Add(this.BtnLb3);
            this.groupBox1.Controls.Add(this.BtnLb2);
            this.groupBox1.Controls.Add(this.BtnLb1);
            this.groupBox1.Controls.Add(this.ButtonClear5);
            this.groupBox1.Controls.Add(this.ComboBoxPairing5);
            this.groupBox1.Controls.Add(this.LabelTimer5);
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
            this.groupBox1.Location = new System.Drawing.Point(21, 621);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(716, 234);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Event/Timer Pairings";
            // 
            // BtnLb5
            // 
            this.BtnLb5.Location = new System.Drawing.Point(501, 189);
            this.BtnLb5.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLb5.Name = "BtnLb5";
            this.BtnLb5.Size = new System.Drawing.Size(197, 34);
            this.BtnLb5.TabIndex = 19;
            this.BtnLb5.Tag = "5";
            this.BtnLb5.Text = "Leaderboard Options";
            this.BtnLb5.UseVisualStyleBackColor = true;
            this.BtnLb5.Click += new System.EventHandler(this.LeaderboardOptions_Click);
            // 
            // BtnLb4
            // 
            this.BtnLb4.Location = new System.Drawing.Point(501, 150);
            this.BtnLb4.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLb4.Name = "BtnLb4";
            this.BtnLb4.Size = new System.Drawing.Size(197, 34);
            this.BtnLb4.TabIndex = 18;
            this.BtnLb4.Tag = "4";
            this.BtnLb4.Text = "Leaderboard Options";
            this.BtnLb4.UseVisualStyleBackColor = true;
            this.BtnLb4.Click += new System.EventHandler(this.LeaderboardOptions_Click);
            // 
            // BtnLb3
            // 
            this.BtnLb3.Location = new System.Drawing.Point(501, 110);
            this.BtnLb3.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLb3.Name = "BtnLb3";
            this.BtnLb3.Size = new System.Drawing.Size(197, 34);
            this.BtnLb3.TabIndex = 17;
            this.BtnLb3.Tag = "3";
            this.BtnLb3.Text = "Leaderboard Options";
            this.BtnLb3.UseVisualStyleBackColor = true;
            this.BtnLb3.Click += new System.EventHandler(this.LeaderboardOptions_Click);
            // 
            // BtnLb2
            // 
            this.BtnLb2.Location = new System.Drawing.Point(501, 69);
            this.BtnLb2.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLb2.Name = "BtnLb2";
            this.BtnLb2.Size = new System.Drawing.Size(197, 34);
            this.BtnLb2.TabIndex = 16;
            this.BtnLb2.Tag = "2";
            this.BtnLb2.Text = "Leaderboard Options";
            this.BtnLb2.UseVisualStyleBackColor = true;
            this.BtnLb2.Click += new System.EventHandler(this.LeaderboardOptions_Click);
            // 
            // BtnLb1
            // 
            this.BtnLb1.Location = new System.Drawing.Point(501, 32);
            this.BtnLb1.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLb1.Name = "BtnLb1";
            this.BtnLb1.Size = new System.Drawing.Size(197, 34);
            this.BtnLb1.TabIndex = 15;
            this.BtnLb1.Tag = "1";
            this.BtnLb1.Text = "Leaderboard Options";
            this.BtnLb1.UseVisualStyleBackColor = true;
            this.BtnLb1.Click += new System.EventHandler(this.LeaderboardOptions_Click);
            // 
            // ButtonClear5
            // 
            this.ButtonClear5.Location = new System.Drawing.Point(381, 189);
            this.ButtonClear5.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonClear5.Name = "ButtonClear5";
            this.ButtonClear5.Size = new System.Drawing.Size(112, 34);
            this.ButtonClear5.TabIndex = 14;
            this.ButtonClear5.Text = "Clear";
            this.ButtonClear5.UseVisualStyleBackColor = true;
            this.ButtonClear5.Click += new System.EventHandler(this.ButtonClear5_Click);
            // 
            // ComboBoxPairing5
            // 
            this.ComboBoxPairing5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPairing5.FormattingEnabled = true;
            this.ComboBoxPairing5.Location = new System.Drawing.Point(124, 189);
            this.ComboBoxPairing5.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBoxPairing5.Name = "ComboBoxPairing5";
            this.ComboBoxPairing5.Size = new System.Drawing.Size(246, 28);
            this.ComboBoxPairing5.TabIndex = 13;
            this.ComboBoxPairing5.Tag = "5";
            this.ComboBoxPairing5.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPairing_SelectedIndexChanged);
            // 
            // LabelTimer5
            // 
            this.LabelTimer5.AutoSize = true;
            this.LabelTimer5.Location = new System.Drawing.Point(6, 194);
            this.LabelTimer5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelTimer5.Name = "LabelTimer5";
            this.LabelTimer5.Size = new System.Drawing.Size(113, 20);
            this.LabelTimer5.TabIndex = 12;
            this.LabelTimer5.Text = "WELVANIX Timer #5";
            // 
            // ButtonClear4
            // 
            this.ButtonClear4.Location = new System.Drawing.Point(381, 150);
            this.ButtonClear4.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonClear4.Name = "ButtonClear4";
            this.ButtonClear4.Size = new System.Drawing.Size(112, 34);
            this.ButtonClear4.TabIndex = 11;
            this.ButtonClear4.Text = "Clear";
            this.ButtonClear4.UseVisualStyleBackColor = true;
            this.ButtonClear4.Click += new System.EventHandler(this.ButtonClear4_Click);
            // 
            // ButtonClear3
            // 
            this.ButtonClear3.Location = new System.Drawing.Point(381, 110);
            this.ButtonClear3.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonClear3.Name = "ButtonClear3";
            this.ButtonClear3.Size = new System.Drawing.Size(112, 34);
            this.ButtonClear3.TabIndex = 10;
            this.ButtonClear3.Text = "Clear";
            this.ButtonClear3.UseVisualStyleBackColor = true;
            this.ButtonClear3.Click += new System.EventHandler(this.ButtonClear3_Click);
            // 
            // ButtonClear2
            // 
            this.ButtonClear2.Location = new System.Drawing.Point(381, 69);
            this.ButtonClear2.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonClear2.Name = "ButtonClear2";
            this.ButtonClear2.Size = new System.Drawing.Size(112, 34);
            this.ButtonClear2.TabIndex = 9;
            this.ButtonClear2.Text = "Clear";
            this.ButtonClear2.UseVisualStyleBackColor = true;
            this.ButtonClear2.Click += new System.EventHandler(this.ButtonClear2_Click);
            // 
            // ButtonClear1
            // 
            this.ButtonClear1.Location = new System.Drawing.Point(381, 32);
            this.ButtonClear1.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonClear1.Name = "ButtonClear1";
            this.ButtonClear1.Size = new System.Drawing.Size(112, 34);
            this.ButtonClear1.TabIndex = 8;
            this.ButtonClear1.Text = "Clear";
            this.ButtonClear1.UseVisualStyleBackColor = true;
            this.ButtonClear1.Click += new System.EventHandler(this.ButtonClear1_Click);
            // 
            // ComboBoxPairing4
            // 
            this.ComboBoxPairing4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPairing4.FormattingEnabled = true;
            this.ComboBoxPairing4.Location = new System.Drawing.Point(124, 150);
            this.ComboBoxPairing4.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBoxPairing4.Name = "ComboBoxPairing4";
            this.ComboBoxPairing4.Size = new System.Drawing.Size(246, 28);
            this.ComboBoxPairing4.TabIndex = 7;
            this.ComboBoxPairing4.Tag = "4";
            this.ComboBoxPairing4.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPairing_SelectedIndexChanged);
            // 
            // LabelTimer4
            // 
            this.LabelTimer4.AutoSize = true;
            this.LabelTimer4.Location = new System.Drawing.Point(6, 154);
            this.LabelTimer4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelTimer4.Name = "LabelTimer4";
            this.LabelTimer4.Size = new System.Drawing.Size(113, 20);
            this.LabelTimer4.TabIndex = 6;
            this.LabelTimer4.Text = "WELVANIX Timer #4";
            // 
            // ComboBoxPairing3
            // 
            this.ComboBoxPairing3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPairing3.FormattingEnabled = true;
            this.ComboBoxPairing3.Location = new System.Drawing.Point(124, 110);
            this.ComboBoxPairing3.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBoxPairing3.Name = "ComboBoxPairing3";
            this.ComboBoxPairing3.Size = new System.Drawing.Size(246, 28);
            this.ComboBoxPairing3.TabIndex = 5;
            this.ComboBoxPairing3.Tag = "3";
            this.ComboBoxPairing3.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPairing_SelectedIndexChanged);
            // 
            // LabelTimer3
            // 
            this.LabelTimer3.AutoSize = true;
            this.LabelTimer3.Location = new System.Drawing.Point(6, 114);
            this.LabelTimer3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelTimer3.Name = "LabelTimer3";
            this.LabelTimer3.Size = new System.Drawing.Size(113, 20);
            this.LabelTimer3.TabIndex = 4;
            this.LabelTimer3.Text = "WELVANIX Timer #3";
            // 
            // ComboBoxPairing2
            // 
            this.ComboBoxPairing2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPairing2.FormattingEnabled = true;
            this.ComboBoxPairing2.Location = new System.Drawing.Point(124, 69);
            this.ComboBoxPairing2.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBoxPairing2.Name = "ComboBoxPairing2";
            this.ComboBoxPairing2.Size = new System.Drawing.Size(246, 28);
            this.ComboBoxPairing2.TabIndex = 3;
            this.ComboBoxPairing2.Tag = "2";
            this.ComboBoxPairing2.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPairing_SelectedIndexChanged);
            // 
            // LabelTimer2
            // 
            this.LabelTimer2.AutoSize = true;
            this.LabelTimer2.Location = new System.Drawing.Point(6, 74);
            this.LabelTimer2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelTimer2.Name = "LabelTimer2";
            this.LabelTimer2.Size = new System.Drawing.Size(113, 20);
            this.LabelTimer2.TabIndex = 2;
            this.LabelTimer2.Text = "WELVANIX Timer #2";
            // 
            // ComboBoxPairing1
            // 
            this.ComboBoxPairing1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPairing1.FormattingEnabled = true;
            this.ComboBoxPairing1.Items.AddRange(new object[] {
            "eVENT1",
            "event2",
            "event3\t",
            ""});
            this.ComboBoxPairing1.Location = new System.Drawing.Point(124, 28);
            this.ComboBoxPairing1.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBoxPairing1.Name = "ComboBoxPairing1";
            this.ComboBoxPairing1.Size = new System.Drawing.Size(246, 28);
            this.ComboBoxPairing1.TabIndex = 1;
            this.ComboBoxPairing1.Tag = "1";
            this.ComboBoxPairing1.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPairing_SelectedIndexChanged);
            // 
            // LabelTimer1
            // 
            this.LabelTimer1.AutoSize = true;
            this.LabelTimer1.Location = new System.Drawing.Point(6, 33);
            this.LabelTimer1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelTimer1.Name = "LabelTimer1";
            this.LabelTimer1.Size = new System.Drawing.Size(113, 20);
            this.LabelTimer1.TabIndex = 0;
            this.LabelTimer1.Text = "WELVANIX Timer #1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(152, 482);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 34);
            this.button1.TabIndex = 13;
            this.button1.Text = "Import";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // LabelDiverCount
            // 
            this.LabelDiverCount.AutoSize = true;
            this.LabelDiverCount.Location = new System.Drawing.Point(236, 453);
            this.LabelDiverCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LabelDiverCount.Name = "LabelDiverCount";
            this.LabelDiverCount.Size = new System.Drawing.Size(133, 20);
            this.LabelDiverCount.TabIndex = 14;
            this.LabelDiverCount.Text = "Divers In Event: ";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(336, 482);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(81, 34);
            this.button2.TabIndex = 15;
            this.button2.Text = "Export";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ButtonBrowseScoresRcvd);
            this.groupBox2.Controls.Add(this.TextBoxScoresRcvd);
            this.groupBox2.Controls.Add(this.CheckBoxScoresRcvd);
            this.groupBox2.Controls.Add(this.ButtonSaveAutoSwitch);
            this.groupBox2.Controls.Add(this.ButtonBrowseNextDiver);
            this.groupBox2.Controls.Add(this.TextBoxNextDiver);
            this.groupBox2.Controls.Add(this.CheckBoxNextDiver);
            this.groupBox2.Location = new System.Drawing.Point(18, 888);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(742, 112);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Auto Switch";
            // 
            // ButtonBrowseScoresRcvd
            // 
            this.ButtonBrowseScoresRcvd.Enabled = false;
            this.ButtonBrowseScoresRcvd.Location = new System.Drawing.Point(489, 66);
            this.ButtonBrowseScoresRcvd.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonBrowseScoresRcvd.Name = "ButtonBrowseScoresRcvd";
            this.ButtonBrowseScoresRcvd.Size = new System.Drawing.Size(112, 34);
            this.ButtonBrowseScoresRcvd.TabIndex = 22;
            this.ButtonBrowseScoresRcvd.Text = "Browse...";
            this.ButtonBrowseScoresRcvd.UseVisualStyleBackColor = true;
            this.ButtonBrowseScoresRcvd.Click += new System.EventHandler(this.ButtonBrowseScoresRcvd_Click);
            // 
            // TextBoxScoresRcvd
            // 
            this.TextBoxScoresRcvd.Location = new System.Drawing.Point(231, 69);
            this.TextBoxScoresRcvd.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxScoresRcvd.Name = "TextBoxScoresRcvd";
            this.TextBoxScoresRcvd.ReadOnly = true;
            this.TextBoxScoresRcvd.Size = new System.Drawing.Size(246, 26);
            this.TextBoxScoresRcvd.TabIndex = 21;
            // 
            // CheckBoxScoresRcvd
            // 
            this.CheckBoxScoresRcvd.AutoSize = true;
            this.CheckBoxScoresRcvd.Location = new System.Drawing.Point(9, 72);
            this.CheckBoxScoresRcvd.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBoxScoresRcvd.Name = "CheckBoxScoresRcvd";
            this.CheckBoxScoresRcvd.Size = new System.Drawing.Size(194, 24);
            this.CheckBoxScoresRcvd.TabIndex = 20;
            this.CheckBoxScoresRcvd.Text = "On Scores Received:";
            this.CheckBoxScoresRcvd.UseVisualStyleBackColor = true;
            this.CheckBoxScoresRcvd.CheckedChanged += new System.EventHandler(this.CheckBoxScoresRcvd_CheckedChanged);
            // 
            // ButtonSaveAutoSwitch
            // 
            this.ButtonSaveAutoSwitch.Location = new System.Drawing.Point(639, 45);
            this.ButtonSaveAutoSwitch.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonSaveAutoSwitch.Name = "ButtonSaveAutoSwitch";
            this.ButtonSaveAutoSwitch.Size = new System.Drawing.Size(75, 34);
            this.ButtonSaveAutoSwitch.TabIndex = 19;
            this.ButtonSaveAutoSwitch.Text = "Save";
            this.ButtonSaveAutoSwitch.UseVisualStyleBackColor = true;
            this.ButtonSaveAutoSwitch.Click += new System.EventHandler(this.ButtonSaveAutoSwitch_Click);
            // 
            // ButtonBrowseNextDiver
            // 
            this.ButtonBrowseNextDiver.Enabled = false;
            this.ButtonBrowseNextDiver.Location = new System.Drawing.Point(489, 22);
            this.ButtonBrowseNextDiver.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonBrowseNextDiver.Name = "ButtonBrowseNextDiver";
            this.ButtonBrowseNextDiver.Size = new System.Drawing.Size(112, 34);
            this.ButtonBrowseNextDiver.TabIndex = 18;
            this.ButtonBrowseNextDiver.Text = "Browse...";
            this.ButtonBrowseNextDiver.UseVisualStyleBackColor = true;
            this.ButtonBrowseNextDiver.Click += new System.EventHandler(this.ButtonBrowseNextDiver_Click);
            // 
            // TextBoxNextDiver
            // 
            this.TextBoxNextDiver.Location = new System.Drawing.Point(231, 26);
            this.TextBoxNextDiver.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxNextDiver.Name = "TextBoxNextDiver";
            this.TextBoxNextDiver.ReadOnly = true;
            this.TextBoxNextDiver.Size = new System.Drawing.Size(246, 26);
            this.TextBoxNextDiver.TabIndex = 17;
            // 
            // CheckBoxNextDiver
            // 
            this.CheckBoxNextDiver.AutoSize = true;
            this.CheckBoxNextDiver.Location = new System.Drawing.Point(9, 28);
            this.CheckBoxNextDiver.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBoxNextDiver.Name = "CheckBoxNextDiver";
            this.CheckBoxNextDiver.Size = new System.Drawing.Size(146, 24);
            this.CheckBoxNextDiver.TabIndex = 16;
            this.CheckBoxNextDiver.Text = "On Next Diver:";
            this.CheckBoxNextDiver.UseVisualStyleBackColor = true;
            this.CheckBoxNextDiver.CheckedChanged += new System.EventHandler(this.CheckBoxNextDiver_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.CheckBoxFadeCastOut);
            this.groupBox3.Controls.Add(this.CheckBoxStrikethroughCastOut);
            this.groupBox3.Location = new System.Drawing.Point(769, 38);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(224, 142);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Cast-out Options";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(116, 98);
            this.button4.Margin = new System.Windows.Forms.Padding(4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(92, 34);
            this.button4.TabIndex = 3;
            this.button4.Text = "Revert";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(15, 98);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(92, 34);
            this.button3.TabIndex = 2;
            this.button3.Text = "Save";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // CheckBoxFadeCastOut
            // 
            this.CheckBoxFadeCastOut.AutoSize = true;
            this.CheckBoxFadeCastOut.Location = new System.Drawing.Point(9, 66);
            this.CheckBoxFadeCastOut.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBoxFadeCastOut.Name = "CheckBoxFadeCastOut";
            this.CheckBoxFadeCastOut.Size = new System.Drawing.Size(72, 24);
            this.CheckBoxFadeCastOut.TabIndex = 1;
            this.CheckBoxFadeCastOut.Text = "Fade";
            this.CheckBoxFadeCastOut.UseVisualStyleBackColor = true;
            // 
            // CheckBoxStrikethroughCastOut
            // 
            this.CheckBoxStrikethroughCastOut.AutoSize = true;
            this.CheckBoxStrikethroughCastOut.Location = new System.Drawing.Point(9, 33);
            this.CheckBoxStrikethroughCastOut.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBoxStrikethroughCastOut.Name = "CheckBoxStrikethroughCastOut";
            this.CheckBoxStrikethroughCastOut.Size = new System.Drawing.Size(134, 24);
            this.CheckBoxStrikethroughCastOut.TabIndex = 0;
            this.CheckBoxStrikethroughCastOut.Text = "Strikethrough";
            this.CheckBoxStrikethroughCastOut.UseVisualStyleBackColor = true;
            // 
            // ComboBoxNameCasing
            // 
            this.ComboBoxNameCasing.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxNameCasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxNameCasing.FormattingEnabled = true;
            this.ComboBoxNameCasing.Items.AddRange(new object[] {
            "As Entered",
            "Last Name UPPERCASE",
            "FULL NAME UPPERCASE"});
            this.ComboBoxNameCasing.Location = new System.Drawing.Point(240, 566);
            this.ComboBoxNameCasing.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBoxNameCasing.Name = "ComboBoxNameCasing";
            this.ComboBoxNameCasing.Size = new System.Drawing.Size(523, 27);
            this.ComboBoxNameCasing.TabIndex = 19;
            this.ComboBoxNameCasing.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxNameCasing_DrawItem);
            this.ComboBoxNameCasing.SelectedIndexChanged += new System.EventHandler(this.ComboBoxNameCasing_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 570);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(168, 20);
            this.label2.TabIndex = 18;
            this.label2.Text = "Divers' Name Casing";
            // 
            // Form_Diving
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1217, 1056);
            this.Controls.Add(this.ComboBoxNameCasing);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.LabelDiverCount);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ComboBoxNameFormat);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label8);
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
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form_Diving";
            this.Text = "Diving";
            this.Load += new System.EventHandler(this.Form_Diving_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ContextMenuStripDataRow.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created by InitializeComponent. By their Text, button1 is Import, button2 is
        /// Export, and button3 and button4 are the cast-out Save and Revert.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStripDataRow;
        private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertRowToolStripMenuItem;
        private System.Windows.Forms.TextBox TextBoxEventTitle;
        private System.Windows.Forms.Label LabelEventTitle;
        private System.Windows.Forms.Button ButtonClearList;
        private System.Windows.Forms.Button ButtonAddEvent;
        private System.Windows.Forms.Button ButtonSaveAndSend;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteEventToolStripMenuItem;
        private System.Windows.Forms.Button ButtonRevert;
        private System.Windows.Forms.ComboBox ComboBoxNameFormat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox ComboBoxPairing1;
        private System.Windows.Forms.Label LabelTimer1;
        private System.Windows.Forms.ComboBox ComboBoxPairing3;
        private System.Windows.Forms.Label LabelTimer3;
        private System.Windows.Forms.ComboBox ComboBoxPairing2;
        private System.Windows.Forms.Label LabelTimer2;
        private System.Windows.Forms.ComboBox ComboBoxPairing4;
        private System.Windows.Forms.Label LabelTimer4;
        private System.Windows.Forms.Button ButtonClear4;
        private System.Windows.Forms.Button ButtonClear3;
        private System.Windows.Forms.Button ButtonClear2;
        private System.Windows.Forms.Button ButtonClear1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label LabelDiverCount;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Team;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button ButtonBrowseScoresRcvd;
        private System.Windows.Forms.TextBox TextBoxScoresRcvd;
        private System.Windows.Forms.CheckBox CheckBoxScoresRcvd;
        private System.Windows.Forms.Button ButtonSaveAutoSwitch;
        private System.Windows.Forms.Button ButtonBrowseNextDiver;
        private System.Windows.Forms.TextBox TextBoxNextDiver;
        private System.Windows.Forms.CheckBox CheckBoxNextDiver;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox CheckBoxFadeCastOut;
        private System.Windows.Forms.CheckBox CheckBoxStrikethroughCastOut;
        private System.Windows.Forms.ComboBox ComboBoxNameCasing;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Fifth timer row. It exists in the layout, but fillPairingCombos hides it on every
        /// refill.
        /// </summary>
        private System.Windows.Forms.Button ButtonClear5;
        private System.Windows.Forms.ComboBox ComboBoxPairing5;
        private System.Windows.Forms.Label LabelTimer5;
        private System.Windows.Forms.Button BtnLb5;
        private System.Windows.Forms.Button BtnLb4;
        private System.Windows.Forms.Button BtnLb3;
        private System.Windows.Forms.Button BtnLb2;
        private System.Windows.Forms.Button BtnLb1;

        #endregion
    }
}
