using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>Every test here starts from an empty event list and zero pairings.</summary>
    [Collection("Statics")]
    public class SynchroDataTests : StaticsTest
    {
        /// <summary>
        /// Each test resets the shared statics, because tests in the "Statics" collection see
        /// whatever the previous one left in SynchroData.
        /// </summary>
        public SynchroDataTests()
        {
            SynchroData.Events = new BindingList<SynchroEvent>();
            // One slot per timer source. Each holds an index into Events, and -1 means unpaired.
            SynchroData.SynchroEventToTimerPairings = new int[4];
        }

        private string WriteFile(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        private static SynchroEvent MakeEvent(string title, params string[] teamNames)
        {
            var evt = new SynchroEvent { EventTitle = title };
            foreach (var name in teamNames)
            {
                // The abbreviation is the first three letters upper-cased, so a team name shorter
                // than three characters throws here. The athlete strings are what the assertions
                // later expect.
                evt.Add(new SynchroTeam { TeamAbbrev = name.Substring(0, 3).ToUpperInvariant(), TeamName = name, Athletes1 = name + " 1-4", Athletes2 = name + " 5-8" });
            }
            return evt;
        }

        [Fact]
        public void ImportAppendsTheEventAndRejectsMalformedFiles()
        {
            string good = WriteFile("good.xml", "<?xml version=\"1.0\"?><synchroevent><eventtitle>Team Free - Finals</eventtitle>"
                + "<synchroteam><teamabbrev>AQU</teamabbrev><teamname>Aqua Club</teamname><athletes1>Ann/Bea/Cat/Dee</athletes1><athletes2>Eve/Fay/Gus/Hal</athletes2></synchroteam>"
                + "<synchroteam><teamabbrev>MER</teamabbrev><teamname>Mermaids</teamname><athletes1>Ida</athletes1><athletes2></athletes2></synchroteam></synchroevent>");

            var imported = SynchroData.LoadEventFromXML(good);

            // Same, not Equal: the event returned is the very instance appended to Events.
            Assert.Same(imported, Assert.Single(SynchroData.Events));
            Assert.Equal("Team Free - Finals", imported.EventTitle);
            Assert.Equal(new[] { "AQU", "Aqua Club", "Ann/Bea/Cat/Dee", "Eve/Fay/Gus/Hal" }, new[] { imported[0].TeamAbbrev, imported[0].TeamName, imported[0].Athletes1, imported[0].Athletes2 });
            // An empty athletes2 element reads back as "", not null.
            Assert.Equal("", imported[1].Athletes2);

            // A team without its athletes2 line, and a file that is not XML at all, give null and
            // leave the list alone.
            Assert.Null(SynchroData.LoadEventFromXML(WriteFile("noath2.xml", "<synchroevent><eventtitle>X</eventtitle><synchroteam><teamabbrev>A</teamabbrev><teamname>B</teamname><athletes1>C</athletes1></synchroteam></synchroevent>")));
            Assert.Null(SynchroData.LoadEventFromXML(WriteFile("broken.xml", "AQU,Aqua Club\n<synchroteam>")));
            Assert.Single(SynchroData.Events);
        }

        [Fact]
        public void EditedTeamsAndPairingsAreKeptThroughTheCache()
        {
            var evt = MakeEvent("Duet Technical", "Aqua Club", "Mermaids");
            SynchroData.Events.Add(MakeEvent("Solo Free"));
            SynchroData.Events.Add(evt);
            // Edits come back from the window's working copy as clones, as Save and Send does.
            var edited = evt[1].Clone() as SynchroTeam;
            edited.TeamName = "Sirens";
            edited.Athletes2 = null;
            evt.RemoveAt(1);
            evt.Add(edited);
            // Worked values: timer 0 shows Events[1], timer 1 is unpaired, timers 2 and 3 show
            // Events[0] and Events[1].
            SynchroData.SynchroEventToTimerPairings = new[] { 1, -1, 0, 1 };

            SynchroData.SaveDataToDisk();
            // Emptied first, so everything asserted below can only have come from the cache file.
            SynchroData.Events = new BindingList<SynchroEvent>();
            SynchroData.SynchroEventToTimerPairings = new int[4];
            SynchroData.LoadFromFile();

            Assert.Equal(new[] { "Solo Free", "Duet Technical" }, new[] { SynchroData.Events[0].EventTitle, SynchroData.Events[1].EventTitle });
            Assert.Empty(SynchroData.Events[0]);
            var kept = SynchroData.Events[1][1];
            Assert.Equal(new[] { "MER", "Sirens", "Mermaids 1-4", null }, new[] { kept.TeamAbbrev, kept.TeamName, kept.Athletes1, kept.Athletes2 });
            Assert.Equal(new[] { 1, -1, 0, 1 }, SynchroData.SynchroEventToTimerPairings);

            // A cache that cannot be read is deleted and leaves the loaded data as it is.
            string cache = Path.Combine(StaticData.StoredDataPath, "SynchroData.cache");
            // A truncated document that does not parse.
            File.WriteAllText(cache, "<synchrodata><synchroevent>");
            SynchroData.LoadFromFile();
            Assert.False(File.Exists(cache));
            Assert.Equal(2, SynchroData.Events.Count);
        }

        [Fact]
        public void TimerShowsTheTeamOfItsPairedEvent()
        {
            SynchroData.Events.Add(MakeEvent("Solo Free", "Lone Star"));
            SynchroData.Events.Add(MakeEvent("Team Free", "Aqua Club", "Mermaids"));
            // The source number indexes this array directly: source 1 reads slot 1 (event 1, "Team
            // Free"), source 2 reads slot 2 (event 0), and source 0 reads -1.
            SynchroData.SynchroEventToTimerPairings = new[] { -1, 1, 0, 0 };

            using (var timer = new ColoradoStandardScoreboard(string.Empty))
            {
                // Routine number 2 on module 20 (digit 1 blank, digit 3 = 2), as the console sends it.
                var board = (Scoreboard)typeof(ColoradoStandardScoreboard).GetField("scbd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(timer);
                // The routine number counts from 1, so 2 picks the second team (index 1). The
                // one-team "Solo Free" event has no second team, so source 2 shows no team name.
                board.BoardData[20].ModuleData[3].Value = 2;

                Func<int, string, string> item = (source, code) => timer.GetDataItem(source, code, null, null, null, SynchroData.AvailableItems[code]);
                Assert.Equal("Team Free", item(1, "MM_SY_ET"));
                Assert.Equal(new[] { "Mermaids", "MER", "Mermaids 1-4", "Mermaids 5-8" }, new[] { item(1, "MM_SY_TM"), item(1, "MM_SY_TA"), item(1, "MM_SY_AT1"), item(1, "MM_SY_AT2") });
                // Source 2 is paired with the first event, which has one team only; source 0 is
                // cleared.
                Assert.Equal("Solo Free", item(2, "MM_SY_ET"));
                Assert.Equal("", item(2, "MM_SY_TM"));
                Assert.Equal("", item(0, "MM_SY_ET"));
                Assert.Equal("", item(0, "MM_SY_TA"));
            }
        }
    }
}
