using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>
    /// The name must match the CollectionDefinition; otherwise these tests run in parallel with
    /// others that change the same static data.
    /// </summary>
    [Collection("Statics")]
    public class SwimmingDataTests : StaticsTest
    {
        /// <summary>
        /// Writes the title, then the given lines, then generated names numbered from lines.Length
        /// + 1 up to entries. With entries 11 and three lines, that adds Last4 to Last11. Entries
        /// below lines.Length make Enumerable.Range throw.
        /// </summary>
        private string Scb(string name, string title, int entries, params string[] lines)
        {
            var path = Path.Combine(Dir, name);
            var rest = Enumerable.Range(lines.Length + 1, entries - lines.Length).Select(i => $"Last{i}, First{i} --T{i}");
            File.WriteAllLines(path, new[] { title }.Concat(lines).Concat(rest));
            return path;
        }

        /// <summary>Runs import while a timer answers each lane-count question; gives how many were asked.</summary>
        private static int Answering(string button, bool useForAll, Action import)
        {
            // Forms stay open across several 50 ms ticks; Add returns false for one already
            // answered, so each form is clicked only once.
            var asked = new HashSet<Form>();
            // A WinForms timer ticks on this thread's message loop, so ticks come only while
            // import shows a modal dialog that pumps messages.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList is needed because clicking closes the form, which changes OpenForms
                    // while it is being enumerated.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Import SCB File" && f.Visible && asked.Add(f)).ToList())
                    {
                        var controls = All(form).ToList();
                        controls.OfType<CheckBox>().Single().Checked = useForAll;
                        controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                    }
                };
                timer.Start();
                import();
            }
            return asked.Count;
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        [Fact]
        public void ImportScb_FillsHeatsOfTenFromNameLinesAndKeepsRecordsOnReimport()
        {
            var meet = new Meet();
            // Eleven names fill heat 1 with ten swimmers and put the eleventh first in heat 2.
            // "Club A--CLB" has no comma, so it has no first name. "junk" has no team marker.
            var file = Scb("E012F.scb", "#12 Boys 100 Free", 11, "Smith, Ann Marie --USA", "Club A--CLB", "junk");

            Assert.Equal(2, SwimmingData.ImportSCBFile(file, meet));
            var ev = meet.Events[12];
            Assert.Equal("Boys 100 Free", ev.EventTitle);
            var heat = ev.Heats[1];
            Assert.Equal(new[] { "Smith", "Ann Marie", "USA" }, new[] { heat[0].LastName, heat[0].FirstName, heat[0].Team });
            Assert.Equal(new[] { "Club A", null, "CLB" }, new[] { heat[1].LastName, heat[1].FirstName, heat[1].Team });
            Assert.Equal(new[] { "", "" }, new[] { heat[2].LastName, heat[2].Team });
            // Slots 10 and 11 exist in a heat but stay null when the heat was filled with ten.
            Assert.Equal(new[] { "Last10", null, null }, new[] { heat[9].LastName, heat[10].LastName, heat[11].LastName });
            Assert.Equal("Last11", ev.Heats[2][0].LastName);

            ev.Records[0] = "49.99";
            Assert.Equal(2, SwimmingData.ImportSCBFile(file, meet));
            // A reimport builds a new event object, but the record times typed into the old one
            // carry over.
            Assert.NotSame(ev, meet.Events[12]);
            Assert.Equal("49.99", meet.Events[12].Records[0]);

            // This file gives no event, so nothing is added and the meet still holds only event
            // 12.
            Assert.Equal(0, SwimmingData.ImportSCBFile(Scb("Relays.scb", "Relays", 1), meet));
            Assert.Single(meet.Events);
        }

        [Fact]
        public void ImportScb_TakesTwelveLanesForCountsOfTwelveAndAsksNothingForATitleOnlyFile()
        {
            var meet = new Meet();
            // With 24 names and no Answering, asking the lane count would leave the dialog open
            // and hang the test. Twelve lanes give 2 heats, with Last12 in the last slot of heat
            // 1.
            Assert.Equal(2, SwimmingData.ImportSCBFile(Scb("E3.scb", "Girls 50 Back", 24), meet));
            Assert.Equal("Last12", meet.Events[3].Heats[1][11].LastName);

            // Starts at -1 so that an import that never returned is told apart from one that
            // returned 0.
            int heats = -1;
            Assert.Equal(0, Answering("11/12 lanes", true, () => heats = SwimmingData.ImportSCBFile(Scb("E4.scb", "Empty", 0), meet)));
            Assert.Equal(0, heats);
        }

        [Fact]
        public void GetName_AppliesFormatCasingAndLaneNumbering()
        {
            var heat = new Heat();
            heat[0].LastName = "Smith"; heat[0].FirstName = "Ann"; heat[0].Team = "USA";
            heat[1].LastName = "Relay A";
            heat[9].LastName = "Ten"; heat[9].FirstName = "Tom";
            var ev = new SwimmingEvent();
            ev.Heats.Add(1, heat);
            SwimmingData.CurrentMeet = new Meet();
            SwimmingData.CurrentMeet.Events.Add(1, ev);
            // The second argument is the lane. With FirstLaneOne, lane 1 is slot 0 and lane 0 is
            // slot 9, the tenth lane.
            SwimmingData.FirstLaneOne = true;

            SwimmingData.NameFormat = NameFormat.LastNameFirstInitial;
            SwimmingData.NameCasing = NameCasing.FullNameUppercase;
            Assert.Equal("SMITH, A", SwimmingData.GetName(0, 1, 1, 1));
            // With no first name, neither the comma nor an initial is added.
            Assert.Equal("RELAY A", SwimmingData.GetName(0, 2, 1, 1));
            // GetLastName ignores the format and casing settings.
            Assert.Equal("Smith", SwimmingData.GetLastName(0, 1, 1, 1));

            SwimmingData.NameFormat = NameFormat.FirstNameLastName;
            SwimmingData.NameCasing = NameCasing.LastNameUppercase;
            Assert.Equal("Tom TEN", SwimmingData.GetName(0, 0, 1, 1));
            // A lane past the heat's slots gives "".
            Assert.Equal("", SwimmingData.GetName(0, 13, 1, 1));

            SwimmingData.FirstLaneOne = false;
            Assert.Equal("Ann SMITH", SwimmingData.GetName(0, 0, 1, 1));
        }

        [Fact]
        public void RecordTimeAndTag_ShowOnlyWhenBothSlotsAreSet()
        {
            // Slot 2 has a time but no tag, and slot 3 has a tag but no time, so only slot 1 shows
            // anything.
            var meet = new Meet { RecordTags = new[] { "WR", "", "NR", "" } };
            meet.Events.Add(7, new SwimmingEvent { Records = new[] { "50.00", "51.00", "", "" } });
            SwimmingData.CurrentMeet = meet;

            Assert.Equal(new[] { "50.00", "", "" }, new[] { 1, 2, 3 }.Select(i => SwimmingData.GetRecordTime(0, i, 7)));
            Assert.Equal(new[] { "WR", "", "" }, new[] { 1, 2, 3 }.Select(i => SwimmingData.GetRecordTag(0, i, 7)));
        }
    }
}
