using System.IO;
using System.Linq;
using Welvanix.DisplayLink.CentralCore;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>The results list, its names and cache, and the Gen7 board.</summary>
    [Collection("Statics")]
    public class ResultsTests : StaticsTest
    {
        /// <summary>
        /// This is the shared core config, which SwimmingResults.InitSettings reads from.
        /// </summary>
        static readonly ConfigStore Config = DisplayLinkCore.GetDisplayLinkCore().Config;

        /// <summary>
        /// A row without a first name stands for a relay entry.
        /// </summary>
        static SwimmingResult Row(string last, string first = null) => new SwimmingResult { LastName = last, FirstName = first };

        [Fact]
        public void BlankStateReadsZeroFifteenAndSpaceAsBlank()
        {
            var board = new EnhancedScoreboard();
            Assert.Equal(ScoreboardState.TotalBlank, board.BlankState());
            // Both 15 and 0x20 (space) count as blank.
            board.BoardData[3].ModuleData[1].Value = 15;
            board.BoardData[4].ModuleData[1].Value = 0x20;
            // Characters only in these two modules of BoardData[22] give BlankWithTime rather than
            // NotBlank.
            board.BoardData[22].ModuleData[5].Value = '1';
            board.BoardData[22].ModuleData[6].Value = '2';
            Assert.Equal(ScoreboardState.BlankWithTime, board.BlankState());
            board.BoardData[10].ModuleData[1].Value = '4';
            Assert.Equal(ScoreboardState.NotBlank, board.BlankState());
        }

        [Fact]
        public void GetNameAppliesFormatAndDropsCommaWithoutFirstName()
        {
            // For the relay row the comma is dropped, FirstNameOnly gives "", and
            // FirstNameLastInit reduces it to its initial "R".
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

            // The format is stored as its int value under the SwimmingResults section.
            Config.SetValue("SwimmingResults", "NameFormat", (int)NameFormat.LastNameFirstInitial);
            SwimmingResults.InitSettings();
            Assert.Equal(NameFormat.LastNameFirstInitial, SwimmingResults.Results.NameFormat);
        }

        [Fact]
        public void ResultsCacheRefillsTheSameListAndDropsACorruptFile()
        {
            var results = SwimmingResults.Results;
            // The list is shared with the port's receive side, so it is changed only under its own
            // lock.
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
            // Loading refills the same instance, so references already held to Results stay
            // current.
            Assert.Same(results, SwimmingResults.Results);
            Assert.Equal("Event 3 Girls 100 Free", results.Title);
            Assert.Equal("OFFICIAL", results.OfficialTag);
            // A null Time stays null after the round trip.
            Assert.Equal(new[] { "59.12", null }, results.Select(r => r.Time));
            Assert.Equal("AAA", results[0].Team);

            var file = Path.Combine(StaticData.StoredDataPath, "SwimmingResults.cache");
            // An unreadable cache empties the list and its title and deletes the file.
            File.WriteAllText(file, "not a cache");
            SwimmingResults.LoadFromFile();
            Assert.Empty(results);
            Assert.Equal("", results.Title);
            Assert.False(File.Exists(file));
        }
    }
}
