using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using WeifenLuo.WinFormsUI.Docking;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// The serial link to the meet-management PC: 9600 baud, odd parity, 8 data bits, 1 stop bit.
    /// Every message is a line of UTF-8 text ending in CR LF. This program asks with one line:
    ///   STARTLIST event heat
    ///   TEAMSCORES scoreThru type            (type Combined, Women, Men or All; 999 is all events)
    /// The PC sends a header line naming the block, ending with the count of rows after it:
    ///   STARTLIST event heat n       the event title, then n lane lines as in an .SCB file
    ///   TEAMSCORES type scoreThru n  n rows of rank, name, abbreviation and score, split by tabs
    ///   RESULTS n                    the title, the official tag, then n rows of rank, name
    ///                                ("Last, First"), age, team and time, split by tabs
    /// Results come unasked. A heat the PC does not have gets no answer.
    /// </summary>
    internal sealed class MeetManagerComPort : IDisposable
    {
        private readonly SerialPort incPort;

        private readonly List<byte> lineBuffer = new List<byte>();
        private readonly List<string> block = new List<string>();
        private static readonly Regex reHeader = new Regex(@"^(?:STARTLIST (?<Event>\d{1,9}) (?<Heat>\d{1,9})|TEAMSCORES (?<Type>Combined|Women|Men) (?<Thru>\d{1,9})|RESULTS) (?<Count>\d{1,9})$", RegexOptions.Compiled);
        private Match header;
        private int linesExpected;

        private int requestedEventNumber;
        private int requestedHeatNumber;
        private volatile bool gotStartList;

        public bool PortOpen { get; private set; }

        /// <summary>
        /// Cleared by each RequestStartList and set once the start list of the heat last asked for
        /// has been stored; the Swimming window's transfer worker polls it.
        /// </summary>
        public bool GotStartList { get { return gotStartList; } }

        /// <summary>
        /// The host's open sport windows. Team scores and results are stored on the thread of the
        /// window that shows them, when it is open.
        /// </summary>
        public Dictionary<string, DockContent> SportWindows { get; set; }

        /// <summary>
        /// Raised on the port's thread after a start list has been stored in SwimmingData.CurrentMeet.
        /// </summary>
        public event EventHandler<EventHeatChangeEventArgs> HeatDataUpdated;

        /// <summary>
        /// Raised after results have been stored in SwimmingResults.Results, on the Results window's
        /// thread when it is open.
        /// </summary>
        public event EventHandler ResultsUpdated;

        public MeetManagerComPort(string portName)
        {
            incPort = new SerialPort();
            incPort.BaudRate = 9600;
            incPort.DataBits = 8;
            incPort.Parity = Parity.Odd;
            incPort.StopBits = StopBits.One;
            incPort.DataReceived += new SerialDataReceivedEventHandler(DataRcvd);
            ChangePortName(portName, true);
        }

        /// <summary>
        /// As with the timers, a name not starting with "COM" leaves the port closed.
        /// </summary>
        public void ChangePortName(string portName, bool enabled)
        {
            ClosePort();
            if (enabled && !string.IsNullOrEmpty(portName) && portName.StartsWith("COM", StringComparison.Ordinal))
            {
                incPort.PortName = portName;
                PortOpen = OpenPort();
            }
        }

        private bool OpenPort()
        {
            lineBuffer.Clear();
            header = null;
            try
            {
                incPort.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool ClosePort()
        {
            PortOpen = false;
            try
            {
                incPort.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void Dispose()
        {
            ClosePort();
            incPort.Dispose();
        }

        public void RequestStartList(int eventNumber, int heatNumber)
        {
            lock (incPort)
            {
                requestedEventNumber = eventNumber;
                requestedHeatNumber = heatNumber;
                gotStartList = false;
            }
            Send(string.Format(CultureInfo.InvariantCulture, "STARTLIST {0} {1}", eventNumber, heatNumber));
        }

        public void RequestTeamScores(int scoreThru, TeamScoreType type)
        {
            Send(string.Format(CultureInfo.InvariantCulture, "TEAMSCORES {0} {1}", scoreThru, type));
        }

        /// <summary>
        /// Hooked to every timer's event and heat change. With names taken live from the
        /// meet-management PC, the new heat's start list is asked for.
        /// </summary>
        public void EventHeatChanged(object sender, EventHeatChangeEventArgs e)
        {
            if (SwimmingData.NameDataSource == 1)
                RequestStartList(e.EventNumber, e.HeatNumber);
        }

        private void Send(string line)
        {
            if (!PortOpen)
                return;
            byte[] bytes = Encoding.UTF8.GetBytes(line + "\r\n");
            lock (incPort)
            {
                try
                {
                    incPort.Write(bytes, 0, bytes.Length);
                }
                catch (IOException) { }
                catch (InvalidOperationException) { }
            }
        }

        private void DataRcvd(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] temp;
            int count;
            try
            {
                temp = new byte[incPort.BytesToRead];
                count = temp.Length > 0 ? incPort.Read(temp, 0, temp.Length) : 0;
            }
            catch (InvalidOperationException)
            {
                return;
            }

            // A line is complete at LF; a CR before it is dropped.
            for (int i = 0; i < count; i++)
            {
                if (temp[i] != (byte)'\n')
                {
                    lineBuffer.Add(temp[i]);
                    continue;
                }
                string line = Encoding.UTF8.GetString(lineBuffer.ToArray()).TrimEnd('\r');
                lineBuffer.Clear();
                ReceiveLine(line);
            }
        }

        /// <summary>
        /// Outside a block only a header starts one; any other line is skipped. The start list's
        /// title, and the results' title and official tag, come before the counted rows.
        /// </summary>
        private void ReceiveLine(string line)
        {
            if (header != null)
                block.Add(line);
            else
            {
                Match m = reHeader.Match(line);
                if (!m.Success)
                    return;
                header = m;
                block.Clear();
                linesExpected = Number(m, "Count") + (m.Groups["Event"].Success ? 1 : m.Groups["Type"].Success ? 0 : 2);
            }

            if (block.Count == linesExpected)
            {
                Match m = header;
                List<string> lines = new List<string>(block);
                header = null;
                if (m.Groups["Event"].Success)
                    StoreStartList(Number(m, "Event"), Number(m, "Heat"), lines);
                else if (m.Groups["Type"].Success)
                    StoreTeamScores((TeamScoreType)Enum.Parse(typeof(TeamScoreType), m.Groups["Type"].Value), Number(m, "Thru"), lines);
                else
                    OnWindowThread("Results", delegate { StoreResults(lines); ResultsUpdated?.Invoke(this, EventArgs.Empty); });
            }
        }

        private static int Number(Match m, string group)
        {
            return int.Parse(m.Groups[group].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The heat replaces any stored one; the event keeps its other heats and its records.
        /// </summary>
        private void StoreStartList(int eventNumber, int heatNumber, List<string> lines)
        {
            Meet meet = SwimmingData.CurrentMeet;
            SwimmingEvent swimmingEvent;
            if (!meet.Events.TryGetValue(eventNumber, out swimmingEvent))
            {
                swimmingEvent = new SwimmingEvent();
                meet.Events.Add(eventNumber, swimmingEvent);
            }
            swimmingEvent.EventTitle = lines[0];
            Heat heat = new Heat();
            for (int i = 1; i < lines.Count && i <= Heat.LANE_COUNT; i++)
                heat[i - 1] = SwimmingData.ParseLane(i, lines[i]);
            swimmingEvent.Heats[heatNumber] = heat;

            HeatDataUpdated?.Invoke(this, new EventHeatChangeEventArgs(0, eventNumber, heatNumber));
            lock (incPort)
            {
                if (eventNumber == requestedEventNumber && heatNumber == requestedHeatNumber)
                    gotStartList = true;
            }
        }

        private void StoreTeamScores(TeamScoreType type, int scoreThru, List<string> rows)
        {
            OnWindowThread("Team Scores", delegate
            {
                TeamScoreData scores = type == TeamScoreType.Women ? TeamScores.WomensScores : type == TeamScoreType.Men ? TeamScores.MensScores : TeamScores.CombinedScores;
                scores.Clear();
                foreach (string row in rows)
                {
                    string[] f = row.Split('\t');
                    double score;
                    double.TryParse(Field(f, 3), NumberStyles.Float, CultureInfo.InvariantCulture, out score);
                    scores.Add(new TeamData { Rank = Field(f, 0), Name = Field(f, 1), Abbreviation = Field(f, 2), Score = score });
                }
                scores.ScoreThru = scoreThru;
                TeamScores.LastReceived = type;
            });
        }

        private static void StoreResults(List<string> lines)
        {
            lock (SwimmingResults.Results)
            {
                SwimmingResults.Results.Clear();
                SwimmingResults.Results.Title = lines[0];
                SwimmingResults.Results.OfficialTag = lines[1];
                for (int i = 2; i < lines.Count; i++)
                {
                    string[] f = lines[i].Split('\t');
                    // A name without a comma (a relay) has no first name, as in an .SCB file.
                    string name = Field(f, 1);
                    int comma = name.IndexOf(',');
                    SwimmingResults.Results.Add(new SwimmingResult
                    {
                        Rank = Field(f, 0),
                        LastName = comma < 0 ? name : name.Substring(0, comma).Trim(),
                        FirstName = comma < 0 ? null : name.Substring(comma + 1).Trim(),
                        Age = Field(f, 2),
                        Team = Field(f, 3),
                        Time = Field(f, 4)
                    });
                }
            }
        }

        private static string Field(string[] fields, int index)
        {
            return index < fields.Length ? fields[index].Trim() : "";
        }

        private void OnWindowThread(string windowName, Action store)
        {
            DockContent window = null;
            if (SportWindows != null)
                SportWindows.TryGetValue(windowName, out window);
            if (window != null && window.IsHandleCreated && !window.IsDisposed)
                window.BeginInvoke(store);
            else
                store();
        }
    }
}
