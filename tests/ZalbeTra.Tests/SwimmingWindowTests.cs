using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using StandIns;
using Welvanix.DisplayLink.CentralCore;
using Xunit;
using static Welvanix.DisplayLink.Inputs.ZalbeTra.Tests.WindowDriver;
using Timer = System.Windows.Forms.Timer;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>The Swimming window's jobs, through the window shown with an owner behind the licence check.</summary>
    [Collection("Statics")]
    public class SwimmingWindowTests : StaticsTest
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static ConfigStore Config => DisplayLinkCore.GetDisplayLinkCore().Config;

        readonly List<string> said = new List<string>();
        string reply = "OK";
        /// <summary>
        /// By default, a dialog that is not a message box is left open.
        /// </summary>
        Action<Form> dialog = f => { };

        public SwimmingWindowTests()
        {
            // Four empty tags, one for each record box, so every record box starts disabled.
            SwimmingData.CurrentMeet = new Meet { RecordTags = new[] { "", "", "", "" } };
            SwimmingData.EventHeatDataSource = 0;
            SwimmingData.NameDataSource = 0;
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed field fails here with a
        /// NullReferenceException.
        /// </summary>
        static T F<T>(Form_Swimming form, string name) => (T)typeof(Form_Swimming).GetField(name, Any).GetValue(form);
        /// <summary>Brings the button's tab to the front (a hidden button takes no click) and clicks it.</summary>
        static void Click(Form_Swimming form, string name)
        {
            var button = F<Button>(form, name);
            // Every enclosing TabPage is selected, so a button on a nested tab is brought forward
            // too.
            for (Control c = button; c != null; c = c.Parent)
                if (c is TabPage page)
                    ((TabControl)page.Parent).SelectedTab = page;
            button.PerformClick();
        }
        /// <summary>
        /// The row index is zero-based whatever the lane numbering.
        /// </summary>
        static DataGridViewRow Row(Form_Swimming form, int lane) => F<DataGridView>(form, "dataGridView1").Rows[lane];

        /// <summary>
        /// Shows the window for the owner and answers, from a timer, each modal box that opens: a message box
        /// with the button named in reply (or OK), its text going to said; any other dialog with dialog.
        /// </summary>
        void Show(TestOwner t, Action<Form_Swimming> run)
        {
            var seen = new HashSet<Form>();
            using (var timer = new Timer { Interval = 30 })
            using (var form = new Form_Swimming(t.Owner) { MeetManComPort = t.Owner.meetManComPort })
            {
                timer.Tick += (s, e) =>
                {
                    // Only modal boxes are answered, so the window shown modeless is never
                    // touched. ToList is needed because clicking closes boxes while OpenForms is
                    // enumerated.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                        if (box.GetType().Name == "MessageBoxForm")
                        {
                            said.Add(MessageOf(box));
                            // First throws if the box has neither the reply button nor OK.
                            box.Controls.OfType<Button>().First(b => b.Text == reply || b.Text == "OK").PerformClick();
                        }
                        else
                            dialog(box);
                };
                timer.Start();
                form.Show();
                // Lets the window's pending load and show messages run before the test acts on it.
                Application.DoEvents();
                run(form);
            }
        }

        /// <summary>
        /// Every file gets the same "#1" title. The folder path is returned, not the file path.
        /// </summary>
        string Scb(string folder, string name, int entries)
        {
            Directory.CreateDirectory(Path.Combine(Dir, folder));
            File.WriteAllLines(Path.Combine(Dir, folder, name), new[] { "#1 Girls 50 Free" }.Concat(Enumerable.Range(1, entries).Select(i => $"Last{i}, First{i} --T{i}")));
            return Path.Combine(Dir, folder);
        }

        [Fact]
        public void ScbFolderImport_AsksTheLaneCountOnceForAllFilesAndReportsWhatCame()
        {
            string folder = Scb("scb", "E001.SCB", 60);
            Scb("scb", "E002.SCB", 60);
            Scb("scb", "Notes.SCB", 10);
            string empty = Scb("none", "E5.txt", 1);
            int asked = 0;
            bool keep = true;
            string lanes = "11/12 lanes";
            dialog = box =>
            {
                if (box.Text == "Import SCB File")
                {
                    asked++;
                    // Searches only the first child container and the controls one level below it.
                    var controls = box.Controls[0].Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Append(c)).ToList();
                    controls.OfType<CheckBox>().Single().Checked = keep;
                    controls.OfType<Button>().Single(b => b.Text == lanes).PerformClick();
                    return;
                }
                // The folder browser: its dialog object takes the path, then OK.
                var browser = (FolderBrowserDialog)box.GetType().GetField("owner", Any).GetValue(box);
                // The closure reads folder at each browse, so the reassignments below choose the
                // next folder.
                browser.SelectedPath = folder;
                ((Button)typeof(FolderBrowserDialog).GetField("okButton", Any).GetValue(browser)).PerformClick();
            };
            using (var t = new TestOwner())
                Show(t, form =>
                {
                    Click(form, "ButtonTransfer");
                    Until(() => said.Count > 0);
                    Assert.Equal(1, asked);
                    // 60 names at 12 lanes give 5 heats per file: 2 files and 10 heats. Notes.SCB
                    // is not among them.
                    Assert.Equal(new[] { "Successfully imported 10 heats across 2 events." }, said);
                    Assert.Equal(12, SwimmingData.ScbFileLaneCount);
                    Assert.Equal("Last12", Row(form, 11).Cells["LastName"].Value);
                    Assert.Equal("Girls 50 Free", F<TextBox>(form, "TextBoxEventTitle").Text);

                    // An answer not kept is asked again for the next file.
                    keep = false;
                    lanes = "10 lanes (or less)";
                    Click(form, "ButtonTransfer");
                    Until(() => said.Count > 1);
                    // The answer was not kept, so the box was asked for each of the two files, 1 +
                    // 2 in all.
                    Assert.Equal(3, asked);
                    // 60 names at 10 lanes give 6 heats per file, 12 in all.
                    Assert.Equal("Successfully imported 12 heats across 2 events.", said[1]);
                    Assert.Null(SwimmingData.ScbFileLaneCount);

                    // This folder holds only a .txt file.
                    folder = empty;
                    Click(form, "ButtonTransfer");
                    Until(() => said.Count > 2);
                    Assert.Equal("No startlists (SCB Files) found", said[2]);

                    // A file that cannot be read (here held open by another program) is reported.
                    folder = Scb("locked", "E003.SCB", 10);
                    // FileShare.None keeps the import from opening the file. The lock ends before
                    // Dispose deletes the folder.
                    using (File.Open(Path.Combine(folder, "E003.SCB"), FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        Click(form, "ButtonTransfer");
                        Until(() => said.Count > 3);
                    }
                    Assert.Contains("E003.SCB", said[3]);
                });
        }

        /// <summary>Types into a text box as the keyboard does (WM_CHAR), so KeyPress may swallow a key.</summary>
        static void Type(TextBox box, string keys)
        {
            // Going through WndProc runs the KeyPress filtering, which setting Text would bypass.
            foreach (char key in keys)
                typeof(TextBox).GetMethod("WndProc", Any).Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
        }

        [Fact]
        public void MeetTitleAndRecordTimes_DigitsOnlyUnderTagsFromEditRecordTags_SavedToTheCache()
        {
            using (var t = new TestOwner())
                Show(t, form =>
                {
                    var record1 = F<TextBox>(form, "TextBoxRecord1");
                    Assert.False(record1.Enabled);
                    dialog = box =>
                    {
                        var tags = (Form_EditRecordTags)box;
                        tags.TextBoxRecord1.Text = "WR";
                        tags.TextBoxRecord3.Text = "NR";
                        // Setting DialogResult closes the modal box, and ShowDialog returns OK.
                        tags.DialogResult = DialogResult.OK;
                    };
                    Click(form, "ButtonEditRecordTags");
                    Assert.Equal(new[] { "WR", "", "NR", "" }, SwimmingData.CurrentMeet.RecordTags);
                    Assert.Equal(new[] { true, false, true, false }, new[] { 1, 2, 3, 4 }.Select(i => F<TextBox>(form, "TextBoxRecord" + i).Enabled));
                    Assert.Equal("WR", F<Label>(form, "LabelRecordTag1").Text);

                    // The letter is swallowed, leaving only digits and separators.
                    Type(record1, "1:0a2.35");
                    Assert.Equal("1:02.35", record1.Text);
                    F<TextBox>(form, "TextBoxMeetTitle").Text = "State Champs";
                    Click(form, "ButtonSaveAndSend");
                    F<TextBox>(form, "TextBoxMeetTitle").Text = "Other";
                    Click(form, "ButtonRevert");
                    Assert.Equal("State Champs", F<TextBox>(form, "TextBoxMeetTitle").Text);
                    // After Revert nothing differs from what was saved, so Save is disabled.
                    Assert.False(F<Button>(form, "ButtonSaveAndSend").Enabled);
                });
            // Clearing and reloading proves the values came from the stored file, not from memory.
            SwimmingData.CurrentMeet = null;
            SwimmingData.LoadFromFile();
            Assert.Equal("State Champs", SwimmingData.GetMeetTitle(0));
            Assert.Equal(new[] { "1:02.35", "WR" }, new[] { SwimmingData.GetRecordTime(0, 1, 1), SwimmingData.GetRecordTag(0, 1, 1) });
        }

        [Fact]
        public void SwimmingOptions_SaveSetsTheDataAndEveryInputsManualSelection_RevertPutsBackTheInputs()
        {
            var heat = new Heat();
            heat[0].LastName = "Smith";
            heat[0].FirstName = "Ann";
            SwimmingData.CurrentMeet.Events[1] = new SwimmingEvent();
            SwimmingData.CurrentMeet.Events[1].Heats[1] = heat;
            using (var t = new TestOwner())
                Show(t, form =>
                {
                    var pages = F<TabControl>(form, "TabControlMain").TabPages;
                    var tab = F<TabPage>(form, "TabPageEventHeat");
                    // The event/heat tab is absent while the data source is 0.
                    Assert.DoesNotContain(tab, pages.Cast<TabPage>());
                    F<ComboBox>(form, "ComboBoxEventHeatDataSource").SelectedIndex = 1;
                    F<ComboBox>(form, "ComboBoxNameFormat").SelectedIndex = (int)NameFormat.LastNameFirstInitial;
                    F<ComboBox>(form, "ComboBoxNameCasing").SelectedIndex = (int)NameCasing.FullNameUppercase;
                    F<RadioButton>(form, "RadioButtonFirstLaneZero").Checked = true;
                    Click(form, "ButtonSaveOptions");
                    Assert.Equal(1, SwimmingData.EventHeatDataSource);
                    Assert.All(t.Owner.scoreboardInputs, input => Assert.True(input.ManualEventHeatSelection));
                    Assert.Contains(tab, pages.Cast<TabPage>());
                    // With lanes starting at zero, the first row is numbered 0.
                    Assert.Equal(0, Row(form, 0).Cells["Number"].Value);
                    Assert.Equal("SMITH, A", SwimmingData.GetName(0, 0, 1, 1));

                    F<ComboBox>(form, "ComboBoxEventHeatDataSource").SelectedIndex = 0;
                    F<RadioButton>(form, "RadioButtonFirstLaneOne").Checked = true;
                    Click(form, "ButtonRevertOptions");
                    // Revert puts the controls back to the last saved options, not to defaults.
                    Assert.Equal(1, F<ComboBox>(form, "ComboBoxEventHeatDataSource").SelectedIndex);
                    Assert.True(F<RadioButton>(form, "RadioButtonFirstLaneZero").Checked);

                    F<ComboBox>(form, "ComboBoxEventHeatDataSource").SelectedIndex = 0;
                    Click(form, "ButtonSaveOptions");
                    Assert.All(t.Owner.scoreboardInputs, input => Assert.False(input.ManualEventHeatSelection));
                    Assert.DoesNotContain(tab, pages.Cast<TabPage>());
                    Assert.False(SwimmingData.FirstLaneOne);
                });
        }

        [Fact]
        public void EventHeatControl_ManualNumbersPerTimerAndTheTimersOwnFromItsBytes()
        {
            SwimmingData.EventHeatDataSource = 1;
            using (var t = new TestOwner("", "", "", "COM65"))
                Show(t, form =>
                {
                    // Only the third timer's group is enabled.
                    Assert.Equal(new[] { false, false, true, false }, new[] { 1, 2, 3, 4 }.Select(i => F<GroupBox>(form, "GroupTimer" + i).Enabled));
                    F<NumericUpDown>(form, "NumericEvent3").Value = 7;
                    F<NumericUpDown>(form, "NumericHeat3").Value = 4;
                    F<NumericUpDown>(form, "NumericHeat1").Value = 2;
                    // A manual number set in a disabled group still reaches its input; inputs left
                    // alone keep 1.
                    Assert.Equal(new[] { 1, 7, 1 }, new[] { 0, 2, 3 }.Select(i => t.Owner.scoreboardInputs[i].ManualEventNumber));
                    Assert.Equal(new[] { 2, 4, 1 }, new[] { 0, 2, 3 }.Select(i => t.Owner.scoreboardInputs[i].ManualHeatNumber));

                    // Colorado: module 12 shows event 5, heat 2.
                    using (t.Pump(2))
                    {
                        t.Line(0).Write(0xA6, 0x2A, 0x7D, 0xBE);
                        Until(() => F<TextBox>(form, "TextHeat3").Text == "2");
                    }
                    // Only timer 3 got bytes, so timer 1's event box stays empty.
                    Assert.Equal(new[] { "5", "2", "" }, new[] { F<TextBox>(form, "TextEvent3").Text, F<TextBox>(form, "TextHeat3").Text, F<TextBox>(form, "TextEvent1").Text });
                });
        }

        [Fact]
        public void EventHeatControl_FollowsAHeatChangeAlone()
        {
            SwimmingData.EventHeatDataSource = 1;
            using (var t = new TestOwner("", "COM69"))
                Show(t, form =>
                {
                    // The timer's bytes arrive on the pump's thread; the text boxes are set on the window's.
                    int setOn = 0;
                    F<TextBox>(form, "TextHeat1").TextChanged += (s, e) => setOn = Thread.CurrentThread.ManagedThreadId;
                    using (t.Pump(0))
                    {
                        t.Line(0).Write(0xA6, 0x2A, 0x7D, 0xBE);
                        Until(() => F<TextBox>(form, "TextHeat1").Text == "2");
                        // This message changes only the heat; the event box must keep 5.
                        t.Line(0).Write(0xA6, 0x2A, 0x7C, 0xBE);
                        Until(() => ((ColoradoStandardScoreboard)t.Owner.scoreboardInputs[0]).CurrentHeatNumber == 3);
                        // A condition that never holds just lets 100 ms pass, so a late update of
                        // the text boxes would show before the asserts.
                        Until(() => false, 100);
                    }
                    Assert.Equal(new[] { "5", "3" }, new[] { F<TextBox>(form, "TextEvent1").Text, F<TextBox>(form, "TextHeat1").Text });
                    // The handler ran on the test's thread, so the update was marshalled to the
                    // window's thread.
                    Assert.Equal(Thread.CurrentThread.ManagedThreadId, setOn);
                });
        }

        [Fact]
        public void NewMeet_ClearsTheMeetTitleBoxSoTheNextSaveKeepsItCleared()
        {
            using (var t = new TestOwner())
                Show(t, form =>
                {
                    F<TextBox>(form, "TextBoxMeetTitle").Text = "Spring Open";
                    Click(form, "ButtonSaveAndSend");
                    reply = "Yes";
                    // reply "Yes" answers the confirmation this click raises.
                    Click(form, "button1");
                    Row(form, 0).Cells["LastName"].Value = "Jones";
                    Click(form, "ButtonSaveAndSend");
                    Assert.Equal("", SwimmingData.CurrentMeet.MeetTitle);
                });
        }

        [Fact]
        public void AutoSwitch_SavedToTheHostConfigAndLoadedByTheNextWindow()
        {
            using (var t = new TestOwner())
            {
                Show(t, form =>
                {
                    Assert.False(F<Button>(form, "ButtonBrowseHeatChange").Enabled);
                    F<CheckBox>(form, "CheckBoxHeatChange").Checked = true;
                    Assert.True(F<Button>(form, "ButtonBrowseHeatChange").Enabled);
                    F<TextBox>(form, "TextBoxHeatChange").Text = "/tpl/heat.tpl";
                    F<CheckBox>(form, "CheckBoxBlankWithTime").Checked = true;
                    Click(form, "ButtonSaveAutoSwitch");
                });
                Assert.Equal("/tpl/heat.tpl", Config.GetValue("AutoSwitch", "OnHeatFile", ""));
                // The config keys end in Event and Heat, while the check boxes end in EventChange
                // and HeatChange.
                Assert.Equal(new[] { false, false, false, false, true, true }, new[] { "Start", "Reset", "Blank", "Event", "Heat", "BlankWithTime" }.Select(s => Config.GetValue("AutoSwitch", "On" + s + "Enabled", false)));
                // Set straight in the config, to show that the next window loads from it.
                Config.SetValue("AutoSwitch", "OnStartEnabled", true);
                Show(t, form =>
                {
                    Assert.Equal(new[] { true, false, false, false, true, true }, new[] { "Start", "Reset", "Blank", "EventChange", "HeatChange", "BlankWithTime" }.Select(s => F<CheckBox>(form, "CheckBox" + s).Checked));
                    Assert.Equal("/tpl/heat.tpl", F<TextBox>(form, "TextBoxHeatChange").Text);
                });
            }
        }

        /// <summary>
        /// The meet-management PC on the device side of the port: notes each request and answers those for
        /// the heats it has ("event heat") with the event's title and one swimmer, "Swimmer event heat".
        /// </summary>
        sealed class Pc : IDisposable
        {
            internal readonly List<string> Asked = new List<string>(), Heats;
            readonly IDisposable pump;
            readonly Thread thread;
            volatile bool stop;

            internal Pc(TestOwner t, params string[] heats)
            {
                // The meet-management port's private field "incPort" is read by name.
                pump = SerialPump.Start((SerialPort)typeof(MeetManagerComPort).GetField("incPort", Any).GetValue(t.Owner.meetManComPort));
                Heats = heats.ToList();
                PtyLine line = t.Line(0);
                thread = new Thread(() =>
                {
                    // Each pass appends whatever came in; a partial line stays in text until its
                    // '\n' arrives.
                    for (string text = ""; !stop; text += Encoding.UTF8.GetString(line.ReadAvailable(50)))
                        for (int end; (end = text.IndexOf('\n')) >= 0; text = text.Substring(end + 1))
                        {
                            // Drops the 10-character "STARTLIST " prefix and the '\r' before '\n'.
                            // For "STARTLIST 4 2\r\n", end is 14, so the length is 3, giving "4
                            // 2".
                            string heat = text.Substring("STARTLIST ".Length, end - 11);
                            lock (Asked)
                                Asked.Add(heat);
                            // A heat not in the list gets no reply, so the window has to give up
                            // waiting on it.
                            if (Heats.Contains(heat))
                                line.Write(Encoding.UTF8.GetBytes($"STARTLIST {heat} 1\r\nEvent {heat.Split(' ')[0]}\r\nSwimmer {heat}, A --T\r\n"));
                        }
                }) { IsBackground = true };
                thread.Start();
            }

            public void Dispose()
            {
                stop = true;
                // stop is checked once per read, so Join waits at most one read before the pump is
                // closed.
                thread.Join();
                pump.Dispose();
            }
        }

        [Fact]
        public void RequestOneHeat_TheReplyIsShownOnceAndAnEditIsSavedUnderIt()
        {
            using (var t = new TestOwner("COM66"))
            using (var pc = new Pc(t, "4 2"))
                Show(t, form =>
                {
                    Assert.True(F<GroupBox>(form, "GroupBoxRequest").Enabled);
                    // The user comes back to the window twice (Xvfb has no window manager to raise Activated).
                    for (int i = 0; i < 2; i++)
                        typeof(Form).GetMethod("OnActivated", Any).Invoke(form, new object[] { EventArgs.Empty });
                    // Counts full reloads of the grid; coming back to the window must not cause
                    // another one.
                    int loads = 0;
                    ((Heat)F<DataGridView>(form, "dataGridView1").DataSource).ListChanged += (s, e) => loads += e.ListChangedType == ListChangedType.Reset ? 1 : 0;
                    F<NumericUpDown>(form, "NumericRequestEvent").Value = 4;
                    F<NumericUpDown>(form, "NumericRequestHeat").Value = 2;
                    Click(form, "ButtonRequestSingleHeat");
                    Until(() => loads > 0);
                    // Waits long enough for a second, unwanted reload to show.
                    Until(() => false, 300);
                    Assert.Equal(new[] { "4 2" }, pc.Asked);
                    Assert.Equal(1, loads);
                    Assert.Equal(new[] { 4m, 2m }, new[] { F<NumericUpDown>(form, "NumericDisplayEvent").Value, F<NumericUpDown>(form, "NumericDisplayHeat").Value });
                    Assert.Equal("Swimmer 4 2", Row(form, 0).Cells["LastName"].Value);

                    Row(form, 0).Cells["LastName"].Value = "Edited";
                    Click(form, "ButtonSaveAndSend");
                    Assert.Equal("Edited", SwimmingData.CurrentMeet.Events[4].Heats[2][0].LastName);
                    Assert.Equal(new[] { 4 }, SwimmingData.CurrentMeet.Events.Keys);
                });
        }

        [Fact]
        public void RequestRange_AsksHeatsUntilOneIsMissingThenTheNextEventAndReportsTheCount()
        {
            using (var t = new TestOwner("COM67"))
            using (var pc = new Pc(t, "2 1", "2 2", "3 1"))
                Show(t, form =>
                {
                    F<NumericUpDown>(form, "NumericRangeFirst").Value = 1;
                    F<NumericUpDown>(form, "NumericRangeLast").Value = 3;
                    Click(form, "ButtonRequestRange");
                    Assert.Equal("Cancel", F<Button>(form, "ButtonRequestRange").Text);
                    Until(() => said.Count > 0);
                    // After "1 1" goes unanswered, the next event is asked. The first missing heat
                    // ends an event, and "3 2" ends the range at event 3.
                    Assert.Equal(new[] { "1 1", "2 1", "2 2", "2 3", "3 1", "3 2" }, pc.Asked);
                    Assert.Equal(new[] { "Successfully imported 3 heats across 2 events." }, said);
                    Assert.Equal("Request Range", F<Button>(form, "ButtonRequestRange").Text);
                    Assert.Equal("Swimmer 2 2", SwimmingData.CurrentMeet.Events[2].Heats[2][0].LastName);
                });
        }

        [Fact]
        public void RequestEntireMeet_EndsAfterFiveEventsWithNoReplyAndHelpsWhenNothingCame()
        {
            using (var t = new TestOwner("COM68"))
            using (var pc = new Pc(t, "2 1"))
                Show(t, form =>
                {
                    Click(form, "ButtonRequestEntireMeet");
                    Until(() => said.Count > 0, 15000);
                    // The fifth event without a reply ends the run: here 1, 3, 4, 5 and 6, not
                    // only ones in a row.
                    Assert.Equal(new[] { "1 1", "2 1", "2 2", "3 1", "4 1", "5 1", "6 1" }, pc.Asked);
                    Assert.Equal(new[] { "Successfully imported 1 heats across 1 events." }, said);

                    SwimmingData.CurrentMeet.Events.Clear();
                    pc.Asked.Clear();
                    // With Heats empty nothing is answered, so the second run asks events 1 to 5.
                    pc.Heats.Clear();
                    Click(form, "ButtonRequestEntireMeet");
                    Until(() => said.Count > 1, 15000);
                    Assert.Equal(5, pc.Asked.Count);
                    // Only the start is checked; help text follows it.
                    Assert.StartsWith("No data transferred.", said[1]);
                });
        }

        [Fact]
        public void RequestEntireMeet_ClickedAgainBeforeTheCancelledRunEnds_TheRunEndsCancelled()
        {
            // No Pc answers here, so the run only ends by being cancelled.
            using (var t = new TestOwner("COM64"))
                Show(t, form =>
                {
                    Click(form, "ButtonRequestEntireMeet");
                    Click(form, "ButtonRequestEntireMeet");
                    Click(form, "ButtonRequestEntireMeet");
                    // Range is enabled again only once the run has ended.
                    Until(() => F<Button>(form, "ButtonRequestRange").Enabled);
                    Assert.Empty(said);
                    Assert.Equal("Request Entire Meet", F<Button>(form, "ButtonRequestEntireMeet").Text);
                });
        }

        [Fact]
        public void HeatEditor_AsksBeforeLeavingEditsAndSavesRevertsClearsAndAutosaves()
        {
            var heat = new Heat();
            heat[0].LastName = "Smith";
            SwimmingData.CurrentMeet.Events[1] = new SwimmingEvent { EventTitle = "Boys 50 Fly" };
            SwimmingData.CurrentMeet.Events[1].Heats[1] = heat;
            using (var t = new TestOwner())
                Show(t, form =>
                {
                    var heatBox = F<NumericUpDown>(form, "NumericDisplayHeat");
                    Func<string> lane1 = () => (string)Row(form, 0).Cells["LastName"].Value;
                    Assert.Equal("Smith", lane1());
                    Row(form, 0).Cells["LastName"].Value = "Jones";
                    Assert.True(F<Button>(form, "ButtonSaveAndSend").Enabled);

                    reply = "Cancel";
                    heatBox.Value = 2;
                    // Cancel keeps heat 1 on screen with its unsaved edit.
                    Assert.Equal(new[] { 1m, 1m }, new[] { F<NumericUpDown>(form, "NumericDisplayEvent").Value, heatBox.Value });
                    Assert.Equal("Jones", lane1());
                    reply = "No";
                    heatBox.Value = 2;
                    // "No" drops the edit and shows heat 2, which is empty. Back on heat 1, the
                    // saved name is shown.
                    Assert.Null(lane1());
                    heatBox.Value = 1;
                    Assert.Equal("Smith", lane1());

                    Row(form, 0).Cells["LastName"].Value = "Jones";
                    reply = "Yes";
                    heatBox.Value = 2;
                    // Three prompts so far: Cancel, No and Yes.
                    Assert.Equal(3, said.Count);
                    Assert.Equal("You have made changes to the lane data.\r\nWould you line to save these changes", said[0]);
                    heatBox.Value = 1;
                    Assert.Equal("Jones", lane1());

                    Click(form, "ButtonClear");
                    // Clear empties the names but keeps the lane numbers.
                    Assert.Equal(new object[] { 1, null }, new[] { Row(form, 0).Cells["Number"].Value, lane1() });
                    Click(form, "ButtonRevert");
                    Assert.Equal("Jones", lane1());
                    Assert.False(F<Button>(form, "ButtonSaveAndSend").Enabled);

                    Row(form, 0).Cells["LastName"].Value = "Brown";
                    F<CheckBox>(form, "CheckBoxAutoSave").Checked = true;
                    heatBox.Value = 2;
                    // With autosave on, leaving the heat saves without a prompt, so said does not
                    // grow.
                    Assert.Equal(3, said.Count);
                    SwimmingData.CurrentMeet = null;
                    SwimmingData.LoadFromFile();
                    Assert.Equal("Brown", SwimmingData.CurrentMeet.Events[1].Heats[1][0].LastName);
                });
        }
    }
}
