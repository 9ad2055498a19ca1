using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using StandIns;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>
    /// The windows' owner for tests. ZalbeTraInput's static constructor (the licence check) refuses any
    /// program not signed with the maker's key, and under Mono any call of one of its methods runs that
    /// check. So the owner is made without its constructor and gets what the constructor would have made:
    /// four Colorado timer inputs, with timer n on a pty of its own where a port name is given, and the
    /// meet-management port (disabled unless a name is given).
    /// </summary>
    internal sealed class TestOwner : IDisposable
    {
        private readonly List<PtyLine> lines = new List<PtyLine>();
        internal readonly ZalbeTraInput Owner = (ZalbeTraInput)FormatterServices.GetUninitializedObject(typeof(ZalbeTraInput));

        /// <param name="timerPorts">Port names of timers 1-4; "" or missing means disabled.</param>
        internal TestOwner(string meetManPort = "", params string[] timerPorts)
        {
            foreach (string port in timerPorts.Append(meetManPort).Where(p => p != ""))
            {
                lines.Add(PtyLine.Create(port));
            }
            Owner.scoreboardInputs = Enumerable.Range(0, ZalbeTraInput.NumberOfScoreboardInputs)
                .Select(i => (IScoreboardInput)new ColoradoStandardScoreboard(i < timerPorts.Length ? timerPorts[i] : "") { TimerNumber = i + 1 })
                .ToList();
            Owner.meetManComPort = new MeetManagerComPort(meetManPort);
            TeamScores.meetManComPort = Owner.meetManComPort;
            // Its finaliser is one of its methods, so it would run the licence check too.
            GC.SuppressFinalize(Owner);
        }

        /// <summary>Raises timer n's DataReceived while bytes wait (Mono never does).</summary>
        internal IDisposable Pump(int timer) => SerialPump.Start((SerialPort)typeof(ColoradoStandardScoreboard)
            .GetField("incPort", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Owner.scoreboardInputs[timer]));

        /// <summary>The device side of the n-th port given (timers first, then the meet-management port).</summary>
        internal PtyLine Line(int n) => lines[n];

        /// <summary>Closes the ports; the static results and team-score timers keep running.</summary>
        public void Dispose()
        {
            Owner.meetManComPort.Dispose();
            Owner.scoreboardInputs.ForEach(input => input.Dispose());
            lines.ForEach(line => line.Dispose());
        }
    }
}
