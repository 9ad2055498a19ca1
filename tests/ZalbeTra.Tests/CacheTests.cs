using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel, and these tests share static data and
    /// the cache folder.
    /// </summary>
    [Collection("Statics")]
    public class CacheTests : StaticsTest
    {
        /// <summary>
        /// Writes text that is not XML over the named cache, so loading it must fail.
        /// </summary>
        private static void Corrupt(string file) => File.WriteAllText(Path.Combine(StaticData.StoredDataPath, file), "not a cache");

        [Fact]
        public void Swimming_SavesAndLoadsMeetAndOptions_CorruptCacheGivesDefaults()
        {
            var heat = new Heat();
            heat[0].LastName = "Smith";
            var ev = new SwimmingEvent();
            ev.Heats.Add(1, heat);
            SwimmingData.CurrentMeet = new Meet { MeetTitle = "Spring Open" };
            SwimmingData.CurrentMeet.Events.Add(5, ev);
            SwimmingData.NameFormat = NameFormat.FirstNameLastName;
            SwimmingData.NameCasing = NameCasing.FullNameUppercase;
            SwimmingData.SaveDataToDisk();
            // Other values are set after saving, so the asserts below can only pass if the load
            // restores the saved ones.
            SwimmingData.CurrentMeet = new Meet();
            SwimmingData.NameFormat = NameFormat.LastNameOnly;
            SwimmingData.NameCasing = NameCasing.AsEntered;

            SwimmingData.LoadFromFile();
            Assert.Equal("Spring Open", SwimmingData.CurrentMeet.MeetTitle);
            Assert.Equal("Smith", SwimmingData.CurrentMeet.Events[5].Heats[1][0].LastName);
            Assert.Equal(NameFormat.FirstNameLastName, SwimmingData.NameFormat);
            Assert.Equal(NameCasing.FullNameUppercase, SwimmingData.NameCasing);

            // This is set away from its default before the corrupt load, so the assert below shows
            // the options reset to defaults.
            SwimmingData.FirstLaneOne = false;
            Corrupt("SwimmingData.cache");
            SwimmingData.LoadFromFile();
            Assert.Empty(SwimmingData.CurrentMeet.Events);
            // LastNameOnly is the default, not the value saved above, so the corrupt cache
            // replaced everything.
            Assert.Equal(NameFormat.LastNameOnly, SwimmingData.NameFormat);
            Assert.True(SwimmingData.FirstLaneOne);
        }

        [Fact]
        public void Diving_SavesAndLoadsEventsAndOptions_CorruptCacheIsDeleted()
        {
            var evt = new DivingEvent { EventTitle = "Boys 3 Meter" };
            evt.Add(new Diver { LastName = "Jones" });
            DivingData.Events = new BindingList<DivingEvent> { evt };
            // There is one entry per timer, four in all, and -1 marks an unpaired timer.
            DivingData.DivingEventToTimerPairings = new[] { 0, -1, 0, 0 };
            DivingData.NameFormat = NameFormat.SynchroDiving;
            DivingData.StrikethroughCastOut = true;
            DivingData.SaveDataToDisk();
            DivingData.Events = new BindingList<DivingEvent>();
            DivingData.DivingEventToTimerPairings = new int[4];
            DivingData.NameFormat = NameFormat.LastNameOnly;
            DivingData.StrikethroughCastOut = false;

            DivingData.LoadFromFile();
            Assert.Equal("Boys 3 Meter", DivingData.Events[0].EventTitle);
            // Names never set come back as null, not as empty strings.
            Assert.Equal(new[] { "Jones", null, null }, new[] { DivingData.Events[0][0].LastName, DivingData.Events[0][0].FirstName, DivingData.Events[0][0].Team });
            Assert.Equal(new[] { 0, -1, 0, 0 }, DivingData.DivingEventToTimerPairings);
            Assert.Equal(NameFormat.SynchroDiving, DivingData.NameFormat);
            Assert.True(DivingData.StrikethroughCastOut);

            // This file is well-formed XML, but its pairings hold two numbers instead of four. It
            // still loads as defaults: no events, four zero pairings and LastNameOnly.
            File.WriteAllText(Path.Combine(StaticData.StoredDataPath, "DivingData.cache"), "<divingdata><pairings>1,2</pairings></divingdata>");
            DivingData.LoadFromFile();
            Assert.Empty(DivingData.Events);
            Assert.Equal(new int[4], DivingData.DivingEventToTimerPairings);
            Assert.Equal(NameFormat.LastNameOnly, DivingData.NameFormat);

            // A cache that is not XML is deleted on load.
            Corrupt("DivingData.cache");
            DivingData.LoadFromFile();
            Assert.False(File.Exists(Path.Combine(StaticData.StoredDataPath, "DivingData.cache")));
        }

        [Fact]
        public void Polo_SavesAndLoadsTeams_CorruptCacheGivesFourEmptySlots()
        {
            PoloData.Teams[2][PoloData.WHITE_TEAM].Name = "Sharks";
            PoloData.Teams[2][PoloData.WHITE_TEAM].Athletes.Add(new PoloAthlete { CapNumber = 7, Name = "Lee" });
            PoloData.SaveDataToDisk();
            // With Teams null, the load has to rebuild the slot list itself.
            PoloData.Teams = null;

            PoloData.LoadFromFile();
            Assert.Equal("Sharks", PoloData.TeamName(false, 2));
            Assert.Equal("7", PoloData.CapNumber(false, 0, 2));
            Assert.Equal("Lee", PoloData.AthleteName(false, 0, 2));

            Corrupt("PoloData.cache");
            PoloData.LoadFromFile();
            Assert.Equal(4, PoloData.Teams.Count);
            // After a corrupt load there are four slots, each with two teams whose names are null.
            Assert.All(PoloData.Teams, t => Assert.Equal(new string[2], new[] { t[0].Name, t[1].Name }));
        }
    }
}
