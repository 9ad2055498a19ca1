using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using StandIns;
using Welvanix.DisplayLink.CentralCore;
using Welvanix.DisplayLink.Inputs.ZalbeTra;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Xunit;
using static Welvanix.DisplayLink.Inputs.ZalbeTra.Tests.WindowDriver;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>The Team Scores and Results windows and their display options dialog.</summary>
    [Collection("Statics")]
    public class TeamScoresResultsWindowTests : StaticsTest
    {
        /// <summary>
        /// The same store the options dialog writes and TeamScores.InitSettings reads.
        /// </summary>
        static readonly ConfigStore Config = DisplayLinkCore.GetDisplayLinkCore().Config;

        /// <summary>Clicks a window's "Display Options..." and answers the dialog it opens.</summary>
        static void Options(Control form, Action<Form_ScoresResultOptions> answer, DialogResult result = DialogResult.OK)
        {
            // The handler is installed before the click because the dialog is modal. Setting
            // DialogResult closes it with that result.
            Answer(f => f is Form_ScoresResultOptions, f =>
            {
                answer((Form_ScoresResultOptions)f);
                f.DialogResult = result;
            }, () => Click(form, "ButtonDisplayOptions"));
        }

        /// <summary>
        /// The abbreviation is the first three letters, so names need at least three characters.
        /// </summary>
        static TeamData Team(string name, double score) => new TeamData { Name = name, Abbreviation = name.Substring(0, 3), Score = score };

        /// <summary>
        /// All that PC's side got: requests pile up while the test ticks the timer.
        /// </summary>
        static string Sent(PtyLine pc)
        {
            var text = new StringBuilder();
            // Reads in 300 ms chunks until one comes back empty, so this gathers everything that
            // was sent and gives "" when nothing arrived.
            for (byte[] got; (got = pc.ReadAvailable(300)).Length > 0; )
                text.Append(Encoding.UTF8.GetString(got));
            return text.ToString();
        }

        [Fact]
        public void RotationAndAutoRefreshAsSetInTheWindowAndTheAnswerShown()
        {
            TeamScores.LoadFromFile();
            TeamScores.CombinedScores.Add(Team("Combined", 1));
            TeamScores.WomensScores.Add(Team("Sharks", 2));
            TeamScores.MensScores.Add(Team("Dolphins", 3));
            // The timer is taken by reflection and its handler is called directly with null sender
            // and args, so the test decides when each tick happens.
            var timer = (System.Timers.Timer)typeof(TeamScores).GetField("displayTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            MethodInfo elapsed = typeof(TeamScores).GetMethod("displayTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Static);
            Action tick = () => elapsed.Invoke(null, new object[] { null, null });
            using (var pc = PtyLine.Create("COM71"))
            using (var port = new MeetManagerComPort("COM71"))
            using (SerialPump.Start((SerialPort)typeof(MeetManagerComPort).GetField("incPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(port)))
            using (var form = new Form_TeamScores { MeetManComPort = port })
            {
                // Maps the window's name to this form, so answers arriving on the port reach this
                // window.
                port.SportWindows = new Dictionary<string, WeifenLuo.WinFormsUI.Docking.DockContent> { { "Team Scores", form } };
                // TeamScores sends its requests through this static port. It is cleared in finally
                // because the port is disposed when the using ends.
                TeamScores.meetManComPort = port;
                // Stopped so the only ticks are the test's own. It is restarted in finally.
                timer.Enabled = false;
                System.Threading.Thread.Sleep(600);   // a tick under way ends
                try
                {
                    form.Show();
                    Ctl<ComboBox>(form, "ComboBoxEditSet").SelectedIndex = (int)TeamScoreType.Men;
                    Ctl<RadioButton>(form, "RadioButtonRotate").Checked = true;
                    Ctl<CheckBox>(form, "CheckBoxRotateWomen").Checked = true;
                    Ctl<CheckBox>(form, "CheckBoxRotateMen").Checked = true;
                    Ctl<NumericUpDown>(form, "NumericSecondsToRotate").Value = 1;
                    Ctl<ComboBox>(form, "ComboBoxRequestType").SelectedIndex = (int)TeamScoreType.Men;
                    Ctl<NumericUpDown>(form, "NumericAutoRefreshInterval").Value = 1;
                    Ctl<CheckBox>(form, "CheckBoxAutoRefresh").Checked = true;

                    var shown = new List<TeamScoreData>();
                    for (int i = 0; i < 6; i++)
                    {
                        tick();
                        shown.Add(TeamScores.GetCurrentScoreList());
                    }
                    // Once the count reaches a second (two ticks), Women and Men take turns each
                    // second; Combined is left out.
                    Assert.DoesNotContain(shown.Skip(2), l => l == TeamScores.CombinedScores);
                    // Two ticks apart is one second, so these two frames show different sets.
                    Assert.NotSame(shown[2], shown[4]);
                    // A request every 1 s plus one tick.
                    Assert.Equal("TEAMSCORES 999 Men\r\nTEAMSCORES 999 Men\r\n", Sent(pc));

                    // The header's 12 ends up as Score Thru, and the tab-separated line fills the
                    // first grid row.
                    pc.Write(Encoding.UTF8.GetBytes("TEAMSCORES Men 12 1\r\n1\tBears\tBRS\t88.5\r\n"));
                    var grid = Ctl<DataGridView>(form, "dataGridView1");
                    // The answer is read on the serial pump's thread, so this waits up to 3 s for
                    // the grid.
                    Until(() => "Bears".Equals(grid.Rows[0].Cells["ColumnName"].Value), 3000);
                    Assert.Equal("Bears", grid.Rows[0].Cells["ColumnName"].Value);
                    Assert.Equal(12, Ctl<NumericUpDown>(form, "NumericScoreThru").Value);

                    Ctl<CheckBox>(form, "CheckBoxAutoRefresh").Checked = false;
                    Ctl<RadioButton>(form, "RadioButtonLastReceived").Checked = true;
                    for (int i = 0; i < 6; i++)
                    {
                        tick();
                        Assert.Same(TeamScores.MensScores, TeamScores.GetCurrentScoreList());   // the set received, while the rotation goes on
                    }
                    // With auto-refresh off, the ticks send no requests.
                    Assert.Equal("", Sent(pc));
                }
                finally
                {
                    // The statics are restored because other tests in the collection share them.
                    TeamScores.AutoRefresh = false;
                    TeamScores.meetManComPort = null;
                    TeamScores.TeamScoresToShow = TeamScoresToShow.SingleSet;
                    timer.Enabled = true;
                }
            }
        }

        [Fact]
        public void ScoreEditIsSavedAndServedFromTheSetShown()
        {
            TeamScores.LoadFromFile();
            TeamScores.WomensScores.Add(Team("Sharks", 300));
            TeamScores.WomensScores.Add(Team("Dolphins", 250));
            using (var form = new Form_TeamScores())
            {
                form.Show();
                Ctl<ComboBox>(form, "ComboBoxSingleSet").SelectedIndex = (int)TeamScoreType.Women;
                Ctl<ComboBox>(form, "ComboBoxEditSet").SelectedIndex = (int)TeamScoreType.Women;
                Ctl<DataGridView>(form, "dataGridView1").Rows[0].Cells["ColumnScore"].Value = 312.25;
                Assert.Equal(300, TeamScores.WomensScores[0].Score);   // not applied before Save
                Click(form, "ButtonSaveAndSend");
            }

            // Reloaded, so the assertions see what Save and Send wrote to disk rather than the
            // in-memory edit.
            TeamScores.LoadFromFile();
            TeamScoreData shown = TeamScores.GetCurrentScoreList();
            Assert.Same(TeamScores.WomensScores, shown);
            // With FirstTimeDisplayed set, module 1 maps to the first row, index 0.
            TeamScores.FirstTimeDisplayed = true;
            Assert.Equal(0, TeamScores.TranslateModule(1, shown));
            Assert.Equal("312.25", shown[0].Score.ToString("###.##"));
            Assert.Equal(2, shown.Count);
        }

        [Fact]
        public void ClickOnTheNameHeadingSortsTheGridTeamsWithNoNameFirst()
        {
            TeamScores.LoadFromFile();
            // Over 16 teams, so that the sort partitions; two in three have no name.
            for (int i = 0; i < 20; i++)
                TeamScores.CombinedScores.Add(new TeamData { Name = i % 3 == 2 ? "Team " + (char)('Z' - i) : null });
            using (var form = new Form_TeamScores())
            {
                form.Show();
                Ctl<ComboBox>(form, "ComboBoxEditSet").SelectedIndex = (int)TeamScoreType.Combined;
                var grid = Ctl<DataGridView>(form, "dataGridView1");
                int resets = 0;
                TeamScores.Scores.ListChanged += (s, e) => resets += e.ListChangedType == ListChangedType.Reset ? 1 : 0;
                grid.Sort(grid.Columns["ColumnName"], ListSortDirection.Ascending);   // as a click on the heading does
                // The 14 nameless teams come first, then the named ones in ascending order.
                Assert.Equal(Enumerable.Repeat<string>(null, 14).Concat(TeamScores.CombinedScores.Select(t => t.Name).Where(n => n != null).OrderBy(n => n)),
                    grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["ColumnName"].Value as string));
                // Exactly one Reset event: the list is reordered in place and announced once.
                Assert.Equal(1, resets);   // views bound to the list are told of the new order
            }
        }

        [Fact]
        public void HeadingIsServedOnTheFirstFrame()
        {
            // MM_TS_W is not repeating: GetDataItem translates the table's module, with no index.
            TeamScores.LoadFromFile();
            TeamScores.CombinedScores.Add(Team("Sharks", 2));
            TeamScores.FirstTimeDisplayed = true;
            Assert.Equal(0, TeamScores.TranslateModule(TeamScores.AvailableItems["MM_TS_W"].Module, TeamScores.CombinedScores));
        }

        [Fact]
        public void OptionsDialogWritesWhatTheCallersReadAndCancelWritesNothing()
        {
            using (var form = new Form_TeamScores())
            {
                form.Show();
                Options(form, f =>
                {
                    f.NumericDisplayTime.Value = 1.5m;
                    f.ComboBoxDisplayMode.SelectedIndex = 1;
                    f.NumericCutOff.Value = 4;
                    f.NumericItemCount.Value = 2;
                });
                // TeamScores.InitSettings reads these back with these types.
                Assert.Equal(1.5, Config.GetValue("TeamScores", "DisplayTime", 0.5));
                Assert.Equal(1, Config.GetValue("TeamScores", "DisplayMode", 0));
                Assert.Equal(4, Config.GetValue("TeamScores", "CutOff", 1));
                Assert.Equal(2, Config.GetValue("TeamScores", "ItemCount", 1));

                // Decimal so the combo's int index can sit next to the numeric values.
                decimal[] shown = null;
                Options(form, f =>
                {
                    shown = new[] { f.NumericDisplayTime.Value, f.ComboBoxDisplayMode.SelectedIndex, f.NumericCutOff.Value, f.NumericItemCount.Value };
                    f.NumericDisplayTime.Value = 0.5m;
                    f.ComboBoxDisplayMode.SelectedIndex = 0;
                }, DialogResult.Cancel);
                // The dialog opens showing the saved settings.
                Assert.Equal(new[] { 1.5m, 1, 4, 2 }, shown);
                // Cancel leaves the stored values as they were.
                Assert.Equal(1.5, Config.GetValue("TeamScores", "DisplayTime", 0.5));
                Assert.Equal(1, Config.GetValue("TeamScores", "DisplayMode", 0));
            }
        }

        [Fact]
        public void PagingStartsAgainWhenTheListShrinksUnderThePageShown()
        {
            TeamScores.LoadFromFile();
            TeamScoreData shown = TeamScores.CombinedScores;
            for (int i = 1; i <= 7; i++)
                shown.Add(Team("Team" + i, i));
            var timer = (System.Timers.Timer)typeof(TeamScores).GetField("displayTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            MethodInfo elapsed = typeof(TeamScores).GetMethod("displayTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Static);
            Action tick = () => elapsed.Invoke(null, new object[] { null, null });
            // With these settings, 7 teams show three to a page, and pages start at rows 0, 3 and
            // 6.
            Config.SetValue("TeamScores", "DisplayTime", 0.5);   // as the window's Display Options writes them
            Config.SetValue("TeamScores", "DisplayMode", 1);
            Config.SetValue("TeamScores", "CutOff", 0);
            Config.SetValue("TeamScores", "ItemCount", 3);
            TeamScores.InitSettings();
            timer.Enabled = false;
            System.Threading.Thread.Sleep(600);   // a tick under way ends
            try
            {
                tick();   // after one tick, every tick advances
                TeamScores.FirstTimeDisplayed = true;
                Assert.Equal(0, TeamScores.TranslateModule(1, shown));
                tick();
                tick();
                Assert.Equal(6, TeamScores.TranslateModule(1, shown));   // the third page
                while (shown.Count > 4)
                    shown.RemoveAt(4);   // two pages now
                tick();
                // Four teams make pages 0 and 3. The page that was shown, 6, is past the end, so
                // paging starts again at 0.
                Assert.Equal(0, TeamScores.TranslateModule(1, shown));
                tick();
                Assert.Equal(3, TeamScores.TranslateModule(1, shown));
                while (shown.Count > 2)
                    shown.RemoveAt(2);   // one page now
                tick();
                // Two teams fit one page, so it stays at 0.
                Assert.Equal(0, TeamScores.TranslateModule(1, shown));
            }
            finally
            {
                timer.Enabled = true;
            }
        }

        [Fact]
        public void ResultsArrivingWhileTheWindowIsOpenAreShownAtOnce()
        {
            using (var pc = PtyLine.Create("COM72"))
            using (var port = new MeetManagerComPort("COM72"))
            using (SerialPump.Start((SerialPort)typeof(MeetManagerComPort).GetField("incPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(port)))
            using (var form = new Form_Results { MeetManComPort = port })
            {
                port.SportWindows = new Dictionary<string, WeifenLuo.WinFormsUI.Docking.DockContent> { { "Results", form } };
                form.Show();
                pc.Write(Encoding.UTF8.GetBytes("RESULTS 1\r\nGirls 50 Free\r\nOfficial\r\n1\tSmith, Ann\t12\tSharks\t28.50\r\n"));
                Until(() => SwimmingResults.Results.Title == "Girls 50 Free");
                // Waits 300 ms more for the window to pick up the new results.
                Until(() => false, 300);
                Assert.Equal("Girls 50 Free", Ctl<Label>(form, "LabelTitle").Text);
                // The time is kept as the text received, "28.50".
                Assert.Equal("28.50", Ctl<DataGridView>(form, "dataGridView1").Rows[0].Cells["ColumnTime"].Value);
            }
        }

        [Fact]
        public void ResultsOptionsChangeTheScrollOrPageOrderAndTheNames()
        {
            // The list is changed under its own lock, as it is again further down.
            lock (SwimmingResults.Results)
            {
                SwimmingResults.Results.Clear();
                SwimmingResults.Results.AddRange(Enumerable.Range(1, 7).Select(i => new SwimmingResult { LastName = "Smith" + i, FirstName = "Ann" }));
            }
            // Taken by reflection so Tick can be driven by hand.
            var display = (ResultsScroll)typeof(SwimmingResults).GetField("display", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Func<int[]> frame = () => new[] { SwimmingResults.TranslateModule(1), SwimmingResults.TranslateModule(2), SwimmingResults.TranslateModule(3) };
            using (var form = new Form_Results())
            {
                form.Show();
                Options(form, f =>
                {
                    f.NumericDisplayTime.Value = 0.5m;
                    f.ComboBoxDisplayMode.SelectedIndex = 1;
                    f.NumericCutOff.Value = 0;
                    f.NumericItemCount.Value = 3;
                    f.ComboBoxNameFormat.SelectedIndex = (int)NameFormat.LastNameFirstInitial;
                });
                // After Shutdown and FirstTimeDisplayed, the next frame starts again at row 0.
                display.Shutdown();
                display.Tick();   // the timer may have run: after one tick, every tick advances
                display.FirstTimeDisplayed = true;
                Assert.Equal(new[] { 0, 1, 2 }, frame());
                display.Tick();
                // Worked: 7 rows three to a frame give 0-2, 3-5, then 6 with two blanks (-1), then
                // the frames wrap to the start.
                Assert.Equal(new[] { 3, 4, 5 }, frame());
                display.Tick();
                Assert.Equal(new[] { 6, -1, -1 }, frame());
                display.Tick();
                Assert.Equal(new[] { 0, 1, 2 }, frame());
                // LastNameFirstInitial turns "Smith1" and "Ann" into "Smith1, A".
                Assert.Equal("Smith1, A", Ctl<DataGridView>(form, "dataGridView1").Rows[0].Cells["ColumnName"].Value);

                Options(form, f =>
                {
                    // Mode 0 scrolls one row per tick. A cut-off of 5 limits it to rows 0 to 4.
                    f.ComboBoxDisplayMode.SelectedIndex = 0;
                    f.NumericCutOff.Value = 5;
                });
                display.Shutdown();
                display.FirstTimeDisplayed = true;
                Assert.Equal(new[] { 0, 1, 2 }, frame());
                for (int i = 0; i < 5; i++)
                    display.Tick();   // four held, then one row on
                Assert.Equal(new[] { 1, 2, 3 }, frame());
                for (int i = 0; i < 3; i++)
                    display.Tick();
                Assert.Equal(new[] { 4, -1, -1 }, frame());   // the cut-off's last row, then two blanks
                for (int i = 0; i < 3; i++)
                    display.Tick();
                Assert.Equal(new[] { 0, 1, 2 }, frame());
                display.Tick();
                display.Tick();
                Assert.Equal(new[] { 2, 3, 4 }, frame());
                lock (SwimmingResults.Results)
                    SwimmingResults.Results.RemoveRange(3, 4);   // all fit one frame now
                display.Tick();
                Assert.Equal(new[] { 0, 1, 2 }, frame());
            }
        }
    }
}
