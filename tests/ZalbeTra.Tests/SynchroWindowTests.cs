using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Xunit;
using static Welvanix.DisplayLink.Inputs.ZalbeTra.Tests.WindowDriver;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>The Synchro window: events, teams, import, pairings and the Clear buttons.</summary>
    [Collection("Statics")]
    public class SynchroWindowTests : StaticsTest
    {
        /// <summary>
        /// Reads the count label as the window shows it, after its own formatting.
        /// </summary>
        static string Label(Form form) => Ctl<Label>(form, "LabelTeamCount").Text;

        /// <summary>
        /// The grid is bound to the window's working copy of the event, so this reads unsaved edits
        /// too.
        /// </summary>
        static string[] Names(Form form) => ((SynchroEvent)Ctl<DataGridView>(form, "dataGridView1").DataSource).Select(t => t.TeamName).ToArray();

        static SynchroEvent Event(string title, params string[] teams)
        {
            var evt = new SynchroEvent { EventTitle = title };
            foreach (string name in teams)
                evt.Add(new SynchroTeam { TeamAbbrev = name.Substring(0, 3), TeamName = name });
            return evt;
        }

        /// <summary>Clicks Import and answers the file dialog with path; returns what a message box said, if one showed.</summary>
        static string Import(Form form, string path) => CloseMessage(() => PickFile(path, () => Click(form, "button1")));

        [Fact]
        public void EventsTeamsAndImport()
        {
            SynchroData.Events = new BindingList<SynchroEvent> { Event("Solo Free", "Lone Star"), Event("Team Free", "Aqua Club", "Mermaids") };
            SynchroData.SynchroEventToTimerPairings = new int[4];
            using (var t = new TestOwner())
            using (var form = new Form_Synchro(t.Owner))
            {
                form.Show();
                // Lets the form finish loading and binding before its controls are driven.
                Application.DoEvents();
                // Selecting an event with teams while the grid shows an empty list threw on Mono.
                var list = Ctl<ListBox>(form, "listBox1");
                list.SelectedIndex = 1;
                Assert.Equal(new[] { "Aqua Club", "Mermaids" }, Names(form));
                Assert.Equal("Team Free", Ctl<TextBox>(form, "TextBoxEventTitle").Text);

                Click(form, "ButtonAddEvent");
                // A new event is appended and selected, so with three events before it lands at
                // index 2.
                Assert.Equal(2, list.SelectedIndex);
                Assert.Equal("New Event", SynchroData.Events[2].EventTitle);
                Assert.Empty(Names(form));

                string good = Path.Combine(Dir, "good.xml");
                File.WriteAllText(good, "<synchroevent><eventtitle>Duet</eventtitle><synchroteam><teamabbrev>SIR</teamabbrev><teamname>Sirens</teamname><athletes1>A</athletes1><athletes2>B</athletes2></synchroteam></synchroevent>");
                Assert.Null(Import(form, good));
                // An imported event is also appended and selected.
                Assert.Equal(3, list.SelectedIndex);
                Assert.Equal(new[] { "Sirens" }, Names(form));
                Assert.Equal("Teams In Event: 1", Label(form));
                // Import writes the cache at once, with no Save and Send.
                Assert.True(File.Exists(Path.Combine(StaticData.StoredDataPath, "SynchroData.cache")));

                string bad = Path.Combine(Dir, "bad.xml");
                File.WriteAllText(bad, "Sirens,SIR");
                Assert.Equal("This XML file is not a proper synchro team list.", Import(form, bad));
                // The failed import added nothing: the count is still the three events plus the
                // import.
                Assert.Equal(4, SynchroData.Events.Count);
            }
        }

        [Fact]
        public void TeamsEditSaveRevertClearAndRows()
        {
            var team = Event("Team Free", "Aqua Club", "Mermaids");
            SynchroData.Events = new BindingList<SynchroEvent> { Event("Solo Free", "Lone Star"), team };
            SynchroData.SynchroEventToTimerPairings = new int[4];
            using (var t = new TestOwner())
            using (var form = new Form_Synchro(t.Owner))
            {
                form.Show();
                Application.DoEvents();
                var grid = Ctl<DataGridView>(form, "dataGridView1");
                var save = Ctl<Button>(form, "ButtonSaveAndSend");
                Ctl<ListBox>(form, "listBox1").SelectedIndex = 1;
                grid.Rows[1].Cells["TeamName"].Value = "Sirens";
                // Grid edits stay in the working copy; the event itself changes only on Save and
                // Send.
                Assert.Equal("Mermaids", team[1].TeamName);
                Click(form, "ButtonRevert");
                Assert.Equal(new[] { "Aqua Club", "Mermaids" }, Names(form));
                // After Revert nothing is pending, so Save and Send is disabled.
                Assert.False(save.Enabled);
                // Deleting a selected row with the Delete key is an edit too.
                grid.Rows[1].Selected = true;
                Press(grid, Keys.Delete);
                Assert.Equal(new[] { "Aqua Club" }, Names(form));
                Assert.True(save.Enabled);
                Click(form, "ButtonRevert");

                grid.Rows[1].Cells["TeamName"].Value = "Sirens";
                Assert.True(save.Enabled);
                Ctl<TextBox>(form, "TextBoxEventTitle").Text = "Team Free - Final";
                Click(form, "ButtonSaveAndSend");
                Assert.Equal(new[] { "Aqua Club", "Sirens" }, team.Select(x => x.TeamName));
                Assert.Equal("Team Free - Final", team.EventTitle);
                // The pairing lists show event titles in Events order, so the saved title appears
                // at item 1.
                Assert.Equal("Team Free - Final", Ctl<ComboBox>(form, "ComboBoxPairing1").Items[1]);
                Assert.Contains("Sirens", File.ReadAllText(Path.Combine(StaticData.StoredDataPath, "SynchroData.cache")));

                // Right-click on a team row: Insert Row above it, then Delete Row; the new row has no Delete.
                RowMenu(grid, 0).Items["insertRowToolStripMenuItem"].PerformClick();
                Assert.Equal(new[] { null, "Aqua Club", "Sirens" }, Names(form));
                // Rows 0 to 2 hold teams, so row 3 is the grid's new-row placeholder.
                Assert.False(RowMenu(grid, 3).Items["deleteRowToolStripMenuItem"].Enabled);
                // Row 2 is "Sirens" after the insert.
                RowMenu(grid, 2).Items["deleteRowToolStripMenuItem"].PerformClick();
                Assert.Equal(new[] { null, "Aqua Club" }, Names(form));
                // The label counts the working copy, which is the blank row plus "Aqua Club".
                Assert.Equal("Teams In Event: 2", Label(form));
                Assert.True(save.Enabled);
                Click(form, "ButtonRevert");

                // A cleared list can be saved.
                Click(form, "ButtonClearList");
                Assert.Equal("Teams In Event: 0", Label(form));
                Click(form, "ButtonSaveAndSend");
                Assert.Empty(team);
            }
        }

        [Fact]
        public void InsertRowOnAnEventWithNoTeamsShowsTheRow()
        {
            var empty = Event("Duet");
            SynchroData.Events = new BindingList<SynchroEvent> { empty };
            SynchroData.SynchroEventToTimerPairings = new int[4];
            using (var t = new TestOwner())
            using (var form = new Form_Synchro(t.Owner))
            {
                form.Show();
                Application.DoEvents();
                var grid = Ctl<DataGridView>(form, "dataGridView1");
                // With no teams, row 0 is the placeholder; Insert Row must still add a real row
                // that can be edited and saved.
                RowMenu(grid, 0).Items["insertRowToolStripMenuItem"].PerformClick();
                grid.Rows[0].Cells["TeamName"].Value = "Sirens";
                Click(form, "ButtonSaveAndSend");
                Assert.Equal(new[] { "Sirens" }, empty.Select(x => x.TeamName));
            }
        }

        [Fact]
        public void DeleteEventShowsTheNextEventWithItsTeams()
        {
            var b = Event("Team Free", "Bears");
            SynchroData.Events = new BindingList<SynchroEvent> { Event("Duet", "Aqua Club", "Mermaids"), b };
            SynchroData.SynchroEventToTimerPairings = new int[4];
            using (var t = new TestOwner())
            using (var form = new Form_Synchro(t.Owner))
            {
                form.Show();
                Application.DoEvents();
                var list = Ctl<ListBox>(form, "listBox1");
                list.SelectedIndex = 0;
                // Deleting the selected first event moves the selection to the next one, which is
                // now at index 0.
                list.ContextMenuStrip.Items["deleteEventToolStripMenuItem"].PerformClick();
                Assert.Equal("Team Free", Ctl<TextBox>(form, "TextBoxEventTitle").Text);
                Assert.Equal(new[] { "Bears" }, Names(form));
                // Showing another event after a delete is not an edit, so nothing is pending.
                Assert.False(Ctl<Button>(form, "ButtonSaveAndSend").Enabled);
                Ctl<TextBox>(form, "TextBoxEventTitle").Text = "Team Final";
                Click(form, "ButtonSaveAndSend");
                // The save wrote the remaining event, not the deleted one.
                Assert.Equal(new[] { "Bears" }, b.Select(x => x.TeamName));
            }
        }

        [Fact]
        public void PairingsFollowOpenPortsClearAndDeletedEvents()
        {
            SynchroData.Events = new BindingList<SynchroEvent> { Event("Solo Free"), Event("Team Free"), Event("Duet") };
            SynchroData.SynchroEventToTimerPairings = new[] { 1, 2, 0, 2 };
            // Empty names leave timers 2 and 4 without an open port.
            using (var t = new TestOwner("", "COM31", "", "COM33"))
            using (var form = new Form_Synchro(t.Owner))
            {
                form.Show();
                Application.DoEvents();
                // Only timers 1 and 3 have an open port.
                foreach (string row in new[] { "1", "2", "3", "4" })
                {
                    bool open = row == "1" || row == "3";
                    Assert.Equal(open, Ctl<ComboBox>(form, "ComboBoxPairing" + row).Enabled);
                    Assert.Equal(open, Ctl<Button>(form, "ButtonClear" + row).Enabled);
                    Assert.Equal(open, Ctl<Label>(form, "LabelTimer" + row).Enabled);
                }
                // Slot 0 holds 1, the second event.
                Assert.Equal("Team Free", Ctl<ComboBox>(form, "ComboBoxPairing1").Text);
                Ctl<ComboBox>(form, "ComboBoxPairing3").SelectedIndex = 2;
                // The pick is stored at once, with no save. Slots 1 and 3 keep their values even
                // though their controls are disabled.
                Assert.Equal(new[] { 1, 2, 2, 2 }, SynchroData.SynchroEventToTimerPairings);
                Click(form, "ButtonClear3");
                Assert.Equal(-1, Ctl<ComboBox>(form, "ComboBoxPairing3").SelectedIndex);
                Assert.Equal(new[] { 1, 2, -1, 2 }, SynchroData.SynchroEventToTimerPairings);

                // Deleting the first event keeps timer 1 on "Team Free" and the others on "Duet".
                Ctl<ListBox>(form, "listBox1").SelectedIndex = 0;
                Ctl<ListBox>(form, "listBox1").ContextMenuStrip.Items["deleteEventToolStripMenuItem"].PerformClick();
                // Indices above the deleted one drop by one ({1, 2, -1, 2} becomes {0, 1, -1, 1}),
                // and -1 stays unpaired.
                Assert.Equal(new[] { 0, 1, -1, 1 }, SynchroData.SynchroEventToTimerPairings);
                Assert.Equal("Team Free", Ctl<ComboBox>(form, "ComboBoxPairing1").Text);
                Assert.Equal(new[] { "Team Free", "Duet" }, SynchroData.Events.Select(e => e.EventTitle));
            }
        }
    }
}
