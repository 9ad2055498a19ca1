using System;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using StandIns;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>The meet-management link, through the port with the PC's side of a pty.</summary>
    [Collection("Statics")]
    public class MeetManagerTests : IDisposable
    {
        /// <summary>
        /// The pty takes the same COM name that the port opens on the next line, so whatever the
        /// port sends appears on the PC's side.
        /// </summary>
        readonly PtyLine pc = PtyLine.Create("COM61");
        readonly MeetManagerComPort port = new MeetManagerComPort("COM61");
        readonly IDisposable pump;
        /// <summary>
        /// This is captured before the constructor swaps in a fresh Meet, and Dispose puts it back
        /// so later tests see the shared static as it was.
        /// </summary>
        readonly Meet meet = SwimmingData.CurrentMeet;

        public MeetManagerTests()
        {
            SwimmingData.CurrentMeet = new Meet();
            // The pump is attached to the private incPort field through reflection, so renaming
            // that field breaks every test here. Data only reaches the port while the pump runs.
            pump = SerialPump.Start((SerialPort)typeof(MeetManagerComPort).GetField("incPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(port));
        }

        public void Dispose()
        {
            // The pump stops first, then the port, then the pty. A port left on a hung-up pty
            // fails in the pump.
            pump.Dispose();
            port.Dispose();
            pc.Dispose();
            SwimmingData.CurrentMeet = meet;
        }

        /// <summary>What the PC's side got within 1.5 s (ReadAvailable is asked again when a signal cuts its wait short).</summary>
        static string Asked(PtyLine line)
        {
            byte[] got = new byte[0];
            // This stops at the first non-empty read, so a reply split over several reads is
            // returned only in part.
            for (DateTime end = DateTime.Now.AddSeconds(1.5); got.Length == 0 && DateTime.Now < end; )
                got = line.ReadAvailable(100);
            return Encoding.UTF8.GetString(got);
        }
        string Asked() => Asked(pc);
        /// <summary>
        /// Replies are sent with CRLF line ends, which is what the port's own requests end with.
        /// </summary>
        void Answer(string text) => pc.Write(Encoding.UTF8.GetBytes(text.Replace("\n", "\r\n")));
        /// <summary>
        /// This waits at most 150 × 20 ms = 3 s and does not fail by itself; the asserts after it
        /// decide.
        /// </summary>
        static void WaitFor(Func<bool> done) { for (int i = 0; i < 150 && !done(); i++) Thread.Sleep(20); }

        [Fact]
        public void RequestOneHeat_TheAnswerIsStoredAndHeatDataUpdatedRaised()
        {
            SwimmingData.CurrentMeet.Events[41] = new SwimmingEvent();
            // This record is set before the request, to show that the stored start list keeps it.
            SwimmingData.CurrentMeet.Events[41].Records[0] = "1:00.00";
            EventHeatChangeEventArgs updated = null;
            port.HeatDataUpdated += (s, e) => updated = e;

            port.RequestStartList(41, 2);
            Assert.Equal("STARTLIST 41 2\r\n", Asked());
            Answer("STARTLIST 41 2 3\n100 Yard Freestyle\nSmith, Ann --ABC\n\nBears A--XYZ\n");
            WaitFor(() => updated != null);

            Assert.Equal(41, updated.EventNumber);
            Assert.Equal(2, updated.HeatNumber);
            SwimmingEvent ev = SwimmingData.CurrentMeet.Events[41];
            Assert.Equal("100 Yard Freestyle", ev.EventTitle);
            Assert.Equal("1:00.00", ev.Records[0]);
            Heat heat = ev.Heats[2];
            Assert.Equal(new[] { "Smith", "Ann", "ABC" }, new[] { heat[0].LastName, heat[0].FirstName, heat[0].Team });
            // A blank line gives an entry with an empty last name and team and a null first name.
            Assert.Equal(new[] { "", null, "" }, new[] { heat[1].LastName, heat[1].FirstName, heat[1].Team });
            Assert.Equal(new[] { "Bears A", null, "XYZ" }, new[] { heat[2].LastName, heat[2].FirstName, heat[2].Team });
            // The header asks for 3 entries, so index 3 stays unfilled.
            Assert.Null(heat[3].LastName);
            Assert.True(port.GotStartList);
        }

        [Fact]
        public void RangeAndEntireMeet_GotStartListOnlyForTheHeatLastAskedFor()
        {
            port.RequestStartList(42, 1);
            Asked();
            // A late answer to an earlier request does not count for this one.
            Answer("STARTLIST 42 3 1\n50 Free\nDoe, Jo --Q\n");
            WaitFor(() => SwimmingData.CurrentMeet.Events.ContainsKey(42));
            // This gives any late handling of the stray answer time to run before GotStartList is
            // checked.
            Thread.Sleep(100);
            Assert.False(port.GotStartList);

            Answer("STARTLIST 42 1 1\n50 Free\nDoe, Jo --Q\n");
            WaitFor(() => port.GotStartList);
            Assert.True(port.GotStartList);

            // A heat the PC does not have gets no answer: the worker's poll sees a miss.
            port.RequestStartList(42, 2);
            // A new request clears GotStartList at once.
            Assert.False(port.GotStartList);
        }

        [Fact]
        public void TimerEventHeatChange_AsksForTheHeatOnlyWithLiveNames()
        {
            try
            {
                SwimmingData.NameDataSource = 0;
                port.EventHeatChanged(this, new EventHeatChangeEventArgs(0, 5, 3));
                Assert.Empty(pc.ReadAvailable(200));

                SwimmingData.NameDataSource = 1;
                port.EventHeatChanged(this, new EventHeatChangeEventArgs(0, 5, 3));
                // The timer's event and heat go out as they are, and the first argument plays no
                // part.
                Assert.Equal("STARTLIST 5 3\r\n", Asked());
            }
            finally
            {
                SwimmingData.NameDataSource = 0;
            }
        }

        [Fact]
        public void Results_ArriveUnaskedAfterNoiseAndAreServed()
        {
            Answer("noise\nRESULTS 2\nGirls 100 Free\nOFFICIAL\n1\tSmith, Ann\t12\tABC\t1:01.22\n2\tBears A\t\tXYZ\t1:05.00\n");
            WaitFor(() => SwimmingResults.Results.Title == "Girls 100 Free");

            NameFormat format = SwimmingResults.Results.NameFormat;
            lock (SwimmingResults.Results)
            {
                // The format is changed and restored inside the lock, so other users of the shared
                // list never see this format.
                SwimmingResults.Results.NameFormat = NameFormat.LastNameFirstName;
                Assert.Equal("OFFICIAL", SwimmingResults.Results.OfficialTag);
                Assert.Equal(2, SwimmingResults.Results.Count);
                SwimmingResult first = SwimmingResults.Results[0];
                Assert.Equal(new[] { "1", "Smith, Ann", "12", "ABC", "1:01.22" }, new[] { first.Rank, SwimmingResults.Results.GetName(0), first.Age, first.Team, first.Time });
                Assert.Equal(new[] { "Bears A", null, "" }, new[] { SwimmingResults.Results[1].LastName, SwimmingResults.Results[1].FirstName, SwimmingResults.Results[1].Age });
                SwimmingResults.Results.NameFormat = format;
            }
        }

        [Fact]
        public void ChangePortName_DisabledSendsNothingAndReenabledSendsAgain()
        {
            // An empty name with enabled false closes the port, and requests are then dropped.
            port.ChangePortName("", false);
            Assert.False(port.PortOpen);
            port.RequestStartList(1, 1);
            Assert.Empty(pc.ReadAvailable(200));

            // A fresh line: Mono cannot reopen a pty whose parity it has set once.
            using (PtyLine other = PtyLine.Create("COM62"))
            {
                port.ChangePortName("COM62", true);
                Assert.True(port.PortOpen);
                port.RequestTeamScores(7, TeamScoreType.Men);
                Assert.Equal("TEAMSCORES 7 Men\r\n", Asked(other));
                port.ChangePortName("", false);   // before the line closes: a port left on a hung-up pty fails in the pump
            }
        }
    }
}
