/*
 * Turns the byte stream from a serial timing console into scoreboard state and serves that state
 * to display templates by field code. gPort_DataReceived gathers the bytes between SOH and EOT
 * into one packet, keeping partial packets across reads, and passes each complete packet to
 * ParsePacket. ParsePacket branches on the first byte (DC4, DC1 or ACK) and on fixed offsets to
 * update ten lane slots plus scalar fields such as running time, titles, records, scores and laps.
 * GetDataItem reads the same fields on request, choosing lane or rank order from config and
 * start-list state, while event and heat changes and resets are raised as events.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using Welvanix.DisplayLink.Interfaces.DataRouter.Args;
using Welvanix.DisplayLink.Interfaces.DataRouter.ProducerConsumerLine;
using Welvanix.DisplayLink.Interfaces.Inputs;
using RuleEngine;
using DisplayLinkCore = Welvanix.DisplayLink.CentralCore.DisplayLinkCore;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// Holds one serial port per timer number. The constructor configures the port and, for a COM
    /// port name, opens it; from then on the port's receive callback writes the parse state while
    /// GetDataItem reads it, and Dispose closes the port and any log writer.
    /// </summary>
    internal sealed class OmegaGalacticaScoreboard : IScoreboardInput, IDisposable
    {
        public string ScoreboardType { get; private set; }
        public bool PortOpened { get; private set; }
        public bool ReceivingData { get; private set; }

        /// <summary>
        /// Byte values matched in packets. SOH and EOT only frame packets in the receive loop and
        /// are never stored; STX, BS, LF and DLE act as separators or markers at fixed offsets
        /// inside ParsePacket; DC4, DC1 and ACK select the packet family from byte 0.
        /// </summary>
        private const int SOH = 0x01;
        private const int STX = 0x02;
        private const int EOT = 0x04;
        private const int ACK = 0x06;
        private const int BS = 0x08;
        private const int LF = 0x0A;
        private const int DLE = 0x10;
        private const int DC1 = 0x11;
        private const int DC4 = 0x14;

        /// <summary>
        /// Upper bound for the lineIndex counted from leading LF bytes; it is checked before
        /// _laneLastWrittenFromWhichLine is indexed.
        /// </summary>
        private const int MaxLaneNumbers = 10;

        /// <summary>
        /// Receive state kept between DataReceived calls, so a packet whose bytes arrive over
        /// several reads is rebuilt before parsing; _currentPacket is replaced with a new list on
        /// each SOH.
        /// </summary>
        private bool _inPacket;
        private List<byte> _currentPacket;
        /// <summary>
        /// Copy of the packet taken before parsing, because ParsePacket removes LF bytes from
        /// _currentPacket in place; the log prints this copy so it shows the bytes as received.
        /// </summary>
        private byte[] _originalPacket;

        private readonly SerialPort _gPort = new SerialPort();

        /// <summary>
        /// Shown by the RUN code; set from running-timer packets and from the first-place lane
        /// time, cleared when a results row arrives, and set to "0.0" on a timer reset.
        /// </summary>
        private string _currentRunningTime = string.Empty;
        /// <summary>
        /// The per-slot lists hold ten entries from the constructor. Live lane packets index them
        /// by lane number minus one, results and summary packets by a zero-based row index, so the
        /// same slot can mean a lane or a result row depending on what arrived last.
        /// </summary>
        private readonly List<string> _laneNumbers = new List<string>();
        private readonly List<string> _placeNumber = new List<string>();

        /// <summary>
        /// Besides lane and result times, this also receives reaction times, keyed by lane, from
        /// the reaction-time packet.
        /// </summary>
        private readonly List<string> _cumulativeTimes = new List<string>();
        /// <summary>
        /// Indexed by the split index carried in the packet minus one, and read by SPL through the
        /// lane number of the requested row.
        /// </summary>
        private readonly List<string> _splitTimes = new List<string>();

        /// <summary>
        /// Four three-character fields from the ACK packet with twelve LFs; HM reads slot 0 and G1
        /// to G3 read slots 1 to 3.
        /// </summary>
        private readonly List<string> _scores = new List<string>();

        /// <summary>
        /// Two characters from the ACK packet with fourteen LFs, returned by LL.
        /// </summary>
        private string _leaderLaps = string.Empty;

        /// <summary>
        /// Formatted from the ACK packet with eleven LFs and returned by RT.
        /// </summary>
        private string _recordTime = string.Empty;
        /// <summary>
        /// Three slots filled by TI packets at the slot digit they carry; RTM shows slots 0 and 1
        /// and RTG any of the three.
        /// </summary>
        private readonly List<string> _recordTags = new List<string>();
        private readonly List<string> _recordTimes = new List<string>();

        /// <summary>
        /// Title text captured by the title regex from TL packets, returned upper-cased by ET.
        /// </summary>
        private string _eventTitle = string.Empty;

        private readonly List<string> _athleteNames = new List<string>();
        private readonly List<string> _athleteTeams = new List<string>();
        /// <summary>
        /// Returned by TM while start-list mode is on, in place of cumulative times.
        /// </summary>
        private readonly List<string> _reactionTimes = new List<string>();

        /// <summary>
        /// While true, LN returns places, PL returns nothing, TM returns reaction times, and NM and
        /// AF index by module number; a timer reset clears it.
        /// </summary>
        private bool _startListMode;
        /// <summary>
        /// Set by each RL results row and cleared by START_1; while true, live lane packets are
        /// ignored and SL packets also blank the slot's time and place.
        /// </summary>
        private bool _gettingResults;

        private bool _gotStartReaction;

        /// <summary>
        /// Maps each display line (a lineIndex from the leading LF count) to the lane slot it last
        /// wrote, so a later blank packet for that line can clear the right lane. A value of -1
        /// means the line has not been written yet.
        /// </summary>
        private readonly List<int> _laneLastWrittenFromWhichLine = new List<int>();
        /// <summary>
        /// "Final A", "Final B" or "Final C" when the TL event number was at least 600, 700 or 800,
        /// otherwise empty; returned upper-cased by MT.
        /// </summary>
        private string _currentFinalsHeat = string.Empty;

        /// <summary>
        /// Guards Dispose so the port and log are released once.
        /// </summary>
        bool _isDisposed;

        /// <summary>
        /// Reads the port settings for this timer number from the "ZalbeTra" config section. The
        /// port is opened only when portName starts with "COM"; otherwise PortOpen stays false and
        /// no log file is created.
        /// </summary>
        public OmegaGalacticaScoreboard(string portName, int timerNumber)
        {
            // Set first because every config key below embeds the timer number.
            TimerNumber = timerNumber;

            //setup the deault lists
            for (int i = 0; i < MaxLaneNumbers; i++)
            {
                // Prefills every per-lane list so parsing and GetDataItem can index slots 0 to 9
                // without growing the lists.
                _laneNumbers.Add(string.Empty);
                _placeNumber.Add(string.Empty);
                _cumulativeTimes.Add(string.Empty);
                _splitTimes.Add(string.Empty);
                _athleteNames.Add(string.Empty);
                _athleteTeams.Add(string.Empty);
                _reactionTimes.Add(string.Empty);
                _laneLastWrittenFromWhichLine.Add(-1);
            }
            // Four sport entries, each the same Sport.SportLoader value.
            CurrentSport = new List<Sport>(4);
            for (int i = 0 ; i < 4; i++)
            {
                    CurrentSport.Add(Sport.SportLoader);
            }
            for (int i = 0; i < 4; i++)
            {
                _scores.Add(string.Empty);
            }
            // Three record slots, matching the range the TI branch accepts (slot digit below the
            // count).
            for (int i = 0; i < 3; i++)
            {
                _recordTags.Add(string.Empty);
                _recordTimes.Add(string.Empty);
            }

            var dlc = DisplayLinkCore.GetDisplayLinkCore();
            // Each serial setting has its own key with the timer number in it and a default used
            // when the key is absent: 57600 baud, no parity, one stop bit, eight data bits. Parity
            // and stop bits are parsed by enum member name, so a value that is not a member name
            // makes Enum.Parse throw from the constructor.
            _gPort.BaudRate = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Baud", TimerNumber), 57600);
            _gPort.ParityReplace = 0x00;
            _gPort.Parity = (Parity)Enum.Parse(typeof(Parity), dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Parity", TimerNumber), "None"));
            _gPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Stop Bits", TimerNumber), "One"));
            _gPort.DataBits = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Data Bits", TimerNumber), 8);
            // Attached before the port is opened below, so the first data received after opening
            // is handled.
            _gPort.DataReceived += gPort_DataReceived;

            // Read for every instance, but a log file is only created when a COM port name is
            // given below.
            _loggingEnabled = dlc.Config.GetValue("ZalbeTra", string.Format(CultureInfo.InvariantCulture, "WELVANIX Timer {0} Logging", TimerNumber), false);
            // The name must begin with "COM" in an ordinal, case-sensitive comparison, so "com3"
            // is rejected.
            if (portName == null || string.IsNullOrEmpty(portName) || !portName.StartsWith("COM", StringComparison.Ordinal))
            {
                PortOpen = false;
            }
            else
            {
                _gPort.PortName = portName;
                // OpenPort returns false instead of throwing when the port cannot be opened; the
                // log file is still created in that case.
                PortOpen = OpenPort();

                if (_loggingEnabled)
                {
                    // Logs go to a subfolder of the user's Personal folder, created on first use.
                    var logArchive = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "GalacticaLogs");

                    if (!Directory.Exists(logArchive))
                    {
                        Directory.CreateDirectory(logArchive);
                    }

                    // The {0:s} sortable timestamp contains colons, which Windows does not allow
                    // in file names, so they are stripped; the port name is part of the name, so
                    // timers on different ports write different files, and opening with append
                    // true adds to an existing file of the same name.
                    var filename = (string.Format("GalaticaLog_{1}_{0:s}.txt", DateTime.Now, portName)).Replace(":", "");
                    var logPath = Path.Combine(logArchive, filename);
                    _textLog = new StreamWriter(logPath, true);
                    _textLog.AutoFlush = true; //so we never lose anything
                }
            }
            // Manual numbers start at 1 so EV and HT show a usable value as soon as manual
            // selection is turned on.
            ManualEventNumber = 1;
            ManualHeatNumber = 1;
            // Only the exact value "Lane Order", which is also the default, picks lane order; any
            // other configured value selects rank order.
            if (
                dlc.Config.GetValue("ZalbeTra", string.Format(
                                                CultureInfo.InvariantCulture,
                                                "WELVANIX Timer {0} Race Output", timerNumber), "Lane Order") == "Lane Order")
            {
                _raceOutput = GalacticaMode.LaneOrder;
            }
            else
            {
                _raceOutput = GalacticaMode.RankOrder;
            }

            // Compiled once and reused for every TL packet. EventNumber takes digits, HeatNumber
            // any word characters, EventTitle the rest after one whitespace: for "EV:812 HT:3 100
            // FREE" the groups are "812", "3" and "100 FREE".
            _reTitle = new Regex("EV:(?<EventNumber>\\d*)\\s*HT:(?<HeatNumber>\\w*)\\s(?<EventTitle>.*)", RegexOptions.Compiled);
        }

        /// <summary>
        /// Renders a packet for the log. SOH and EOT are written back around it because the receive
        /// loop strips them; control bytes below 0x1F appear as bracketed names from ASCII, space
        /// and printable bytes as themselves, and other bytes as two-digit hex followed by a space.
        /// </summary>
        private static string PrettyPrintPacket(IEnumerable<byte> packet)
        {
            var sb = new StringBuilder();
            sb.Append("[SOH]");
            foreach (var p in packet)
            {
                if (p < 0x1f)
                {
                    sb.AppendFormat("[{0}]", ASCII[p]);
                }
                else if (p == 0x20)
                {
                    sb.Append(' ');
                }
                else if (p == 0x7C)
                {
                    sb.Append('|');
                }
                else if ((p > 0x20) && (p < 0x7f))
                {
                    sb.Append((char)p);
                }
                else
                {
                    sb.AppendFormat("{0:X2} ", p);
                }
            }
            sb.Append("[EOT]");
            return sb.ToString();
        }

        /// <summary>
        /// Finalizer path: passes false so the port and log writer, which may already be finalized,
        /// are not touched.
        /// </summary>
        ~OmegaGalacticaScoreboard()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed resources are released only on the explicit Dispose path; the flag is set on
        /// both paths so a later call does nothing.
        /// </summary>
        private void Dispose(bool isDisposing)
        {
            if (!_isDisposed)
            {
                if (isDisposing)
                {
                    _gPort?.Close();
                    _gPort?.Dispose();
                    if (_textLog != null)
                    {
                        _textLog.Close();
                    }
                }
                _isDisposed = true;
            }
        }

        #region IScoreboardInput Members


        /// <summary>
        /// When true, EV and HT show ManualEventNumber and ManualHeatNumber instead of the numbers
        /// parsed from packets.
        /// </summary>
        public bool ManualEventHeatSelection { get; set; }

        public int ManualEventNumber { get; set; }

        public int ManualHeatNumber { get; set; }

        /// <summary>
        /// Updated from TL title packets and from ACK packets with eleven LFs; shown by EV unless
        /// manual selection is on.
        /// </summary>
        public int CurrentEventNumber { get; private set; }

        public int CurrentHeatNumber { get; private set; }

        public int TimerNumber { get; set; }

        public bool PortOpen { get; private set; }

        private bool StartListMode
        {
            get => _startListMode;

            set
            {
                _startListMode = value;
            }
        }

        private bool GotStartReaction
        {
            get => _gotStartReaction;
            set
            {
                _gotStartReaction = value;
            }
        }


        /// <summary>
        /// Raised when a parsed event number differs from the current one and both event and heat
        /// numbers are non-zero.
        /// </summary>
        public event EventHandler<EventHeatChangeEventArgs> EventChange;

        /// <summary>
        /// Raised when the event number is unchanged but the heat differs, both being non-zero, and
        /// also on START_1 with -1 in place of both numbers.
        /// </summary>
        public event EventHandler<EventHeatChangeEventArgs> HeatChange;

        /// <summary>
        /// Raised with 0 when a first-place line carries a time of "0.0".
        /// </summary>
        public event EventHandler<ScoreboardEventArgs> ScoreboardReset;

        public event EventHandler<ScoreboardEventArgs> ScoreboardStart;

        public event EventHandler<ScoreboardEventArgs> ScoreboardBlank;

        public event EventHandler<ScoreboardEventArgs> ScoreboardBlankWithTime;

        //Unused for WELVANIX installation
        public event EventHandler<ScoreboardEventArgs> NextDiver;

        //Unused for WELVANIX installation
        public event EventHandler<ScoreboardEventArgs> DiverScores;

        public List<Sport> CurrentSport { get; set; }

        /// <summary>
        /// Any exception from Open is swallowed and reported as false, leaving PortOpen unchanged.
        /// </summary>
        public bool OpenPort()
        {
            try
            {
                _gPort.Open();
                PortOpen = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// PortOpen is cleared before closing, so it reads false even when Close throws and false
        /// is returned.
        /// </summary>
        public bool ClosePort()
        {
            PortOpen = false;
            try
            {
                _gPort.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Resolves a template field code to display text. The code's prefix picks the family (MM
        /// or SCBD) and its third underscore-separated token picks the field; moduleNumber is the
        /// one-based row, taken from index when given and from the template item otherwise. Unknown
        /// codes, and NM, AF or SPL lookups that find no valid lane, end with an empty string.
        /// </summary>
        public string GetDataItem(int sourceToUse, string code, int? index, string options, int? repeatOffset, Interfaces.DataInput.TemplateDataItem tdi)
        {
            var moduleNumber = index ?? tdi.Module;

            if (code.StartsWith("MM"))
            {
                // A code with fewer than three underscore-separated tokens makes this indexing
                // throw.
                var action = code.Split('_')[2];

                switch (action)
                {
                    case "NM": //Athlete name
                        // In lane order, or while the start list is shown, module n reads slot n-1
                        // directly. In rank order the row's stored lane number picks the slot:
                        // with module 1 and _laneNumbers[0] = "4", the name comes from slot 3.
                        if (_raceOutput == GalacticaMode.LaneOrder || _startListMode)
                        {
                            if ((moduleNumber > 0) && (moduleNumber <= _athleteNames.Count))
                            {
                                return _athleteNames[moduleNumber - 1];
                            }
                        }
                        else
                        {
                            int lane;
                            if ((int.TryParse(_laneNumbers[moduleNumber - 1], out lane)) && (lane > 0) && (lane <= _athleteNames.Count))
                            {
                                return _athleteNames[lane - 1];
                            }
                        }
                        break;

                    case "AF": //Athlete 3 letter code for state
                        if (_raceOutput == GalacticaMode.LaneOrder || _startListMode)
                        {
                            if ((moduleNumber > 0) && (moduleNumber <= _athleteTeams.Count))
                            {
                                return _athleteTeams[moduleNumber - 1];
                            }
                        }
                        else
                        {
                            int lane;
                            if ((int.TryParse(_laneNumbers[moduleNumber - 1], out lane)) && (lane > 0) && (lane <= _athleteTeams.Count))
                            {
                                return _athleteTeams[lane - 1];
                            }
                        }
                        break;

                    case "ET": //Event title
                        return _eventTitle.ToUpper();

                    case "MT": //Finals heat
                        return _currentFinalsHeat.ToUpper();

                    case "RTM": //Records
                        // Once summary packets have arrived, the record line is replaced by fixed
                        // text. Otherwise record slots 0 and 1 are shown, each tag right-aligned
                        // in two characters and each time padded on the right to eight, e.g. "AB:
                        // 21.30     CD: 22.05   ".
                        if (_summaryMode)
                        {
                            return "UNOFFICIAL RESULTS";
                        }
                        else
                        {
                            return string.Format("{0,2}: {1,-8}  {2,2}: {3,-8}", _recordTags[0], _recordTimes[0], _recordTags[1], _recordTimes[1]);
                        }

                    case "RTG": //Record Tag
                        // Adds a colon after a non-empty tag; empty tags and modules outside 1 to
                        // 3 give an empty string.
                        if ((moduleNumber > 0) && (moduleNumber <= _recordTags.Count))
                        {
                            if (_recordTags[moduleNumber - 1] != string.Empty)
                            {
                                return _recordTags[moduleNumber - 1] + ":";
                            }
                        }
                        return string.Empty;
                }
            }
            else if (code.StartsWith("SCBD"))
            {
                var action = code.Split('_')[2];

                int laneNumber;

                switch (action)
                {
                    case "LN":
                        // In start-list mode the lane column shows the place list, and PL below
                        // shows nothing.
                        if (_startListMode)
                        {
                            return _placeNumber[moduleNumber - 1];
                        }
                        else
                        {
                            return _laneNumbers[moduleNumber - 1];
                        }

                    case "PL":
                        if (_startListMode)
                        {
                            return string.Empty;
                        }
                        else
                        {
                            return _placeNumber[moduleNumber - 1];
                        }

                    case "TM":
                        // Cumulative times shown outside start-list mode can themselves hold
                        // reaction times written by RT packets.
                        if (StartListMode)
                        {
                            return _reactionTimes[moduleNumber - 1];
                        }
                        else
                        {
                            return _cumulativeTimes[moduleNumber - 1];
                        }

                    case "SPL":
                        {
                            {
                                // Splits are looked up by the row's lane, not by the row: module 2
                                // whose lane is "5" returns _splitTimes[4]. A lane that does not
                                // parse reaches the break and returns empty.
                                if (int.TryParse(_laneNumbers[moduleNumber - 1], out laneNumber))
                                {
                                    return _splitTimes[laneNumber - 1];
                                }
                            }
                        }
                        break;

                    case "EV":
                        // Both return the number as plain text, from the manual or the parsed
                        // value depending on ManualEventHeatSelection.
                        return GetDisplayEventNumber();

                    case "HT":
                        return GetDisplayHeatNumber();

                    case "RT":
                        return _recordTime;

                    case "LL":
                        return _leaderLaps;

                    case "HM":
                        return _scores[0];

                    case "G1":
                        return _scores[1];

                    case "G2":
                        return _scores[2];

                    case "G3":
                        return _scores[3];

                    case "RUN":
                        return _currentRunningTime;
                }
            }

            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Each byte advances a two-state machine: outside a packet everything but SOH is
        /// discarded; inside one every byte but EOT is stored, so the stored packet starts with its
        /// type byte.
        /// </summary>
        private void gPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (!_gPort.IsOpen) return;
            var buffer = new byte[_gPort.BytesToRead];
            // Read may return fewer bytes than BytesToRead reported, so the array is shrunk to the
            // count actually read and unfilled zero bytes are never parsed.
            Array.Resize(ref buffer, _gPort.Read(buffer, 0, buffer.Length));

            for (int i = 0; i < buffer.Length; i++)
            {
                var receivedByte = buffer[i];

                if (_inPacket)
                {
                    if (receivedByte == EOT)
                    {
                        // Copied before ParsePacket because parsing removes LF bytes from the
                        // list.
                        _originalPacket = new byte[_currentPacket.Count];
                        _currentPacket.CopyTo(_originalPacket);

                        // Any exception from parsing, such as an index past the end of a short
                        // packet, is swallowed so that packet is dropped and reception continues;
                        // the packet is still logged below.
                        try
                        {
                            ParsePacket(_currentPacket);
                        }
                        catch (Exception)
                        {
                            // ignored
                        }

                        // Logging failures are swallowed as well. Each line is the receive time
                        // with milliseconds, a semicolon, then the printed packet.
                        try
                        {
                            if (_loggingEnabled && _textLog != null)
                            {
                                _textLog.Write("{0:HH:mm:ss.fff};", DateTime.Now);
                                _textLog.WriteLine(PrettyPrintPacket(_originalPacket));
                            }
                        }
                        catch (Exception)
                        {
                            // ignored
                        }

                        // Cleared only on EOT; until then bytes keep accumulating even if another
                        // SOH arrives, which is stored as data.
                        _inPacket = false;
                    }
                    else
                    {
                        _currentPacket.Add(receivedByte);
                    }
                }
                else
                {
                    //In a packet this is data, so ignore to keep things clean, otherwise we consume garbage
                    if (receivedByte == SOH)
                    {
                        // A fresh list per packet, so nothing from the previous packet carries
                        // over.
                        _inPacket = true;
                        _currentPacket = new List<byte>();
                    }
                    //can ignore everything else as they are all control characters
                }
            }
        }

        #region Logging

        /// <summary>
        /// Names for byte values 0x00 to 0x1F, indexed by the byte itself, used by
        /// PrettyPrintPacket.
        /// </summary>
        private static readonly List<string> ASCII = new List<string>() { "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "TAB", "LF", "VT", "FF", "CR", "SO", "SI", "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US" };
        private bool _loggingEnabled;

        #endregion

        #region Packet parsing

        /// <summary>
        /// Null unless logging is enabled and the port name starts with COM; checked before each
        /// write and in Dispose.
        /// </summary>
        private readonly StreamWriter _textLog;
        private GalacticaMode _inputMode;
        /// <summary>
        /// Chosen once from config; RankOrder makes NM and AF look up names through the row's lane
        /// number.
        /// </summary>
        private GalacticaMode _raceOutput;
        /// <summary>
        /// Set by SU summary packets and cleared by a timer reset; while true RTM shows the fixed
        /// unofficial-results text.
        /// </summary>
        private bool _summaryMode;
        private Regex _reTitle;

        /// <summary>
        /// Decodes one packet with SOH and EOT already stripped, dispatching on byte 0 and then on
        /// fixed offsets. It mutates the list by removing LF bytes and may throw on short packets,
        /// which the caller absorbs. Layouts that do not match a branch fall through to a break and
        /// leave the scoreboard state unchanged.
        /// </summary>
        private
            void ParsePacket(List<byte> packet)
        {
            var startByte = packet[0];

            switch (startByte)
            {
                // DC4 packets carry the live timer: byte 1 selects running time (0x52) or lane,
                // leader and split lines (0x53).
                case DC4:

                    switch (packet[1])
                    {
                        // Accepted only when bytes 2 to 8 match a fixed header ending in STX; the
                        // time is then the twelve bytes from offset 9, trimmed by SubString.
                        case 0x52:
                            //R
                            if ((packet[2] == 0x30) && (packet[3] == 0x32) && (packet[4] == STX) && (packet[5] == BS) && (packet[6] == 0x31) && (packet[7] == ' ') && (packet[8] == STX))
                            {
                                //running timer
                                _currentRunningTime = packet.SubString(9, 12);
                                // Until a reaction time has arrived, a running-time packet blanks
                                // the lane last written from line 0, if any, which clears the
                                // previous leader's result at the start.
                                if (!GotStartReaction && _laneLastWrittenFromWhichLine[0] >= 0)
                                {
                                    var lastWrittenLane = _laneLastWrittenFromWhichLine[0];
                                    _placeNumber[lastWrittenLane] = string.Empty;
                                    _cumulativeTimes[lastWrittenLane] = string.Empty;
                                }
                                // A running time that trims to exactly "12.0" blanks every lane's
                                // cumulative time and re-arms the line-0 blanking above.
                                if (_currentRunningTime == "12.0")
                                {
                                    //Reset timer to zero doesn't clear these, so we have to
                                    for (int i = 0; i < _cumulativeTimes.Count; i++)
                                    {
                                        _cumulativeTimes[i] = string.Empty;
                                    }
                                    GotStartReaction = false;
                                }
                                return;
                            }
                            break;

                        case 0x53:
                            //S
                            if (packet[2] == 0x30)
                            {
                                //0
                                //big block time 00023201 1 S0212BC  0.0
                                if ((packet[3] == 0x32) && (packet[4] == STX) && (packet[5] == BS))
                                {
                                    // Each leading LF byte adds one to the display line, so after
                                    // this loop byte 6 is the first character of the position
                                    // field. For example, three LFs give lineIndex 3.
                                    int lineIndex = 0;
                                    while (packet[6] == LF)
                                    {
                                        packet.RemoveAt(6);
                                        lineIndex++;
                                    }
                                    // The position field runs from byte 6 to the next STX at or
                                    // after byte 8. Example after LF removal: bytes 6 to 8 are " 3
                                    // " and STX sits at 9, so the length is 3 and the position is
                                    // "3"; the lane is then bytes 10 and 11, byte 12 must be a
                                    // space and the time is bytes 13 to 21.
                                    var posPacketStx = packet.IndexOf(STX, 8);
                                    var positionFieldLength = posPacketStx - 6;
                                    var positionNumberString = packet.SubString(6, positionFieldLength);

                                    // Lines whose position field does not end with a space are
                                    // ignored.
                                    if (packet[posPacketStx - 1] == ' ')
                                    {
                                        // First-place line whose two bytes after STX are blank:
                                        // the twelve bytes after STX are read as one time instead
                                        // of as lane and time.
                                        if (positionNumberString == "1" && packet[posPacketStx + 1] == ' ' && packet[posPacketStx + 2] == ' ')
                                        {
                                            //Timer Reset.  2023-8-25 New timer issue with WELVANIX/Galactica timer
                                            string time = packet.SubString(posPacketStx + 1, 12);
                                            // A time of "0.0" is a timer reset: start-list,
                                            // reaction and summary state are cleared, RUN shows
                                            // "0.0" and ScoreboardReset is raised; lane slots are
                                            // left as they are.
                                            if (time == "0.0")
                                            {
                                                StartListMode = false;
                                                GotStartReaction = false;
                                                _summaryMode = false;
                                                _currentRunningTime = "0.0";
                                                ScoreboardReset?.Invoke(this, new ScoreboardEventArgs(0));
                                                return;
                                            }
                                            else if (time == string.Empty && lineIndex < MaxLaneNumbers)
                                            {
                                                // An empty time blanks the lane this line last
                                                // wrote, clearing name, team, place and time; the
                                                // line's mapping is kept, so another blank packet
                                                // clears the same slot again.
                                                var lastWrittenLane = _laneLastWrittenFromWhichLine[lineIndex];
                                                if (lastWrittenLane < 0)
                                                {
                                                    return;
                                                }
                                                _athleteNames[lastWrittenLane] = string.Empty;
                                                _athleteTeams[lastWrittenLane] = string.Empty;
                                                _placeNumber[lastWrittenLane] = string.Empty;
                                                // time is empty here, so this blanks the cumulative
                                                // time.
                                                _cumulativeTimes[lastWrittenLane] = time;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // Two-character lane field right after STX; an empty
                                            // lane marks a blanking packet, a non-empty one a
                                            // result for that lane.
                                            var laneNumberString = packet.SubString(posPacketStx + 1, 2);
                                            if (laneNumberString == string.Empty)
                                            {
                                                if (packet[posPacketStx + 3] == ' ')
                                                {
                                                    // Nine-byte time after the space; this branch acts
                                                    // only on an empty time, and only when the line has
                                                    // written a lane before.
                                                    string time = packet.SubString(posPacketStx + 4, 9);
                                                    if (time == string.Empty && lineIndex < MaxLaneNumbers)
                                                    {
                                                        var lastWrittenLane = _laneLastWrittenFromWhichLine[lineIndex];
                                                        if (lastWrittenLane < 0)
                                                        {
                                                            return;
                                                        }
                                                        // With both position and lane empty the whole row is
                                                        // cleared, including lane number, name and team;
                                                        // with a position but no lane only place and time
                                                        // are blanked.
                                                        if (positionNumberString == string.Empty)
                                                        {
                                                            //Reset timer at starter change
                                                            _laneNumbers[lastWrittenLane] = string.Empty;
                                                            _athleteNames[lastWrittenLane] = string.Empty;
                                                            _athleteTeams[lastWrittenLane] = string.Empty;
                                                        }
                                                        _placeNumber[lastWrittenLane] = string.Empty;
                                                        _cumulativeTimes[lastWrittenLane] = time;
                                                        return;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // While a results list is being received, live lane
                                                // packets are dropped so they do not overwrite the
                                                // listed results.
                                                if (_gettingResults)
                                                {
                                                    return;
                                                }

                                                if (packet[posPacketStx + 3] == ' ')
                                                {
                                                    string time = packet.SubString(posPacketStx + 4, 9);
                                                    int laneNumberInt;
                                                    if (int.TryParse(laneNumberString, out laneNumberInt))
                                                    {
                                                        _laneNumbers[laneNumberInt - 1] = laneNumberString;
                                                        // Position "0" is stored as place "10"; any other
                                                        // position is stored as sent.
                                                        if (positionNumberString == "0")
                                                        {
                                                            _placeNumber[laneNumberInt - 1] = "10";
                                                        }
                                                        else
                                                        {
                                                            _placeNumber[laneNumberInt - 1] = positionNumberString;
                                                        }
                                                        _cumulativeTimes[laneNumberInt - 1] = time;
                                                        _laneLastWrittenFromWhichLine[lineIndex] = laneNumberInt - 1;
                                                        // The first-place time also becomes the RUN text, so
                                                        // RUN follows the leader once lane results arrive.
                                                        if (positionNumberString == "1")
                                                        {
                                                            _currentRunningTime = time;
                                                        }
                                                        return;
                                                    }
                                                }


                                            }
                                        }
                                    }
                                }
                            }
                            else if ((packet[2] == 0x53) && (packet[3] == STX) && (packet[4] == BS))
                            {
                                //S2..
                                int splitIndex;
                                // Split packets: byte 5 is a one-digit split index and byte 6 must
                                // be DLE; a non-digit index drops the packet.
                                if (!int.TryParse(packet.SubString(5, 1), out splitIndex))
                                {
                                    return;
                                }

                                if (packet[6] == DLE)
                                {
                                    // Five bytes from offset 7, trimmed; indexes 1 to 10 store
                                    // into slot index-1, so byte 5 = '3' fills _splitTimes[2], and
                                    // index 0 is ignored.
                                    string splitTime = packet.SubString(7, 5);
                                    if ((splitIndex > 0) && (splitIndex <= _splitTimes.Count))
                                    {
                                        _splitTimes[splitIndex - 1] = splitTime;
                                        return;
                                    }
                                }
                            }
                            break;
                    }
                    break;

                // DC1 packets carry text: bytes 1 and 2 are "98" for titles, lists, records and
                // start commands, or "97" for reaction times; byte 3 must be STX.
                case DC1:
                    if (packet.SubString(1, 2) == "98")
                    {
                        if (packet[3] == STX)
                        {
                            if (packet.SubString(4, 5) == "START")
                            {
                                // A nine-byte packet ends right after START and is ignored; a
                                // longer one acts only if it reads START_1.
                                if (packet.Count > 9)
                                {
                                    if (packet.SubString(4, 7) == "START_1")
                                    {
                                        _gettingResults = false;
                                        // A heat start clears results mode and signals a heat
                                        // change with -1 where other raises pass the event and
                                        // heat numbers.
                                        HeatChange?.Invoke(this, new EventHeatChangeEventArgs(0, -1, -1));
                                    }
                                }
                                else
                                {
                                    //START_0 - we don't want to do anything
                                    return;
                                }
                            }
                            else
                            {
                                // Two letters at offsets 4 and 5 select the record type; TL, SL,
                                // RL and SU also need a fixed marker byte at offset 6, while TI
                                // reads its slot digit there.
                                var fieldTypeIdentifier = packet.SubString(4, 2);

                                switch (fieldTypeIdentifier)
                                {
                                    case "TI"://Time
                                        {
                                            var slotChar = (char)packet[6];
                                            string slotText = slotChar.ToString() ?? "";

                                            // Subfield counts fields from the first '|': field 0
                                            // is the text between the first and second '|'. For a
                                            // packet ending "|AB|21.30" with no earlier '|', the
                                            // tag is "AB" and the time "21.30".
                                            var recordTag = packet.Subfield(0, '|');

                                            var recordTime = packet.Subfield(1, '|');

                                            int recordSlot;
                                            if (int.TryParse(slotText, out recordSlot))
                                            {
                                                // Slots 0 to 2 are stored; a larger digit is
                                                // dropped, but the packet is still treated as
                                                // handled.
                                                if (recordSlot < _recordTags.Count)
                                                {
                                                    _recordTags[recordSlot] = recordTag;
                                                    _recordTimes[recordSlot] = recordTime;
                                                }
                                                return;
                                            }
                                        }
                                        break;

                                    case "TL":
                                        if (packet[6] == 0x48)
                                        {
                                            // The sixth field after the first '|' holds text like
                                            // "EV:812 HT:3 100 FREE". When the regex does not
                                            // match, every group is empty, giving event 0, heat 0
                                            // and an empty title.
                                            var title = packet.Subfield(5, '|');

                                            var match = _reTitle.Match(title);

                                            _eventTitle = match.Groups["EventTitle"].Value.Trim();
                                            var eventNumberString = match.Groups["EventNumber"].Value.Trim();
                                            int eventNumber;
                                            if (eventNumberString == string.Empty)
                                            {
                                                eventNumber = 0;
                                            }
                                            else
                                            {
                                                eventNumber = Convert.ToInt32(eventNumberString, CultureInfo.InvariantCulture);
                                            }
                                            // Event numbers of 600 and above are folded back with
                                            // a finals label: 812 becomes 112 "Final C", 712
                                            // becomes 112 "Final B", 612 becomes 112 "Final A", so
                                            // all finals of one event share its number.
                                            if (eventNumber >= 800)
                                            {
                                                eventNumber -= 700;
                                                _currentFinalsHeat = "Final C";
                                            }
                                            else if (eventNumber >= 700)
                                            {
                                                eventNumber -= 600;
                                                _currentFinalsHeat = "Final B";
                                            }
                                            else if (eventNumber >= 600)
                                            {
                                                eventNumber -= 500;
                                                _currentFinalsHeat = "Final A";
                                            }
                                            else
                                            {
                                                _currentFinalsHeat = String.Empty;
                                            }

                                            var heatNumberString = match.Groups["HeatNumber"].Value.Trim();
                                            int heatNumber;
                                            if (heatNumberString == string.Empty)
                                            {
                                                heatNumber = 0;
                                            }
                                            else
                                            {
                                                // The regex lets the heat contain letters; TryParse
                                                // then leaves heatNumber at 0, which suppresses both
                                                // change events below.
                                                int.TryParse(heatNumberString, out heatNumber);
                                            }

                                            // The current numbers are always updated, but an event
                                            // fires only on a change with both numbers non-zero. A
                                            // title with heat 0 therefore updates silently, and a
                                            // following title with the same event and heat 3
                                            // raises HeatChange rather than EventChange.
                                            var previousEventNumber = CurrentEventNumber;
                                            var previousHeatNumber = CurrentHeatNumber;

                                            CurrentEventNumber = eventNumber;
                                            CurrentHeatNumber = heatNumber;

                                            if (previousEventNumber != eventNumber)
                                            {
                                                if (CurrentEventNumber != 0 && CurrentHeatNumber != 0)
                                                {
                                                    EventChange?.Invoke(this, new EventHeatChangeEventArgs(0, CurrentEventNumber, CurrentHeatNumber));
                                                }
                                            }
                                            else
                                            {
                                                if (previousHeatNumber != heatNumber)
                                                {
                                                    if (CurrentEventNumber != 0 && CurrentHeatNumber != 0)
                                                    {
                                                        HeatChange?.Invoke(this, new EventHeatChangeEventArgs(0, CurrentEventNumber, CurrentHeatNumber));
                                                    }
                                                }
                                            }

                                        }
                                        return;

                                    case "SL":
                                        if (packet[6] == 0x48)
                                        {
                                            // Start-list row: field 1 is the lane, field 3 the
                                            // team and field 4 the name; fields 0 and 2 are not
                                            // read. Lanes 1 to 10 write slot lane-1.
                                            var lane = packet.Subfield(1, '|');
                                            var state = packet.Subfield(3, '|');
                                            var athleteName = packet.Subfield(4, '|');

                                            int laneNumber;
                                            if (int.TryParse(lane, out laneNumber))
                                            {
                                                if ((laneNumber > 0) && (laneNumber <= _athleteNames.Count))
                                                {
                                                    _laneNumbers[laneNumber - 1] = lane;
                                                    _athleteNames[laneNumber - 1] = athleteName;
                                                    _athleteTeams[laneNumber - 1] = state;

                                                    // When a start list arrives during results mode, the
                                                    // slot's old time and place are blanked so they do
                                                    // not show beside the new athlete.
                                                    if (_gettingResults)
                                                    {
                                                        _cumulativeTimes[laneNumber - 1] = string.Empty;
                                                        _placeNumber[laneNumber - 1] = string.Empty;
                                                    }
                                                    return;
                                                }
                                            }
                                        }
                                        break;

                                    case "RL":
                                        if (packet[6] == 0x48)
                                        {
                                            // Results mode is entered by the first RL row, and the
                                            // running time is cleared so RUN goes blank while
                                            // results show.
                                            _gettingResults = true;
                                            _currentRunningTime = string.Empty;

                                            // Row fields after the first '|': 0 rank, 1 lane, 2
                                            // zero-based row index, 3 team, 4 name, 5 time. The
                                            // row index, not the lane, picks the slot, so rows
                                            // land in listed order: index "0" with lane "4" fills
                                            // slot 0 with lane "4".
                                            var rank = packet.Subfield(0, '|');
                                            var lane = packet.Subfield(1, '|');
                                            var index = packet.Subfield(2, '|');
                                            var state = packet.Subfield(3, '|');
                                            var athleteName = packet.Subfield(4, '|');
                                            var time = packet.Subfield(5, '|');

                                            int idx;
                                            if (int.TryParse(index, out idx))
                                            {
                                                if ((idx >= 0) && (idx <= _athleteNames.Count))
                                                {
                                                    _laneNumbers[idx] = lane;
                                                    _placeNumber[idx] = rank;
                                                    _athleteNames[idx] = athleteName;
                                                    _athleteTeams[idx] = state;
                                                    _cumulativeTimes[idx] = time;
                                                }
                                            }
                                        }
                                        break;

                                    case "SU":
                                        if (packet[6] == 0x4D)
                                        {
                                            //M
                                            var rank = packet.Subfield(0, '|');
                                            var lane = packet.Subfield(1, '|');
                                            var index = packet.Subfield(2, '|');
                                            var state = packet.Subfield(3, '|');
                                            var athleteName = packet.Subfield(4, '|');
                                            var time = packet.Subfield(5, '|');
                                            // Same row layout and slot rule as RL, but it sets
                                            // summary mode, which changes the RTM text, and does
                                            // not enter results mode.
                                            _summaryMode = true;

                                            int idx;
                                            if (int.TryParse(index, out idx))
                                            {
                                                if ((idx >= 0) && (idx <= _athleteNames.Count))
                                                {
                                                    _laneNumbers[idx] = lane;
                                                    _placeNumber[idx] = rank;
                                                    _athleteNames[idx] = athleteName;
                                                    _athleteTeams[idx] = state;
                                                    _cumulativeTimes[idx] = time;
                                                }
                                            }
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    else if (packet.SubString(1, 2) == "97")
                    {
                        if ((packet[3] == STX) && (packet.SubString(4, 2) == "RT"))
                        {
                            //reaction time
                            var lane = packet.Subfield(0, '|');
                            var time = packet.Subfield(1, '|');

                            int laneNumber;
                            if (int.TryParse(lane, out laneNumber))
                            {
                                if ((laneNumber > 0) && (laneNumber <= _reactionTimes.Count))
                                {
                                    _cumulativeTimes[laneNumber - 1] = time;
                                    GotStartReaction = true;
                                }
                            }
                        }
                    }
                    break;

                case ACK:
                    // ACK packets use the number of LF bytes after BS as their type: 11 for record
                    // time and event and heat, 12 for scores, 14 for leader laps; any other count
                    // changes nothing. The LFs are removed, so the payload starts at byte 2.
                    if (packet[1] == BS)
                    {
                        //check 10's
                        int positionCounter = 0;
                        while (packet[2] == LF)
                        {
                            packet.RemoveAt(2);
                            positionCounter++;
                        }
                        if (positionCounter == 11)
                        {
                            //new timeofday time
                            var hours = packet.SubString(2, 2);
                            var minutes = packet.SubString(4, 2);
                            var seconds = packet.SubString(6, 2);
                            // Hours, minutes and seconds are two bytes each at offsets 2, 4 and 6,
                            // trimmed: hours "1", minutes "02", seconds "33" give "1:02.33"; empty
                            // hours with minutes "59" and seconds "12" give "59.12"; empty hours
                            // and minutes clear the record time.
                            if (hours != string.Empty)
                            {
                                _recordTime = string.Format("{0}:{1}.{2}", hours, minutes, seconds);
                            }
                            else if (minutes != string.Empty)
                            {
                                _recordTime = string.Format("{0}.{1}", minutes, seconds);
                            }
                            else
                            {
                                _recordTime = string.Empty;
                            }
                            // Event is bytes 8 to 10 and heat bytes 11 to 13, blank meaning 0;
                            // unlike TL, no finals folding is applied.
                            var eventNumberString = packet.SubString(8, 3);
                            int eventNumber;
                            if (eventNumberString == string.Empty)
                            {
                                eventNumber = 0;
                            }
                            else
                            {
                                eventNumber = Convert.ToInt32(eventNumberString, CultureInfo.InvariantCulture);
                            }

                            var heatNumberString = packet.SubString(11, 3);
                            int heatNumber;
                            if (heatNumberString == string.Empty)
                            {
                                heatNumber = 0;
                            }
                            else
                            {
                                heatNumber = Convert.ToInt32(heatNumberString, CultureInfo.InvariantCulture);
                            }
                            // Here the current numbers change only when the event or the heat
                            // differs, and the events follow the same non-zero rule as TL.
                            if (CurrentEventNumber != eventNumber)
                            {
                                CurrentEventNumber = eventNumber;
                                CurrentHeatNumber = heatNumber;
                                if (CurrentEventNumber != 0 && CurrentHeatNumber != 0)
                                {
                                    EventChange?.Invoke(this, new EventHeatChangeEventArgs(0, CurrentEventNumber, CurrentHeatNumber));
                                }
                            }
                            else
                            {
                                if (CurrentHeatNumber != heatNumber)
                                {
                                    CurrentEventNumber = eventNumber;
                                    CurrentHeatNumber = heatNumber;
                                    if (CurrentEventNumber != 0 && CurrentHeatNumber != 0)
                                    {
                                        HeatChange?.Invoke(this, new EventHeatChangeEventArgs(0, CurrentEventNumber, CurrentHeatNumber));
                                    }
                                }
                            }
                            return;
                        }
                        else if (positionCounter == 12)
                        {
                            //Scores
                            _scores[0] = packet.SubString(2, 3);
                            // Scores are four three-byte fields at offsets 2, 5, 8 and 11, each
                            // trimmed.
                            _scores[1] = packet.SubString(5, 3);
                            _scores[2] = packet.SubString(8, 3);
                            _scores[3] = packet.SubString(11, 3);
                            return;
                        }
                        else if (positionCounter == 14)
                        {
                            //Leader Laps
                            _leaderLaps = packet.SubString(2, 2);
                            // Leader laps are the two bytes at offset 2, trimmed.
                            return;
                        }
                    }
                    break;
            }
        }

        #endregion

        #region "Private functions"

        /// <summary>
        /// Returns the manual event number when manual selection is on, else the parsed one; before
        /// any event is parsed this shows "0".
        /// </summary>
        private string GetDisplayEventNumber()
        {
            var eventNumber = ManualEventHeatSelection ? ManualEventNumber : CurrentEventNumber;

            return string.Format("{0}", eventNumber);
        }

        private string GetDisplayHeatNumber()
        {
            var heatNumber = ManualEventHeatSelection ? ManualHeatNumber : CurrentHeatNumber;

            return string.Format("{0}", heatNumber);
        }
        #endregion

        /// <summary>
        /// Always false: no decimal point is lit for any pool, module or digit.
        /// </summary>
        public bool DecPointLit(int poolNumber, int module, int digit)
        {
            return false;
        }

    }
}
