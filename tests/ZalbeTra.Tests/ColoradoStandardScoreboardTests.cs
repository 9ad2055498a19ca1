using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using StandIns;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    // Colorado timer bytes written on the console side of a pty, read by the real port and DataRcvd handler.
    // Address byte = 0x80 | (~module & 0x1F) << 1 | control (+0x40 Univ); digit byte = slot << 4 | (~value & 0xF).
    [Collection("Statics")]
    public class ColoradoStandardScoreboardTests : StaticsTest
    {
        private sealed class Timer : IDisposable
        {
            private readonly PtyLine line = PtyLine.Create("COM21");
            private readonly SerialPort port;
            private readonly IDisposable pump;
            private int handled;
            internal readonly ColoradoStandardScoreboard Scbd = new ColoradoStandardScoreboard("COM21");
            internal readonly List<string> Log = new List<string>();

            internal Timer()
            {
                Assert.True(Scbd.PortOpen);
                port = (SerialPort)typeof(ColoradoStandardScoreboard).GetField("incPort", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Scbd);
                port.DataReceived += (s, e) => Interlocked.Increment(ref handled); // runs after the scoreboard's own handler
                Scbd.EventChange += (s, e) => Log.Add($"EventChange {e.PoolNumber} {e.EventNumber} {e.HeatNumber}");
                Scbd.HeatChange += (s, e) => Log.Add($"HeatChange {e.PoolNumber} {e.EventNumber} {e.HeatNumber}");
                Scbd.ScoreboardStart += (s, e) => Log.Add("Start");
                Scbd.ScoreboardReset += (s, e) => Log.Add("Reset");
                Scbd.ScoreboardBlank += (s, e) => Log.Add("Blank");
                Scbd.ScoreboardBlankWithTime += (s, e) => Log.Add("BlankWithTime");
                Scbd.NextDiver += (s, e) => Log.Add("NextDiver");
                Scbd.DiverScores += (s, e) => Log.Add("DiverScores");
                pump = SerialPump.Start(port);
            }

            /// <summary>Writes hex bytes on the console side and waits until the handler has taken them all.</summary>
            internal Timer Feed(string hex)
            {
                int before = Volatile.Read(ref handled);
                line.Write(hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray());
                var until = DateTime.UtcNow.AddSeconds(5);
                while (Volatile.Read(ref handled) == before || port.BytesToRead > 0)
                {
                    Assert.True(DateTime.UtcNow < until, "bytes not handled: " + hex);
                    Thread.Sleep(5);
                }
                return this;
            }

            internal string Item(string code, int? index = null) =>
                Scbd.GetDataItem(0, code, index, null, null, (code.StartsWith("MM") ? SwimmingData.AvailableItems : ColoradoStandardScoreboard.AvailableItems)[code]);

            internal string TakeLog()
            {
                string log = string.Join(", ", Log);
                Log.Clear();
                return log;
            }

            public void Dispose()
            {
                pump.Dispose();
                Scbd.Dispose();
                line.Dispose();
            }
        }

        [Fact]
        public void LaneNumberPlaceAndTime()
        {
            using var t = new Timer().Feed("B9 4D 5D B8 0C 1E 20 3E 4D 5C 6B 7A");
            Assert.Equal(new[] { "3", "1", " 1:23.45" }, new[] { t.Item("SCBD_SW_LN", 3), t.Item("SCBD_SW_PL", 3), t.Item("SCBD_SW_TM", 3) });
        }

        [Fact]
        public void RunningTime()
        {
            using var t = new Timer().Feed("BE 20 30 4E 5D 6C 7B");
            Assert.Equal("  :12.34", t.Item("SCBD_SW_RUN"));
        }

        [Fact]
        public void EventAndHeat()
        {
            using var t = new Timer().Feed("A6 2A 7D BE");
            Assert.Equal("EventChange 0 5 2", t.TakeLog());
            t.Feed("A6 7C BE").Feed("A6 7C BE");
            Assert.Equal("HeatChange 0 5 3", t.TakeLog());
            Assert.Equal(new[] { "5", "3" }, new[] { t.Item("SCBD_SW_EV"), t.Item("SCBD_SW_HT") });
            t.Scbd.ManualEventHeatSelection = true;
            Assert.Equal(new[] { "1", "1" }, new[] { t.Item("SCBD_SW_EV"), t.Item("SCBD_SW_HT") });
        }

        [Fact]
        public void ScoreboardStates()
        {
            // Blank board; reset (DP on module 15 digit 1); lane 1 shown with the DP off; lanes dark with time of day on module 22.
            using var t = new Timer().Feed("A0 BE").Feed("A1 0D BE").Feed("BC 0E A1 0F BE").Feed("BC 00 92 3E 4D A0 BE");
            Assert.Equal("Blank, Reset, Start, BlankWithTime", t.TakeLog());
        }

        [Fact]
        public void SportDetection()
        {
            using var t = new Timer().Feed("BC 2E BE");
            Assert.Equal("Diving", t.Item("SCBD_SW_HIDDEN_SPORT"));
            // Period 2 and shot time "30." on module 3, game time "8:00." on module 1 with lane digit 1 dark.
            t.Feed("B9 5D B8 0D 4C 5F BD 4D 5D BC 20 37 4F 5F BE");
            Assert.Equal("WaterPolo", t.Item("SCBD_SW_HIDDEN_SPORT"));
            t.Feed("BE 5F 6F BC BE"); // idle swim clock "  : 0.0 "
            Assert.Equal("Swimming", t.Item("SCBD_SW_HIDDEN_SPORT"));
        }

        [Fact]
        public void DivingJudgeAwards()
        {
            // Judge 1 (digit 4) awards 7.5 (digits 7-8, DP on 7); the first pass detects diving.
            using var t = new Timer().Feed("BD 5D BC 2E 58 6A BE").Feed("BC BE");
            Assert.Equal("DiverScores", t.TakeLog());
            Assert.Equal(new[] { "1", "7.5", "True" }, new[] { t.Item("SCBD_DV_JN", 1), t.Item("SCBD_DV_JA", 1), t.Item("SCBD_DV_HIDDEN_SHOW_SCORES") });
            t.Feed("BC 50 60 BE");
            Assert.Equal("NextDiver", t.TakeLog());
            Assert.Equal("True", t.Item("SCBD_DV_HIDDEN_SHOW_PRES"));
        }

        [Fact]
        public void LapSplits()
        {
            // Module 26: lane 3 "32.15" in digits 1,3-5 (DP on 3), lane 4 "1:05.3" in digits 6-9 (DP on 8).
            using var t = new Timer().Feed("8B 1D 6D 8A 0C 1D 2E 3A 4E 5F 6A 7C");
            Assert.Equal(new[] { "32.15", "1:05.3" }, new[] { t.Item("SCBD_SW_SPL", 3), t.Item("SCBD_SW_SPL", 4) });
        }

        [Fact]
        public void EscapesAreSkipped()
        {
            // Module 4, then FF FE with 2 payload bytes, FF FF x and FF y; only the last byte sets digit 1 to 4.
            using var t = new Timer().Feed("B6 FF FE 02 B8 0C FF FF 0D FF 0E 0B");
            Assert.Equal(new[] { "4", "" }, new[] { t.Item("SCBD_SW_LN", 4), t.Item("SCBD_SW_LN", 3) });
        }

        [Fact]
        public void DataEventAfterClosingIsIgnored()
        {
            // The driver can still deliver an event that was raised before the port was closed.
            using var t = new Timer();
            t.Scbd.ClosePort();
            typeof(ColoradoStandardScoreboard).GetMethod("DataRcvd", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(t.Scbd, new object[] { null, null });
        }

        [Fact]
        public void LanesTenToTwelve()
        {
            using var t = new Timer().Feed("AA 05 BC 04 BA 03");
            Assert.Equal(new[] { "10", "11", "12" }, new[] { t.Item("SCBD_SW_LN", 10), t.Item("SCBD_SW_LN", 1), t.Item("SCBD_SW_LN", 2) });
            var meet = new Meet();
            meet.Events[1] = new SwimmingEvent();
            meet.Events[1].Heats[1] = new Heat();
            meet.Events[1].Heats[1][10].LastName = "Eleven";
            meet.Events[1].Heats[1][11].LastName = "Twelve";
            SwimmingData.CurrentMeet = meet;
            t.Scbd.ManualEventHeatSelection = true;
            // Lane "11" reads as hex 0x11 and maps back to lane 11.
            Assert.Equal(new[] { "Eleven", "Twelve" }, new[] { t.Item("MM_SW_NM", 1), t.Item("MM_SW_NM", 2) });
            t.Feed("BC 0C"); // a one-digit value blanks the tens digit
            Assert.Equal("3", t.Item("SCBD_SW_LN", 1));
        }

        [Fact]
        public void UnivModuleTakesTimeFromModuleZero()
        {
            // Running time 1234 on module 0; lane 2 flagged Univ (bit 6) with DPs on 6 and 7 and its own time 1:00.00.
            using var t = new Timer().Feed("BE 4E 5D 6C 7B BB 4D 5D FA 0D 3E 4F 5F 6F 7F");
            Assert.Equal(new[] { "2", "  12.34", " 1:00.00", "Y", "N" },
                new[] { t.Item("SCBD_SW_LN", 2), t.Item("SCBD_SW_TM", 2), t.Item("SCBD_SW_HIDDEN_TM", 2), t.Item("SCBD_SW_HIDDEN_UNIV", 2), t.Item("SCBD_SW_HIDDEN_UNIV", 3) });
        }

        [Fact]
        public void SpanishDiveDescriptions()
        {
            // Dive 5132D on module 16 digits 5-9, read with the entries the plug-in's item table holds.
            using var t = new Timer().Feed("9E 3A 4E 5C 6D 72");
            Assert.Equal(new[] { "Adelante 1½ Vueltas 1 Giro Libre", "Adl 1½ Vues 1 Gir Lib" }, new[] { "SCBD_DV_DL_ES", "SCBD_DV_DS_ES" }.Select(code => t.Scbd.GetDataItem(0, code, null, null, null, DiveDescription.AvailableItems[code])));
        }

        [Fact]
        public void CorrectLaneNumber()
        {
            Assert.Equal(new[] { 10, 0, 10, 11, 11, 12, 12, 5 }, new[] { (0, true), (0, false), (16, true), (10, true), (17, true), (11, true), (18, true), (5, true) }
                .Select(c => ColoradoStandardScoreboard.GetCorrectLaneNumber(c.Item1, c.Item2)));
        }
    }
}
