using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Welvanix.DisplayLink.CentralCore;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Xunit;
using static Welvanix.DisplayLink.Inputs.ZalbeTra.Tests.WindowDriver;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>The Diving window's jobs, driven through its controls.</summary>
    [Collection("Statics")]
    public class DivingWindowTests : StaticsTest
    {
        /// <summary>
        /// The config store is shared by every test, so the tests that change it restore it in
        /// finally.
        /// </summary>
        static readonly ConfigStore Config = DisplayLinkCore.GetDisplayLinkCore().Config;

        /// <summary>
        /// Reads the private designer field by its name, so renaming a menu item in the designer
        /// breaks these tests.
        /// </summary>
        static void ClickMenu(Form form, string item) => ((ToolStripMenuItem)form.GetType().GetField(item, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();

        /// <summary>Right-clicks grid row n (the grid asks the window for the row's menu) and picks an item.</summary>
        static void RowMenu(Form form, int row, string item)
        {
            // Opens the menu for that row as a right-click would, so the menu item acts on that
            // row.
            WindowDriver.RowMenu(Ctl<DataGridView>(form, "dataGridView1"), row);
            ClickMenu(form, item);
        }

        static DivingEvent Event(string title, params string[] lastNames)
        {
            var evt = new DivingEvent { EventTitle = title };
            foreach (string name in lastNames)
                evt.Add(new Diver { LastName = name, FirstName = name.Substring(0, 1), Team = "T" + name });
            return evt;
        }

        /// <summary>
        /// Skips the grid's new-row placeholder, which would otherwise add a null entry.
        /// </summary>
        static string[] Column(Form form, int column) => Ctl<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>()
            .Where(r => !r.IsNewRow).Select(r => (string)r.Cells[column].Value).ToArray();

        /// <summary>What DivingData.SaveDataToDisk wrote: the event titles, or the divers' last names.</summary>
        static string[] Cached(string element) => XElement.Load(Path.Combine(StaticData.StoredDataPath, "DivingData.cache"))
            .Descendants(element).Select(e => e.Value).ToArray();

        static string[] Titles(Form form, string combo) => Ctl<ComboBox>(form, combo).Items.Cast<string>().ToArray();

        public DivingWindowTests()
        {
            // The pairings are static and xUnit makes a new instance for each test, so every test
            // starts with all four timers on event 0.
            DivingData.DivingEventToTimerPairings = new int[4];
        }

        /// <summary>The window over these events, shown.</summary>
        Form_Diving Show(TestOwner t, params DivingEvent[] events)
        {
            // Events are set before the window is built, since the window reads them when it
            // opens.
            DivingData.Events = new BindingList<DivingEvent>(events.ToList());
            var form = new Form_Diving(t.Owner);
            form.Show();
            // Lets the window's load handlers run before any assert looks at the controls.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void Diving_AddSelectAndDeleteEvents()
        {
            using (var t = new TestOwner("", "COM81"))
            using (var form = Show(t, Event("Girls 1M", "Smith", "Jones"), Event("Boys 3M", "Lee")))
            {
                // Timer 1 is moved to "Boys 3M" (index 1), while timers 2 to 4 stay on "Girls 1M"
                // (index 0), which is deleted below.
                Ctl<ComboBox>(form, "ComboBoxPairing1").SelectedIndex = 1;
                Click(form, "ButtonAddEvent");
                Assert.Equal(new[] { "Girls 1M", "Boys 3M", "New Event" }, DivingData.Events.Select(e => e.EventTitle));
                Assert.Equal("New Event", Ctl<TextBox>(form, "TextBoxEventTitle").Text);
                Assert.Empty(Column(form, 0));
                Assert.True(Ctl<Button>(form, "ButtonSaveAndSend").Enabled);   // the new event is not saved yet
                // The pairing list already includes the unsaved new event.
                Assert.Equal(3, Titles(form, "ComboBoxPairing1").Length);

                Ctl<ListBox>(form, "listBox1").SelectedIndex = 0;
                Assert.Equal(new[] { "Smith", "Jones" }, Column(form, 0));
                Assert.Equal("Divers In Event: 2", Ctl<Label>(form, "LabelDiverCount").Text);

                // This deletes the event selected in the list box, index 0. Indexes after it shift
                // down by one: timer 1 goes from 1 to 0.
                ClickMenu(form, "deleteEventToolStripMenuItem");
                Assert.Equal(new[] { "Boys 3M", "New Event" }, DivingData.Events.Select(e => e.EventTitle));
                Assert.Equal(new[] { "Boys 3M", "New Event" }, Titles(form, "ComboBoxPairing1"));
                // Timer 1 stays on "Boys 3M"; the others, on the deleted event, are cleared.
                Assert.Equal(new[] { 0, -1, -1, -1 }, DivingData.DivingEventToTimerPairings);
                // The deleted event can no longer be edited or saved into.
                Assert.False(Ctl<Button>(form, "ButtonSaveAndSend").Enabled);
                Assert.False(Ctl<DataGridView>(form, "dataGridView1").Enabled);
                // Clearing the grid of a deleted event still leaves saving disabled.
                Click(form, "ButtonClearList");
                Assert.False(Ctl<Button>(form, "ButtonSaveAndSend").Enabled);
            }
        }

        [Fact]
        public void Diving_DiverListEditRevertDeleteSaveClearInsert()
        {
            using (var t = new TestOwner("", "COM81"))
            using (var form = Show(t, Event("Girls 1M", "Smith", "Jones")))
            {
                var evt = DivingData.Events[0];
                var grid = Ctl<DataGridView>(form, "dataGridView1");
                var save = Ctl<Button>(form, "ButtonSaveAndSend");
                // A grid edit changes only the window's copy; the event itself keeps "Jones" until
                // Save.
                grid.Rows[1].Cells[0].Value = "Brown";
                Assert.Equal("Jones", evt[1].LastName);   // only the copy is edited
                Click(form, "ButtonRevert");
                Assert.Equal(new[] { "Smith", "Jones" }, Column(form, 0));
                // Revert also disables Save, since nothing is left to save.
                Assert.False(save.Enabled);
                grid.Rows[1].Selected = true;
                Press(grid, Keys.Delete);   // a row deleted with the keyboard can be saved
                Assert.Equal(new[] { "Smith" }, Column(form, 0));
                Assert.True(save.Enabled);
                Click(form, "ButtonRevert");

                // One save writes all three places: the event, the pairing list's title and the
                // disk cache.
                RowMenu(form, 0, "deleteRowToolStripMenuItem");
                Ctl<TextBox>(form, "TextBoxEventTitle").Text = "Girls 1M Final";
                Click(form, "ButtonSaveAndSend");
                Assert.Equal(new[] { "Jones" }, evt.Select(d => d.LastName));
                Assert.Equal(new[] { "Girls 1M Final" }, Titles(form, "ComboBoxPairing1"));
                Assert.Equal(new[] { "Girls 1M Final" }, Cached("eventtitle"));
                Assert.Equal(new[] { "Jones" }, Cached("lastname"));

                Click(form, "ButtonClearList");
                Assert.Equal("Divers In Event: 0", Ctl<Label>(form, "LabelDiverCount").Text);
                Assert.True(save.Enabled);   // an emptied list can be saved
                // Inserting into an empty grid gives row 0.
                RowMenu(form, 0, "insertRowToolStripMenuItem");
                grid.Rows[0].Cells[0].Value = "Brown";
                Click(form, "ButtonSaveAndSend");
                Assert.Equal(new[] { "Brown" }, evt.Select(d => d.LastName));
                Assert.Equal("Divers In Event: 1", Ctl<Label>(form, "LabelDiverCount").Text);
            }
        }

        [Fact]
        public void Diving_ImportTextAndXml_NotADiveListAddsNothing()
        {
            string Write(string name, string text)
            {
                File.WriteAllText(Path.Combine(Dir, name), text);
                return Path.Combine(Dir, name);
            }
            // The whitespace-only line and the trailing empty line give no diver. The other lines
            // are kept untrimmed, so "  Lee " keeps its spaces.
            string txt = Write("names.txt", "Smith\n \n  Lee \n");
            string xml = Write("event.xml", "<?xml version=\"1.0\"?><divingevent><eventtitle>Girls 3M</eventtitle><diver><lastname>Doe</lastname><firstname>Jane</firstname><team>USA</team></diver></divingevent>");
            string noTeam = Write("noteam.xml", "<?xml version=\"1.0\"?><divingevent><diver><lastname>Doe</lastname><firstname>Jane</firstname></diver></divingevent>");
            using (var t = new TestOwner("", "COM81"))
            using (var form = Show(t))
            {
                Action import = () => Click(form, "button1");
                PickFile(txt, import);
                Assert.Equal(new[] { "Smith", "  Lee " }, Column(form, 0));
                Assert.Equal("Divers In Event: 2", Ctl<Label>(form, "LabelDiverCount").Text);

                // The XML import adds its own event after the current one and writes the cache at
                // once.
                PickFile(xml, import);
                Assert.Equal(new[] { "New Event", "Girls 3M" }, Titles(form, "ComboBoxPairing1"));
                Assert.Equal(new[] { "Doe", "Jane", "USA" }, new[] { Column(form, 0)[0], Column(form, 1)[0], Column(form, 2)[0] });
                Assert.Equal("Divers In Event: 1", Ctl<Label>(form, "LabelDiverCount").Text);
                Assert.Equal(new[] { "New Event", "Girls 3M" }, Cached("eventtitle"));

                // A diver without a team element rejects the whole file with a message, and no
                // event is added.
                Assert.Equal("This XML file is not a proper dive list.", CloseMessage(() => PickFile(noTeam, import)));
                Assert.Equal(2, DivingData.Events.Count);
            }
        }

        [Fact]
        public void Diving_ExportWritesTheSelectedEvent()
        {
            string path = Path.Combine(Dir, "out.xml");
            using (var t = new TestOwner("", "COM81"))
            using (var form = Show(t, Event("Girls 1M", "Smith"), Event("Boys 3M", "Lee")))
            {
                // The export writes the event selected in the list box, not the first one.
                Ctl<ListBox>(form, "listBox1").SelectedIndex = 1;
                PickFile(path, () => Click(form, "button2"));
            }
            Assert.Equal("<divingevent><eventtitle>Boys 3M</eventtitle><diver><lastname>Lee</lastname><firstname>L</firstname><team>TLee</team></diver></divingevent>",
                XElement.Load(path).ToString(SaveOptions.DisableFormatting));
        }

        [Fact]
        public void Diving_PairingsShowOpenTimersAndPairOrClear()
        {
            // Set before the window opens, so pairing combo 1 must show index 1.
            DivingData.DivingEventToTimerPairings[0] = 1;
            // With this owner, timers 1 and 3 are the open ones, so only their pairing and clear
            // controls show.
            using (var t = new TestOwner("", "COM81", "", "COM83"))
            using (var form = Show(t, Event("Girls 1M", "Smith"), Event("Boys 3M", "Lee")))
            {
                Assert.Equal(new[] { true, false, true, false }, Enumerable.Range(1, 4).Select(n => Ctl<ComboBox>(form, "ComboBoxPairing" + n).Visible));
                Assert.Equal(new[] { true, false, true, false }, Enumerable.Range(1, 4).Select(n => Ctl<Button>(form, "ButtonClear" + n).Visible));
                // None of these timers shows leaderboard buttons.
                Assert.DoesNotContain(Enumerable.Range(1, 5), n => Ctl<Button>(form, "BtnLb" + n).Visible);
                Assert.Equal(1, Ctl<ComboBox>(form, "ComboBoxPairing1").SelectedIndex);

                // Picking in the combo pairs timer 3 at once, without any Save.
                Ctl<ComboBox>(form, "ComboBoxPairing3").SelectedIndex = 1;
                Assert.Equal("Lee", DivingData.GetName(2, 0));
                Click(form, "ButtonClear1");
                // Clear sets timer 1 to -1, while timers 2 and 4 keep the constructor's 0.
                Assert.Equal(new[] { -1, 0, 1, 0 }, DivingData.DivingEventToTimerPairings);
                Assert.Equal("", DivingData.GetName(0, 0));
            }
        }

        [Fact]
        public void Diving_NameFormatAndCasingApplyAtOnce()
        {
            DivingData.NameFormat = NameFormat.FirstNameLastName;
            DivingData.NameCasing = NameCasing.AsEntered;
            using (var t = new TestOwner("", "COM81"))
            using (var form = Show(t, Event("Girls 1M", "Smith")))
            {
                var format = Ctl<ComboBox>(form, "ComboBoxNameFormat");
                // FirstNameLastName is combo index 3. The first name is "S" from Event, which
                // gives "S Smith".
                Assert.Equal(3, format.SelectedIndex);
                Assert.Equal("S Smith", DivingData.GetName(0, 0));
                format.SelectedIndex = 7;   // "Synchro Diving (Smith/Jones)"
                Assert.Equal("Smith / S", DivingData.GetName(0, 0));
                // Index 1 upper-cases the whole name.
                Ctl<ComboBox>(form, "ComboBoxNameCasing").SelectedIndex = 1;
                Assert.Equal("SMITH / S", DivingData.GetName(0, 0));
            }
        }

        [Fact]
        public void Diving_CastOutStyleSaveAndRevert()
        {
            // Preset before the window opens; the check boxes must read these values.
            DivingData.StrikethroughCastOut = false;
            DivingData.FadeCastOut = true;
            using (var t = new TestOwner("", "COM81"))
            using (var form = Show(t))
            {
                var strike = Ctl<CheckBox>(form, "CheckBoxStrikethroughCastOut");
                var fade = Ctl<CheckBox>(form, "CheckBoxFadeCastOut");
                Assert.Equal(new[] { false, true }, new[] { strike.Checked, fade.Checked });
                strike.Checked = true;
                fade.Checked = false;
                Click(form, "button4");   // Revert
                // Revert restores the check boxes from DivingData.
                Assert.Equal(new[] { false, true }, new[] { strike.Checked, fade.Checked });
                strike.Checked = true;
                Click(form, "button3");   // Save: SCBD_DV_CAST then gives "both" for a cast-out dive
                // Only strike was changed before Save, and fade was already true.
                Assert.Equal(new[] { true, true }, new[] { DivingData.StrikethroughCastOut, DivingData.FadeCastOut });
            }
        }

        [Fact]
        public void Diving_AutoSwitchSettingsLoadBrowseAndSave()
        {
            string tpl = Path.Combine(Dir, "next.tpl");
            File.WriteAllText(tpl, "");
            // Set before the window opens, since the window reads the AutoSwitch settings when it
            // loads.
            Config.SetValue("AutoSwitch", "OnDiverScoresEnabled", true);
            Config.SetValue("AutoSwitch", "OnDiverScoresFile", "/media/scores.tpl");
            try
            {
                using (var t = new TestOwner("", "COM81"))
                using (var form = Show(t))
                {
                    Assert.True(Ctl<CheckBox>(form, "CheckBoxScoresRcvd").Checked);
                    Assert.Equal("/media/scores.tpl", Ctl<TextBox>(form, "TextBoxScoresRcvd").Text);
                    Assert.True(Ctl<Button>(form, "ButtonBrowseScoresRcvd").Enabled);
                    Assert.False(Ctl<Button>(form, "ButtonBrowseNextDiver").Enabled);

                    Ctl<CheckBox>(form, "CheckBoxNextDiver").Checked = true;
                    PickFile(tpl, () => Click(form, "ButtonBrowseNextDiver"));
                    Ctl<CheckBox>(form, "CheckBoxScoresRcvd").Checked = false;
                    Assert.True(Config.GetValue("AutoSwitch", "OnDiverScoresEnabled", false));   // not before Save
                    Click(form, "ButtonSaveAutoSwitch");
                }
                // Save wrote the values already; these reads come after the window is closed.
                Assert.True(Config.GetValue("AutoSwitch", "OnNextDiverEnabled", false));
                Assert.Equal(tpl, Config.GetValue("AutoSwitch", "OnNextDiverFile", ""));
                Assert.False(Config.GetValue("AutoSwitch", "OnDiverScoresEnabled", true));
            }
            finally
            {
                // Resets the shared store so the next test starts with switching off and no file.
                foreach (string key in new[] { "OnNextDiver", "OnDiverScores" })
                {
                    Config.SetValue("AutoSwitch", key + "Enabled", false);
                    Config.SetValue("AutoSwitch", key + "File", "");
                }
            }
        }

        /// <summary>
        /// Only a Gen7 (WelvanixEnhancedScoreboard) timer shows "Leaderboard Options", and that class
        /// cannot be made under Mono; so the hidden button's handler is called as its Click would.
        /// </summary>
        [Fact]
        public void Diving_LeaderboardOptionsAreReadAndWrittenPerTimer()
        {
            // Display mode and item count are not set here. They read as 0 and 1, the values this
            // test's finally leaves behind.
            Config.SetValue("DivingResults", "DisplayTimeDiving3", 1.5m);
            Config.SetValue("DivingResults", "CutOffDiving3", 4m);
            try
            {
                using (var t = new TestOwner("", "COM81"))
                using (var form = Show(t))
                {
                    string title = null;
                    decimal[] shown = null;
                    // Answer handles the dialog when it opens; the lambda after it is what opens
                    // the dialog.
                    Answer(f => f is Form_ScoresResultOptions, f =>
                    {
                        var o = (Form_ScoresResultOptions)f;
                        title = o.Text;
                        shown = new[] { o.NumericDisplayTime.Value, o.ComboBoxDisplayMode.SelectedIndex, o.NumericCutOff.Value, o.NumericItemCount.Value };
                        o.NumericDisplayTime.Value = 2.5m;
                        o.ComboBoxDisplayMode.SelectedIndex = 1;
                        o.NumericItemCount.Value = 3;
                        o.DialogResult = DialogResult.OK;
                    }, () => typeof(Form_Diving).GetMethod("LeaderboardOptions_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { Ctl<Button>(form, "BtnLb3"), EventArgs.Empty }));
                    Assert.Equal("Leaderboard for Timer 3 Display Options", title);
                    Assert.Equal(new[] { 1.5m, 0, 4, 1 }, shown);
                }
                // As timer 3's leaderboard reads them: pages of three, cut off after four rows, turned every 2.5 s (five ticks).
                var board = new Gen7DivingData(1);
                board.InitSettings(3);
                var display = (ResultsScroll)typeof(Gen7DivingData).GetField("display", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(board);
                // After Shutdown, the ticks below are called by hand.
                display.Shutdown();
                // Seven rows in pages of three, cut off after four rows: page one holds rows 0 to
                // 2, and page two holds only row 3.
                board.InternalDivingResultsData.AddRange(Enumerable.Range(0, 7).Select(i => new SwimmingResult()));
                Func<int[]> page = () => new[] { board.TranslateModule(1), board.TranslateModule(3) };
                Assert.Equal(new[] { 0, 2 }, page());
                // After five ticks the page has not turned yet; it turns on the sixth.
                for (int i = 0; i < 5; i++)
                    display.Tick();
                Assert.Equal(new[] { 0, 2 }, page());
                display.Tick();
                // Page two starts at row 3. The cut-off leaves nothing for module 3, which gives
                // -1.
                Assert.Equal(new[] { 3, -1 }, page());
            }
            finally
            {
                // Restores timer 3's leaderboard settings, which the other tests rely on.
                Config.SetValue("DivingResults", "DisplayTimeDiving3", 0.5);
                Config.SetValue("DivingResults", "DisplayModeDiving3", 0);
                Config.SetValue("DivingResults", "CutOffDiving3", 1);
                Config.SetValue("DivingResults", "ItemCountDiving3", 1);
            }
        }
    }
}
