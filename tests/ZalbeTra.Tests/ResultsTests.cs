using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Welvanix.DisplayLink.CentralCore;
using Welvanix.DisplayLink.Inputs.ZalbeTra;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Xunit;

namespace ZalbeTra.Tests
{
    /// <summary>The results list, its scroll/page rule and cache, and the Gen7 board.</summary>
    [Collection("Statics")]
    public class ResultsTests
    {
        static readonly ConfigStore Config = DisplayLinkCore.GetDisplayLinkCore().Config;

        /// <summary>The owner's scroll/page rule with its timer stopped, so the test ticks it.</summary>
        static ResultsScroll DisplayOf(Type ownerType, object owner)
        {
            var display = (ResultsScroll)ownerType.GetField("display", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).GetValue(owner);
            display.Shutdown();
            return display;
        }

        static SwimmingResult Row(string last, string first = null) => new SwimmingResult { LastName = last, FirstName = first };

        [Fact]
        public void BlankStateReadsZeroFifteenAndSpaceAsBlank()
        {
            var board = new EnhancedScoreboard();
            Assert.Equal(ScoreboardState.TotalBlank, board.BlankState());
            board.BoardData[3].ModuleData[1].Value = 15;
            board.BoardData[4].ModuleData[1].Value = 0x20;
            board.BoardData[22].ModuleData[5].Value = '1';
            board.BoardData[22].ModuleData[6].Value = '2';
            Assert.Equal(ScoreboardState.BlankWithTime, board.BlankState());
            board.BoardData[10].ModuleData[1].Value = '4';
            Assert.Equal(ScoreboardState.NotBlank, board.BlankState());
        }

        [Fact]
        public void ResultsScrollWithCutOffHoldsFirstThenShowsTwoBlanks()
        {
            Config.SetValue("SwimmingResults", "DisplayTime", 0.5m);
            Config.SetValue("SwimmingResults", "DisplayMode", 0);
            Config.SetValue("SwimmingResults", "CutOff", 3);
            Config.SetValue("SwimmingResults", "ItemCount", 1);
            SwimmingResults.InitSettings();
            var display = DisplayOf(typeof(SwimmingResults), null);
            display.Tick();   // the static timer may have run: after one tick, every tick advances
            display.FirstTimeDisplayed = true;
            lock (SwimmingResults.Results)
            {
                SwimmingResults.Results.Clear();
                Assert.Equal(-1, SwimmingResults.TranslateModule(1));
                SwimmingResults.Results.AddRange(Enumerable.Range(1, 5).Select(i => Row("S" + i)));
                var seen = new int[10];
                for (int t = 0; t < seen.Length; t++)
                {
                    seen[t] = SwimmingResults.TranslateModule(1);
                    display.Tick();
                }
                // Four advances hold the first row, then rows 1 and 2, two blanks, and row 0 again.
                Assert.Equal(new[] { 0, 0, 0, 0, 0, 1, 2, -1, -1, 0 }, seen);
                Assert.Equal(-1, SwimmingResults.TranslateModule(3));
            }
        }

        [Fact]
        public void LeaderboardPagesByItemCountUpToCutOffAndRestartsWhenFirstDisplayed()
        {
            Config.SetValue("DivingResults", "DisplayTimeDiving2", 1.0m);
            Config.SetValue("DivingResults", "DisplayModeDiving2", 1);
            Config.SetValue("DivingResults", "CutOffDiving2", 5m);
            Config.SetValue("DivingResults", "ItemCountDiving2", 3m);
            var data = new Gen7DivingData(1);
            data.InitSettings(2);
            Action tick = DisplayOf(typeof(Gen7DivingData), data).Tick;
            data.InternalDivingResultsData.AddRange(Enumerable.Range(1, 7).Select(i => Row("D" + i)));
            Func<int[]> page = () => new[] { data.TranslateModule(1), data.TranslateModule(2), data.TranslateModule(3) };

            Assert.Equal(new[] { 0, 1, 2 }, page());
            tick(); tick();
            Assert.Equal(new[] { 0, 1, 2 }, page());
            tick();
            Assert.Equal(new[] { 3, 4, -1 }, page());
            data.LeaderBoardFirstTimeDisplayed = true;
            Assert.Equal(new[] { 0, 1, 2 }, page());
            tick(); tick();
            Assert.Equal(new[] { 3, 4, -1 }, page());
            tick(); tick();
            Assert.Equal(new[] { 0, 1, 2 }, page());
        }

        [Fact]
        public void GetNameAppliesFormatAndDropsCommaWithoutFirstName()
        {
            var list = new SwimmingResultList { Row("Smith", "Ann"), Row("Relay A") };
            var expected = new[]
            {
                (NameFormat.LastNameOnly, "Smith", "Relay A"),
                (NameFormat.FirstNameOnly, "Ann", ""),
                (NameFormat.LastNameFirstName, "Smith, Ann", "Relay A"),
                (NameFormat.FirstNameLastName, "Ann Smith", "Relay A"),
                (NameFormat.FirstInitLastName, "A Smith", "Relay A"),
                (NameFormat.FirstNameLastInit, "Ann S", "R"),
                (NameFormat.LastNameFirstInitial, "Smith, A", "Relay A"),
            };
            foreach (var (format, swimmer, relay) in expected)
            {
                list.NameFormat = format;
                Assert.Equal(swimmer, list.GetName(0));
                Assert.Equal(relay, list.GetName(1));
            }

            Config.SetValue("SwimmingResults", "NameFormat", (int)NameFormat.LastNameFirstInitial);
            SwimmingResults.InitSettings();
            Assert.Equal(NameFormat.LastNameFirstInitial, SwimmingResults.Results.NameFormat);
        }

        [Fact]
        public void ResultsCacheRefillsTheSameListAndDropsACorruptFile()
        {
            var folder = Path.Combine(Path.GetTempPath(), "ZalbeTraResults" + Guid.NewGuid().ToString("N"));
            StaticData.StoredDataPath = folder;
            try
            {
                var results = SwimmingResults.Results;
                lock (results)
                {
                    results.Clear();
                    results.Title = "Event 3 Girls 100 Free";
                    results.OfficialTag = "OFFICIAL";
                    results.Add(new SwimmingResult { Rank = "1", Time = "59.12", LastName = "Smith", FirstName = "Ann", Age = "14", Team = "AAA" });
                    results.Add(Row("Relay A"));
                }
                SwimmingResults.SaveDataToDisk();
                lock (results) { results.Clear(); results.Title = ""; }

                SwimmingResults.LoadFromFile();
                Assert.Same(results, SwimmingResults.Results);
                Assert.Equal("Event 3 Girls 100 Free", results.Title);
                Assert.Equal("OFFICIAL", results.OfficialTag);
                Assert.Equal(new[] { "59.12", null }, results.Select(r => r.Time));
                Assert.Equal("AAA", results[0].Team);

                var file = Path.Combine(folder, "SwimmingResults.cache");
                File.WriteAllText(file, "not a cache");
                SwimmingResults.LoadFromFile();
                Assert.Empty(results);
                Assert.Equal("", results.Title);
                Assert.False(File.Exists(file));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
