/*
 * Decodes a serial scoreboard stream into a digit-by-digit model of the board (scbd) and serves
 * text for template data codes from that model. The constructor sets up the serial port and opens
 * it when the name is valid. DataRcvd then handles every DataReceived event, sorting bytes into
 * escape sequences, module-address control bytes and digit bytes stored in scbd.BoardData. When a
 * control byte ends module 15, 1 or 12, that module is read to update the scoreboard state, the
 * sport and diving phase, or the event and heat, raising the matching events. GetDataItem later
 * formats the stored digits for codes from the static AvailableItems table, with CurrentSport[0]
 * as the active sport.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using Welvanix.DisplayLink.Interfaces.DataInput;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// One instance serves one serial port; the parser flags, currentModule and scbd below are
    /// shared by DataRcvd and the reader methods.
    /// </summary>
    internal sealed class ColoradoStandardScoreboard : IScoreboardInput, IDisposable
    {
        #region Static Items

        /// <summary>
        /// Set only by the constructor, OpenPort and ClosePort.
        /// </summary>
        public bool PortOpen { get; private set; }
        public string ScoreboardType { get; private set; }
        public bool PortOpened { get; private set; }
        public bool ReceivingData { get; private set; }

        /// <summary>
        /// Static catalogue of the SCBD_ data codes this input can serve, keyed by BuildItemCode
        /// names. The static constructor fills it once and every instance shares it.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, TemplateDataItem> availableItems;
        /// <summary>
        /// Returns the same dictionary instance, not a copy, so changes made through it apply to
        /// every instance.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, TemplateDataItem> AvailableItems { get { return availableItems; } }

        /// <summary>
        /// Raised from DataRcvd on the serial port's event thread. EventChange is raised when
        /// module 12 shows a new event number; HeatChange is raised when the event is the same but
        /// the heat is new. Both are raised only while swimming and only when both numbers are
        /// non-zero.
        /// </summary>
        public event System.EventHandler<EventHeatChangeEventArgs> EventChange;
        public event System.EventHandler<EventHeatChangeEventArgs> HeatChange;
        /// <summary>
        /// Raised by the CurrentScoreboardState setter, and that state is set only while module 15
        /// is processed. Each event carries a ScoreboardEventArgs built with 0.
        /// </summary>
        public event System.EventHandler<ScoreboardEventArgs> ScoreboardReset;
        public event System.EventHandler<ScoreboardEventArgs> ScoreboardStart;
        public event System.EventHandler<ScoreboardEventArgs> ScoreboardBlank;
        public event System.EventHandler<ScoreboardEventArgs> ScoreboardBlankWithTime;
        /// <summary>
        /// Diving phase events, driven by the judge 1 award on module 1. NextDiver is raised when
        /// the award goes blank; DiverScores is raised when an award appears.
        /// </summary>
        public event System.EventHandler<ScoreboardEventArgs> NextDiver;
        public event System.EventHandler<ScoreboardEventArgs> DiverScores;

        #endregion Static Items

        #region Public Members

        #region Properties

        /// <summary>
        /// When true, GetDisplayEventNumber, GetDisplayHeatNumber and the MM_SW lookups use
        /// ManualEventNumber and ManualHeatNumber instead of the numbers decoded from module 12.
        /// </summary>
        public bool ManualEventHeatSelection { get; set; }

        public int ManualEventNumber { get; set; }

        public int ManualHeatNumber { get; set; }

        /// <summary>
        /// Last event number parsed from module 12, or 0 when those digits are blank or not
        /// decimal. It is updated even when no event is raised.
        /// </summary>
        public int CurrentEventNumber { get; private set; }

        public int CurrentHeatNumber { get; private set; }

        public int TimerNumber { get; set; }

        /// <summary>
        /// Set by the judge-award transitions in DataRcvd and returned as "True"/"False" text for
        /// the HIDDEN_SHOW_PRES and HIDDEN_SHOW_SCORES items.
        /// </summary>
        public bool ShowingDiverPresentation { get; set; }

        public bool ShowingDiverScores { get; set; }

        /// <summary>
        /// Element 0 is the active sport that every sport check reads. The constructor seeds it
        /// with Swimming and DetectCurrentSport replaces that element in place, so assigning an
        /// empty list makes every [0] access throw.
        /// </summary>
        private System.Collections.Generic.List<Sport> _currentSport;
        public System.Collections.Generic.List<Sport> CurrentSport
        {
            get { return _currentSport; }
            set
            {
                if (_currentSport != value)
                {
                    _currentSport = value;
                }
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// The port is fixed at 9600 baud, 8 data bits, even parity and one stop bit. The
        /// DataReceived handler is attached before any open attempt, so the port never runs without
        /// it. A name that is null, empty or not starting with "COM" (ordinal, case-sensitive)
        /// leaves the port unopened, and a failed open shows only through PortOpen.
        /// </summary>
        public ColoradoStandardScoreboard(string portName)
        {
            incPort = new SerialPort();
            scbd = new Scoreboard();
            incPort.BaudRate = 9600;
            incPort.DataBits = 8;
            incPort.Parity = Parity.Even;
            incPort.StopBits = StopBits.One;
            incPort.DataReceived += new SerialDataReceivedEventHandler(DataRcvd);
            if (portName == null || string.IsNullOrEmpty(portName) || !portName.StartsWith("COM", StringComparison.Ordinal))
            {
                PortOpen = false;
            }
            else
            {
                incPort.PortName = portName;
                // OpenPort sets PortOpen on success by itself; assigning its return value also
                // records false when the open fails.
                PortOpen = OpenPort();
            }
            // Manual numbers start at event 1, heat 1, so switching to manual mode before setting
            // them shows 1 rather than 0.
            ManualEventNumber = 1;
            ManualHeatNumber = 1;
            // Swimming is assumed until DetectCurrentSport matches the pattern of another sport.
            CurrentSport = new System.Collections.Generic.List<Sport>();
            CurrentSport.Add(Sport.Swimming);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Opens incPort with the name and settings fixed in the constructor. Any exception is
        /// swallowed and returns false, and PortOpen is left unchanged in that case.
        /// </summary>
        public bool OpenPort()
        {
            try
            {
                incPort.Open();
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
                incPort.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion Methods

        #region Destructors

        /// <summary>
        /// Closes and releases the port; the null-conditional calls tolerate an instance whose port
        /// was never created.
        /// </summary>
        public void Dispose()
        {
            incPort?.Close();
            incPort?.Dispose();
            GC.SuppressFinalize(this);
        }

        #endregion Destructors

        #endregion Public Members

        #region Private Members

        #region Fields

        /// <summary>
        /// Serial connection whose DataReceived event drives all decoding.
        /// </summary>
        private SerialPort incPort;
        /// <summary>
        /// Decoded board, indexed as BoardData[module].ModuleData[digit]. Each digit holds Value,
        /// Updated, SpecChar and DecPoint, and each module holds Univ and Horn.
        /// </summary>
        private Scoreboard scbd;
        /// <summary>
        /// Module addressed by the latest control byte. Digit bytes are stored into it, and when
        /// the next control byte arrives its old value decides which per-module processing runs.
        /// </summary>
        private int currentModule;
        /// <summary>
        /// Bit 0 of that control byte. When it is set, the following digit bytes carry flags
        /// (special character, decimal point, horn) instead of digit values.
        /// </summary>
        private bool currentControl;
        /// <summary>
        /// Builds dictionary keys from a sport prefix and an item code, e.g. "SW" and "LN" give
        /// "SCBD_SW_LN".
        /// </summary>
        private static string BuildItemCode(string prefix, string code) => "SCBD_" + prefix + "_" + code;

        /// <summary>
        /// Runs once before first use. Dictionary.Add throws on a repeated key, which would surface
        /// as a TypeInitializationException, so each prefix and code pair here must stay unique.
        /// Entries are grouped by sport prefix: SW, DV, WP, PC and SY.
        /// </summary>
        static ColoradoStandardScoreboard()
        {
            availableItems = new System.Collections.Generic.Dictionary<string, TemplateDataItem>();

            availableItems.Add(BuildItemCode("SW", "LN"), new TemplateDataItem("Lane", true, "Swimming", string.Empty, true, 1, 0, 1, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("SW", "PL"), new TemplateDataItem("Place", true, "Swimming", string.Empty, true, 1, 2, 1, TemplateDataFormat.NoConversion));
            // HIDDEN_TM differs from TM only in GetDataItem, which calls GetTime with
            // fillWithUniversal false. A lane flagged Univ therefore still shows its own digits
            // rather than those of module 0.
            availableItems.Add(BuildItemCode("SW", "TM"), new TemplateDataItem("Time", true, "Swimming", "00:00.00", false, 1, 4, 6, TemplateDataFormat.Time));
            availableItems.Add(BuildItemCode("SW", "HIDDEN_TM"), new TemplateDataItem("Time", true, "Swimming", "00:00.00", false, 1, 4, 6, TemplateDataFormat.Time));
            // GetDataItem answers SCBD_SW_EV and SCBD_SW_HT from GetDisplayEventNumber and
            // GetDisplayHeatNumber, not from board digits, so manual selection applies to them.
            availableItems.Add(BuildItemCode("SW", "EV"), new TemplateDataItem("Event", false, "Swimming", "0000", false, 12, 1, 3, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("SW", "HT"), new TemplateDataItem("Heat", false, "Swimming", "000", false, 12, 7, 3, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("SW", "RT"), new TemplateDataItem("Record Time (from Timer)", false, "Swimming", "00:00.00", false, 11, 4, 6, TemplateDataFormat.Time));
            availableItems.Add(BuildItemCode("SW", "LL"), new TemplateDataItem("Leader Lengths", false, "Swimming", "00", false, 11, 1, 2, TemplateDataFormat.NoConversion));
            // The LapSplit format sends lap splits to GetSplitTime, which reads modules 25 to 30
            // instead of the lane module.
            availableItems.Add(BuildItemCode("SW", "SPL"), new TemplateDataItem("Lap Split", true, "Swimming", "00.00", false, 1, 1, 4, TemplateDataFormat.LapSplit));
            // GetDataItem reads each AdditionalModules row as {module, start digit, digit count,
            // decimal-point position}. When the requested index equals a row's module, that row's
            // layout replaces the item defaults; -1 means no point is inserted. Here the home
            // score can also be read from modules 19 and 13 with shorter digit runs.
            availableItems.Add(BuildItemCode("SW", "HM"), new TemplateDataItem("Home Score", false, "Swimming", "0000",
                false, 20, 1, 4, TemplateDataFormat.NoConversion)
            {
                AdditionalModules = new int[][]
                {
                    new int[] { 19, 1, 2, -1 },
                    new int[] { 13, 1, 3, -1 }
                }
            });
            availableItems.Add(BuildItemCode("SW", "G1"), new TemplateDataItem("Guest 1 Score", false, "Swimming", "0000",
                false, 20, 6, 4, TemplateDataFormat.NoConversion)
            {
                AdditionalModules = new int[][]
                {
                    new int[] { 19, 4, 2, -1 },
                    new int[] { 13, 7, 3, -1 }
                }
            });
            availableItems.Add(BuildItemCode("SW", "G2"), new TemplateDataItem("Guest 2 Score", false, "Swimming", "0000",
                false, 21, 1, 4, TemplateDataFormat.NoConversion)
            {
                AdditionalModules = new int[][]
                {
                    new int[] { 19, 6, 2, -1 },
                    new int[] { 13, 5, 2, -1 }
                }
            });
            availableItems.Add(BuildItemCode("SW", "G3"), new TemplateDataItem("Guest 3 Score", false, "Swimming", "0000",
                false, 21, 6, 4, TemplateDataFormat.NoConversion)
            {
                AdditionalModules = new int[][]
                {
                    new int[] { 19, 8, 2, -1 }
                }
            });
            availableItems.Add(BuildItemCode("SW", "TOD"), new TemplateDataItem("Time of Day (from Timer)", false, "Swimming", "12:00", false, 22, 4, 4, TemplateDataFormat.Time));
            // GetDataItem always reads the running time from module 0, whatever index is passed.
            availableItems.Add(BuildItemCode("SW", "RUN"), new TemplateDataItem("Running Time (no splits)", false, "Swimming", "00:00.00", false, 0, 4, 6, TemplateDataFormat.Time));
            // FARM and UNIV are answered by special cases in GetDataItem, from lit decimal points
            // ("A" or empty) and from the Univ flag ("Y" or "N"), not from digit values.
            availableItems.Add(BuildItemCode("SW", "HIDDEN_FARM"), new TemplateDataItem("Finish Arm", true, "Swimming", "A", false, 1, 4, 6, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("SW", "HIDDEN_UNIV"), new TemplateDataItem("Showing Split", true, "Swimming", "Y", false, 1, 4, 6, TemplateDataFormat.Text));
            // GetDataItem returns CurrentSport[0] as its enum name for this code.
            availableItems.Add(BuildItemCode("SW", "HIDDEN_SPORT"), new TemplateDataItem("Current Sport", false, "Swimming", "Swimming", false, 1, 1, 1, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("SW", "LANE_LENGTHS"), new TemplateDataItem("Lengths Completed (per lane) [G7]", true, "Swimming", "00", false, 1, 10, 2, TemplateDataFormat.NoConversion));

            // Diving group. TrailDecSpace items go through GetDigits with their
            // DecimalPointPosition, so a '.' follows that position only when the board lights the
            // decimal point there.
            availableItems.Add(BuildItemCode("DV", "JN"), new TemplateDataItem("Judge's Number", true, "Diving", string.Empty, true, 1, 3, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "JA"), new TemplateDataItem("Judge's Award", true, "Diving", "9.5", false, 1, 7, 2, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 7 });
            availableItems.Add(BuildItemCode("DV", "DD"), new TemplateDataItem("D.D.", false, "Diving", "9.9", false, 18, 1, 2, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 1 });
            availableItems.Add(BuildItemCode("DV", "RND"), new TemplateDataItem("Round", false, "Diving", " 1", false, 11, 4, 2, TemplateDataFormat.NoConversion) { AdditionalModules = new int[][] { new int[] { 17, 1, 2, -1 } } });
            // The award has four alternate layouts. For indexes 18, 11, 21 and 25, GetDataItem
            // reads digits 6 to 9 with a point after position 7; e.g. digits 9,9,9,9 with that
            // point lit give "99.99".
            availableItems.Add(BuildItemCode("DV", "AWD"), new TemplateDataItem("Award", false, "Diving", " 99.99", false, 17, 5, 5, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 7, AdditionalModules = new int[][] { new int[] { 18, 6, 4, 7 }, new int[] { 11, 6, 4, 7 }, new int[] { 21, 6, 4, 7 }, new int[] { 25, 6, 4, 7 } } });
            availableItems.Add(BuildItemCode("DV", "CDN"), new TemplateDataItem("Current Diver Number", false, "Diving", "00", false, 12, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "CDT"), new TemplateDataItem("Current Diver Total", false, "Diving", "9999.99", false, 12, 4, 6, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 7, AdditionalModules = new int[][] { new int[] { 23, 4, 6, 6 } } });
            availableItems.Add(BuildItemCode("DV", "LDN"), new TemplateDataItem("Lead Diver Number", false, "Diving", "00", false, 13, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "LDT"), new TemplateDataItem("Lead Diver Total", false, "Diving", "9999.99", false, 13, 4, 6, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 7 });
            availableItems.Add(BuildItemCode("DV", "DVR_XofY"), new TemplateDataItem("Diver X of Y", false, "Diving", " 1 of 99", false, 12, 1, 2, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "RND_XofY"), new TemplateDataItem("Round X of Y", false, "Diving", " 1 of 11", false, 11, 4, 2, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "SLASH_DVR_XofY"), new TemplateDataItem("Diver X/Y", false, "Diving", " 1/99", false, 12, 1, 2, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "SLASH_RND_XofY"), new TemplateDataItem("Round X/Y", false, "Diving", " 1/11", false, 11, 4, 2, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_Round"), new TemplateDataItem("Round Tag", false, "Diving", "Round:", false, 11, 4, 2, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_RND"), new TemplateDataItem("Rnd Tag", false, "Diving", "RND:", false, 11, 4, 2, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_DD"), new TemplateDataItem("DD Tag", false, "Diving", "DD:", false, 11, 4, 2, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_Diver"), new TemplateDataItem("Diver Tag", false, "Diving", "Diver:", false, 11, 4, 2, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_DVR"), new TemplateDataItem("Diver Tag", false, "Diving", "DVR:", false, 11, 4, 2, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_Dive"), new TemplateDataItem("Dive Tag", false, "Diving", "Dive:", false, 16, 5, 5, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_Leader"), new TemplateDataItem("Leader Tag", false, "Diving", "Leader", false, 13, 5, 5, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "LDN_B"), new TemplateDataItem("Overtake B Diver Number", false, "Diving", "00", false, 24, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "LDT_B"), new TemplateDataItem("Overtake B Diver Total", false, "Diving", "9999.99", false, 24, 4, 6, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 7 });
            availableItems.Add(BuildItemCode("DV", "LDN_C"), new TemplateDataItem("Overtake C Diver Number", false, "Diving", "00", false, 30, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "LDT_C"), new TemplateDataItem("Overtake C Diver Total", false, "Diving", "9999.99", false, 30, 4, 6, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 7 });
            availableItems.Add(BuildItemCode("DV", "DN"), new TemplateDataItem("Dive Number", false, "Diving", "5111", false, 16, 5, 4, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "DP"), new TemplateDataItem("Dive Position", false, "Diving", "A", false, 16, 9, 1, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "DNP"), new TemplateDataItem("Dive Number and Position", false, "Diving", "5111A", false, 16, 5, 5, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "OS"), new TemplateDataItem("Award to Overtake Leader", false, "Diving", "9.9", false, 10, 1, 2, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 1 });
            availableItems.Add(BuildItemCode("DV", "OP"), new TemplateDataItem("Points to Overtake Leader", false, "Diving", "999.99", false, 10, 5, 5, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 7 });
            availableItems.Add(BuildItemCode("DV", "TOD"), new TemplateDataItem("Time of Day (from Timer)", false, "Diving", "12:00", false, 22, 4, 4, TemplateDataFormat.Time));
            availableItems.Add(BuildItemCode("DV", "PLT"), new TemplateDataItem("Platform Height", false, "Diving", "10m", false, 26, 1, 2, TemplateDataFormat.Text) { DecimalPointPosition = 1 });
            availableItems.Add(BuildItemCode("DV", "TRND"), new TemplateDataItem("Total Rounds", false, "Diving", "11", false, 26, 8, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "TDIV"), new TemplateDataItem("Total Divers", false, "Diving", "99", false, 26, 5, 3, TemplateDataFormat.NoConversion));
            // Both items return the bool flags ShowingDiverScores and ShowingDiverPresentation as
            // "True" or "False".
            availableItems.Add(BuildItemCode("DV", "HIDDEN_SHOW_SCORES"), new TemplateDataItem("Showing Scores", false, "Diving", "false", false, 1, 1, 1, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_SHOW_PRES"), new TemplateDataItem("Showing Presentation", false, "Diving", "false", false, 1, 1, 1, TemplateDataFormat.Text));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_CRNK"), new TemplateDataItem("Current Rank", false, "Diving", "99", false, 27, 5, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_LRNK"), new TemplateDataItem("Rank after Prev. Round", false, "Diving", "99", false, 28, 5, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("DV", "HIDDEN_PRND"), new TemplateDataItem("Prev. Round", false, "Diving", " 1", false, 11, 4, 2, TemplateDataFormat.NoConversion));

            // The water polo clocks use the Time format. For an index listed in AdditionalModules,
            // GetDataItem passes only that row's digit count to GetTime, which always starts at
            // digit 4; e.g. index 17 reads digits 4 to 7 of module 17.
            availableItems.Add(BuildItemCode("WP", "GT"), new TemplateDataItem("Game Time", false, "Water Polo", " 8:00.00", false, 1, 4, 6, TemplateDataFormat.Time) { AdditionalModules = new int[][] { new int[] { 17, 4, 4, -1 }, new int[] { 15, 5, 3, -1 } } });
            availableItems.Add(BuildItemCode("WP", "ST"), new TemplateDataItem("Shot Time", false, "Water Polo", "  30.00", false, 3, 4, 6, TemplateDataFormat.Time) { AdditionalModules = new int[][] { new int[] { 19, 6, 4, -1 }, new int[] { 14, 7, 3, -1 } } });
            availableItems.Add(BuildItemCode("WP", "PER"), new TemplateDataItem("Period", false, "Water Polo", "1", false, 3, 1, 1, TemplateDataFormat.NoConversion) { AdditionalModules = new int[][] { new int[] { 15, 4, 1, -1 } } });
            availableItems.Add(BuildItemCode("WP", "BTA"), new TemplateDataItem("Blue Eject Time A", false, "Water Polo", "20", false, 12, 4, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "BTB"), new TemplateDataItem("Blue Eject Time B", false, "Water Polo", "20", false, 11, 4, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "BTC"), new TemplateDataItem("Blue Eject Time C", false, "Water Polo", "20", false, 4, 4, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "BPA"), new TemplateDataItem("Blue Eject Player A", false, "Water Polo", "00", false, 12, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "BPB"), new TemplateDataItem("Blue Eject Player B", false, "Water Polo", "00", false, 11, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "BPC"), new TemplateDataItem("Blue Eject Player C", false, "Water Polo", "00", false, 4, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "WTA"), new TemplateDataItem("White Eject Time A", false, "Water Polo", "20", false, 12, 8, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "WTB"), new TemplateDataItem("White Eject Time B", false, "Water Polo", "20", false, 11, 8, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "WTC"), new TemplateDataItem("White Eject Time C", false, "Water Polo", "20", false, 4, 8, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "WPA"), new TemplateDataItem("White Eject Player A", false, "Water Polo", "00", false, 12, 6, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "WPB"), new TemplateDataItem("White Eject Player B", false, "Water Polo", "00", false, 11, 6, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "WPC"), new TemplateDataItem("White Eject Player C", false, "Water Polo", "00", false, 4, 6, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "SB"), new TemplateDataItem("Score Blue", false, "Water Polo", "00", false, 13, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "SW"), new TemplateDataItem("Score White", false, "Water Polo", "00", false, 13, 8, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "TOT"), new TemplateDataItem("Timeout Time", false, "Water Polo", "00:00", false, 5, 4, 4, TemplateDataFormat.Time));
            availableItems.Add(BuildItemCode("WP", "TOB"), new TemplateDataItem("Timeouts Blue", false, "Water Polo", "00", false, 5, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "TOW"), new TemplateDataItem("Timeouts White", false, "Water Polo", "00", false, 5, 8, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "HSrB"), new TemplateDataItem("High Scorer Blue", false, "Water Polo", "00", false, 20, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "HSrW"), new TemplateDataItem("High Scorer White", false, "Water Polo", "00", false, 20, 6, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "HSB"), new TemplateDataItem("High Score Blue", false, "Water Polo", "00", false, 20, 4, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "HSW"), new TemplateDataItem("High Score White", false, "Water Polo", "00", false, 20, 8, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "TFrB"), new TemplateDataItem("Top Fouler Blue", false, "Water Polo", "00", false, 21, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "TFrW"), new TemplateDataItem("Top Fouler White", false, "Water Polo", "00", false, 21, 6, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "TFB"), new TemplateDataItem("Top Fouls Blue", false, "Water Polo", "00", false, 21, 4, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "TFW"), new TemplateDataItem("Top Fouls White", false, "Water Polo", "00", false, 21, 8, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "BPP"), new TemplateDataItem("Blue Player Penatly", true, "Water Polo", "0", false, 7, 1, 1, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "WPP"), new TemplateDataItem("White Player Penatly", true, "Water Polo", "0", false, 9, 1, 1, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("WP", "TOD"), new TemplateDataItem("Time of Day (from Timer)", false, "Water Polo", "12:00", false, 22, 4, 4, TemplateDataFormat.Time));

            // Pace clock lane items. PC_TM uses Sys6PCTime, which GetSys6PCTime renders from
            // digits 6 to 9.
            availableItems.Add(BuildItemCode("PC", "LN"), new TemplateDataItem("Lane", true, "Pace Clock", string.Empty, true, 1, 0, 1, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("PC", "REP"), new TemplateDataItem("Reps", true, "Pace Clock", "00", false, 1, 3, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("PC", "TM"), new TemplateDataItem("Time", true, "Pace Clock", "00:00", false, 1, 6, 4, TemplateDataFormat.Sys6PCTime));
            availableItems.Add(BuildItemCode("PC", "TOD"), new TemplateDataItem("Time of Day (from Timer)", false, "Pace Clock", "12:00", false, 22, 4, 4, TemplateDataFormat.Time));

            // Synchro judge scores. DecimalPointPosition sets the position in GetDigits after
            // which a lit point is written as '.'.
            availableItems.Add(BuildItemCode("SY", "JN"), new TemplateDataItem("Judge Number", true, "Synchro", "J", true, 1, 0, 1, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("SY", "TM"), new TemplateDataItem("Tech or Exec Score", true, "Synchro", "TM", true, 1, 4, 3, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 4 });
            availableItems.Add(BuildItemCode("SY", "AI"), new TemplateDataItem("Art Impr or Over Impr Score", true, "Synchro", "AI", true, 1, 7, 3, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 7 });
            availableItems.Add(BuildItemCode("SY", "RN"), new TemplateDataItem("Routine Number", false, "Synchro", "00", false, 20, 1, 2, TemplateDataFormat.NoConversion));
            availableItems.Add(BuildItemCode("SY", "TM_AW"), new TemplateDataItem("Tech or Exec Award", false, "Synchro", "00.0000", false, 16, 4, 6, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 5 });
            availableItems.Add(BuildItemCode("SY", "AI_AW"), new TemplateDataItem("Art Impr or Over Impr Award", false, "Synchro", "00.0000", false, 17, 4, 6, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 5 });
            availableItems.Add(BuildItemCode("SY", "AW"), new TemplateDataItem("Award", false, "Synchro", "00.000", false, 20, 5, 5, TemplateDataFormat.TrailDecSpace) { DecimalPointPosition = 6 });
            availableItems.Add(BuildItemCode("SY", "TOD"), new TemplateDataItem("Time of Day (from Timer)", false, "Synchro", "12:00", false, 22, 4, 4, TemplateDataFormat.Time));
        }

        #endregion Fields

        #region Properties

        /// <summary>
        /// Holds the last state derived from module 15.
        /// </summary>
        private ScoreboardState currentScoreboardState;
        private ScoreboardState CurrentScoreboardState
        {
            get => currentScoreboardState;

            // The events fire only on an actual state change. Running after None (the initial state) is stored
            // without raising ScoreboardStart, so the first data seen does not count as a start.
            set
            {
                if (value != currentScoreboardState)
                {
                    // Reset, TotalBlank and BlankWithTime raise their events on entry from any
                    // different state, including None.
                    if (value ==  ScoreboardState.Reset)
                    {
                        if (ScoreboardReset != null)
                        {
                            ScoreboardReset(this, new ScoreboardEventArgs(0));
                        }
                    }
                    else if (value == ScoreboardState.Running && currentScoreboardState != ScoreboardState.None)
                    {
                        if (ScoreboardStart != null)
                        {
                            ScoreboardStart(this, new ScoreboardEventArgs(0));
                        }
                    }
                    else if (value == ScoreboardState.TotalBlank)
                    {
                        if (ScoreboardBlank != null)
                        {
                            ScoreboardBlank(this, new ScoreboardEventArgs(0));
                        }
                    }
                    else if (value == ScoreboardState.BlankWithTime)
                    {
                        if (ScoreboardBlankWithTime != null)
                        {
                            ScoreboardBlankWithTime(this, new ScoreboardEventArgs(0));
                        }
                    }
                }
                // The state is assigned after the checks, so the comparisons above still see the
                // previous state.
                currentScoreboardState = value;
            }
        }

        private ScoreboardState savedScoreboardState;

        /// <summary>
        /// Escape-sequence state: gotInitFF is set after a lone 0xFF, then gotCmdFF or gotCmdFE
        /// records the second byte. These flags live in fields, so a sequence split between two
        /// DataRcvd calls still parses.
        /// </summary>
        private bool gotCmdFF;
        private bool gotCmdFE;
        private bool gotInitFF;
        /// <summary>
        /// Payload bytes still expected for a 0xFE command. While it is above zero, every byte goes
        /// to cmd, including 0xFF and control bytes.
        /// </summary>
        private byte cmdLength;
        /// <summary>
        /// cmdIndex is a byte, so it wraps at 256 and always stays inside the 256-byte cmd buffer.
        /// A payload length byte is at most 255.
        /// </summary>
        private byte cmdIndex;
        /// <summary>
        /// Collects the payload bytes of 0xFE commands.
        /// </summary>
        private byte[] cmd = new byte[256];

        #endregion Properties
        #region Methods

        /// <summary>
        /// Handles SerialPort.DataReceived, which runs on a secondary thread, so every event it
        /// raises fires on that thread. It drains the buffered bytes and feeds each one through a
        /// state machine in this order: pending command payload, escape sequences, control bytes
        /// (high bit set) that select a module, then digit bytes for the selected module. All
        /// parsing state lives in fields, so a partial sequence continues on the next call.
        /// </summary>
        private void DataRcvd(object sender, SerialDataReceivedEventArgs e)
        {
            // Figure out how many bytes have been read into the inbound data buffer
            int count = 0;

            try
            {
                // BytesToRead can throw once the port is closed; both handled exceptions end the
                // call with nothing read.
                count = incPort.BytesToRead;
            }
            catch (IndexOutOfRangeException)
            {
                return;
            }
            catch (InvalidOperationException)
            {
                // The port was closed after the event was raised.
                return;
            }

            // If nothing new, no need to do anything.
            if (count <= 0 || count > Int32.MaxValue - 100)
            {
                return;
            }

            // The array is sized to the reported count, but Read may return fewer bytes, so it is
            // shrunk to the number actually read before parsing.
            byte[] temp = new byte[count];

            // Checked so that a port closed between the event and this point is not read.
            if (incPort.IsOpen)
            {
                // Shuffle data from inbound buffer to temp since
                // we can only read from buffer once.
                Array.Resize(ref temp, incPort.Read(temp, 0, temp.Length));
                for (int i = 0; i < temp.Length; i++)
                {
                    bool inBuff = false;
                    byte data = 0;
                    if (i < temp.Length)
                    {
                        try
                        {
                            data = temp[i];
                        }
                        catch (IndexOutOfRangeException ioor)
                        {
                            // Attaches the loop index and buffer length to the exception, then
                            // rethrows it unchanged.
                            ioor.Data.Add("vars", string.Format(CultureInfo.InvariantCulture, "i = {0}, tempDataLength = {1}", i, temp.Length));
                            throw;
                        }
                        inBuff = true;
                    }

                    if (inBuff)
                    {
                        // Bit 7 marks a control (module address) byte; digit bytes have it clear.
                        bool isControlByte = (data & 128) == 128;
                        // Payload bytes of a 0xFE command are consumed before any other
                        // interpretation.
                        if (cmdLength > 0)
                        {
                            cmd[cmdIndex] = data;
                            cmdIndex++;
                            cmdLength--;
                        }
                        else if (gotCmdFF)
                        {
                            // No actions coded or planned for a command beginning with 0xFF 0xFF 
                            gotCmdFF = false;
                        }
                        else if (gotCmdFE)
                        {
                            // The byte after 0xFF 0xFE is the payload length. E.g. 0xFF 0xFE 0x03
                            // a b c stores a, b and c in cmd[0..2]; a length of 0 lets the next
                            // byte parse normally.
                            cmdLength = data;
                            cmdIndex = 0;
                            gotCmdFE = false;
                        }
                        else if (gotInitFF)
                        {
                            // Second byte of an escape. 0xFF starts an FF FF command whose next
                            // byte is dropped; 0xFE starts a length-prefixed command.
                            if (data == 0xFF)
                            {
                                gotCmdFF = true;
                            }
                            else if (data == 0xFE)
                            {
                                gotCmdFE = true;
                            }
                            // Cleared for any second byte, so 0xFF followed by any other value
                            // consumes both bytes.
                            gotInitFF = false;
                        }
                        else if (data == 0xFF)
                        {
                            // A lone 0xFF is never treated as a control byte, even though its high
                            // bit is set, because this check comes first.
                            gotInitFF = true;
                        }
                        else if (isControlByte)
                        {
                            // This branch runs on the control byte that ends a module, so
                            // currentModule still names the module whose digits just arrived. For
                            // module 15 in swimming, a lit decimal point on digit 1 means reset.
                            if (currentModule == 15)
                            {
                                if (DecPointLit(0, 15, 1) && CurrentSport[0] == Sport.Swimming)
                                {
                                    CurrentScoreboardState = ScoreboardState.Reset;
                                }
                                else
                                {
                                    // scbd.BlankState inspects the board. Any result other than
                                    // the two blank states is treated as running.
                                    ScoreboardState blankState = scbd.BlankState();
                                    if (blankState == ScoreboardState.BlankWithTime || blankState == ScoreboardState.TotalBlank)
                                    {
                                        CurrentScoreboardState = blankState;
                                    }
                                    else
                                    {
                                        // Only swimming moves to Running, so ScoreboardStart is
                                        // raised only while swimming.
                                        if (CurrentSport[0] == Sport.Swimming)
                                        {
                                            CurrentScoreboardState = ScoreboardState.Running;
                                        }
                                    }
                                }
                            }
                            else if (currentModule >= 1 && currentModule <= 10)
                            {
                                // Among lane modules 1 to 10, only module 1 triggers work here;
                                // the others go straight to the new address.
                                if (currentModule == 1)
                                {
                                    if (CurrentSport[0] == Sport.Diving)
                                    {
                                        // The GetDigits won't work right all the time so we need to trim.
                                        string judge1Award = GetDigits(1, 8, 2, -1, -1).Trim();
                                        // judge1 holds the previous award text, read without a
                                        // point. E.g. "85" then "" raises NextDiver, and "" then
                                        // "70" raises DiverScores. No event is raised when the
                                        // text is unchanged or changes from one non-blank value to
                                        // another.
                                        if (judge1Award == string.Empty && judge1 != string.Empty)
                                        {
                                            NextDiver?.Invoke(this, new ScoreboardEventArgs(0));
                                            ShowingDiverPresentation = true;
                                            ShowingDiverScores = false;
                                        }
                                        else if (judge1Award != string.Empty && judge1 == string.Empty)
                                        {
                                            DiverScores?.Invoke(this, new ScoreboardEventArgs(0));
                                            ShowingDiverPresentation = false;
                                            ShowingDiverScores = true;
                                        }
                                        judge1 = judge1Award;
                                    }

                                    // Sport detection runs every time module 1 ends, in every
                                    // sport. It comes after the diving check, so that check used
                                    // the sport from before this pass.
                                    DetectCurrentSport();
                                }
                            }
                            else if (currentModule == 12)
                            {
                                // Module 12 carries the event and the heat. Blank digits give 0. A
                                // trimmed text with inner blanks, or with a hex digit A to E,
                                // makes Convert.ToInt32 throw FormatException and also gives 0.
                                int eventNum;
                                int heatNum;
                                try
                                {
                                    // Starting at digit 1, GetDigits skips digit 2, so the event
                                    // comes from digits 1, 3 and 4. E.g. blank, '1', '2' gives
                                    // "12", which becomes 12.
                                    string t = GetDigits(12, 1, 3, -1, -1);
                                    if (t == string.Empty)
                                    {
                                        eventNum = 0;
                                    }
                                    else
                                    {
                                        eventNum = Convert.ToInt32(t, CultureInfo.InvariantCulture);
                                    }
                                }
                                catch (System.FormatException)
                                {
                                    eventNum = 0;
                                }
                                try
                                {
                                    // The heat comes from digits 7, 8 and 9.
                                    string t = GetDigits(12, 7, 3, -1, -1);
                                    if (t == string.Empty)
                                    {
                                        heatNum = 0;
                                    }
                                    else
                                    {
                                        heatNum = Convert.ToInt32(t, CultureInfo.InvariantCulture);
                                    }
                                }
                                catch (System.FormatException)
                                {
                                    heatNum = 0;
                                }

                                // An event change takes priority. It updates both numbers and
                                // raises only EventChange, even if the heat also changed; a
                                // heat-only change raises HeatChange. The numbers are stored even
                                // when no event is raised.
                                if (CurrentEventNumber != eventNum)
                                {
                                    CurrentEventNumber = eventNum;
                                    CurrentHeatNumber = heatNum;
                                    // E.g. event 5 with heat 0 is stored but not announced. When
                                    // heat 1 then arrives for event 5, HeatChange reports event 5,
                                    // heat 1.
                                    if (CurrentEventNumber != 0 && CurrentHeatNumber != 0 && EventChange != null &&
                                        CurrentSport[0] == Sport.Swimming)
                                    {
                                        EventChange(this, new EventHeatChangeEventArgs(0, CurrentEventNumber, CurrentHeatNumber));
                                    }
                                }
                                else if (CurrentHeatNumber != heatNum)
                                {
                                    CurrentEventNumber = eventNum;
                                    CurrentHeatNumber = heatNum;
                                    if (CurrentEventNumber != 0 && CurrentHeatNumber != 0 && HeatChange != null &&
                                        CurrentSport[0] == Sport.Swimming)
                                    {
                                        HeatChange(this, new EventHeatChangeEventArgs(0, CurrentEventNumber, CurrentHeatNumber));
                                    }
                                }
                            }
                            // The address is the inverted value of bits 1 to 5, giving modules 0
                            // to 31. E.g. 0xE1: ~0xE1 & 0x3E = 0x1E, and shifted right by one this
                            // is 15; bit 6 is set, so Univ is true, and bit 0 is set, so control
                            // mode is on.
                            currentModule = (~data & 0x3E) >> 1; // invert, then mask out anything but the 5 module address bits, then shift down
                            // Module numbers beyond BoardData are still remembered, but their Univ
                            // flag and their digit bytes are dropped.
                            if (currentModule < scbd.BoardData.Length)
                            {
                                // Bit 6 sets the module's Univ flag, which lets GetTime and
                                // GetDigits take this module's digits from module 0.
                                scbd.BoardData[currentModule].Univ = (data & 64) == 64;
                            }
                            currentControl = (data & 1) == 1;
                        }
                        else
                        {
                            // Digit byte: bits 4 to 6 pick the position, and the low nibble
                            // carries the value or the flags. Select 0 maps to digit 1 and selects
                            // 1 to 7 map to digits 3 to 9, so digits 0 and 2 are never addressed
                            // directly and serve as leading positions for digits 1 and 3. E.g.
                            // 0x25 gives select 2, which is digit 4.
                            int digitSelect = (data & 0x70) >> 4;
                            if (digitSelect == 0) digitSelect = 1; else digitSelect += 2;
                            // Bytes for out-of-range modules or digits are dropped without error.
                            if (currentModule < scbd.BoardData.Length && digitSelect < scbd.BoardData[currentModule].ModuleData.Length)
                            {
                                if (currentControl)
                                {
                                    if (currentModule != 0)
                                    {
                                        // Flags are active-low: a cleared bit 0 marks a special
                                        // character and a cleared bit 1 a lit decimal point.
                                        // Control bytes for module 0 always clear the special
                                        // flag.
                                        scbd.BoardData[currentModule].ModuleData[digitSelect].SpecChar = ((data & 1) == 0);
                                    }
                                    else
                                    {
                                        scbd.BoardData[currentModule].ModuleData[digitSelect].SpecChar = false;
                                    }
                                    scbd.BoardData[currentModule].ModuleData[digitSelect].DecPoint = ((data & 2) == 0);
                                    // On digit 7, a cleared bit 3 also sets the module's horn
                                    // flag.
                                    if (digitSelect == 7)
                                    {
                                        scbd.BoardData[currentModule].Horn = ((data & 8) == 0);
                                    }
                                }
                                else
                                {
                                    // Digit values arrive inverted. E.g. 0x2C addresses digit 4
                                    // and gives ~0x2C & 0x0F = 3.
                                    int value = ~data & 0x0F;
                                    // Only a changed value is written and marked Updated; a
                                    // repeated value clears Updated. Updated therefore means the
                                    // latest byte for that digit changed it.
                                    if (value != scbd.BoardData[currentModule].ModuleData[digitSelect].Value)
                                    {
                                        if (digitSelect <= 3) // On tens or units digit
                                        {
                                            // Values 10 to 12 on digit 1 or 3 are two-digit
                                            // numbers. The leading position (digit 0 or 2) gets 1
                                            // and this digit gets the units, e.g. 11 becomes
                                            // '1','1'.
                                            if (value >= 10 && value <= 12)
                                            {
                                                scbd.BoardData[currentModule].ModuleData[digitSelect - 1].Value = 1;
                                                scbd.BoardData[currentModule].ModuleData[digitSelect - 1].Updated = true;
                                                scbd.BoardData[currentModule].ModuleData[digitSelect].Value = value - 10;
                                                scbd.BoardData[currentModule].ModuleData[digitSelect].Updated = true;
                                            }
                                            else
                                            {
                                                // Any other value blanks the leading position with
                                                // 15, which DataToChar shows as a space, e.g. 7
                                                // shows as " 7". Values 13 and 14 also land here and
                                                // show as the hex digits D and E.
                                                scbd.BoardData[currentModule].ModuleData[digitSelect - 1].Value = 15;
                                                scbd.BoardData[currentModule].ModuleData[digitSelect - 1].Updated = true;
                                                scbd.BoardData[currentModule].ModuleData[digitSelect].Value = value;
                                                scbd.BoardData[currentModule].ModuleData[digitSelect].Updated = true;
                                            }
                                        }
                                        else
                                        {
                                            scbd.BoardData[currentModule].ModuleData[digitSelect].Value = value;
                                            scbd.BoardData[currentModule].ModuleData[digitSelect].Updated = true;
                                        }
                                    }
                                    else
                                    {
                                        // The leading position's Updated flag is cleared together
                                        // with its digit's.
                                        scbd.BoardData[currentModule].ModuleData[digitSelect].Updated = false;
                                        if (digitSelect <= 3) // On tens or units digit
                                        {
                                            scbd.BoardData[currentModule].ModuleData[digitSelect - 1].Updated = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tests board patterns in a fixed order (swimming, diving, water polo) and sets
        /// CurrentSport[0] on the first match. With no match the sport stays as it was; this method
        /// never selects Synchro or Pace Clock.
        /// </summary>
        private void DetectCurrentSport()
        {
            // Swimming: module 0, rendered as a time, must equal exactly "  : 0.0 ". That means
            // digits 4, 5 and 6 blank, digit 7 '0', digit 8 '0', digit 9 blank, and no point lit
            // on digit 5.
            if (GetTime(0, 6, true) == "  : 0.0 ")
            {
                if (CurrentSport[0] != Sport.Swimming)
                {
                    CurrentSport[0] = Sport.Swimming;
                }
                return;
            }
            // Diving: module 1 shows digits 1 and 3 blank and digit 4 as '1'.
            if (GetDigit(1, 1) == ' ' &&
                GetDigit(1, 3) == ' ' &&
                GetDigit(1, 4) == '1')
            {
                if (CurrentSport[0] != Sport.Diving)
                {
                    CurrentSport[0] = Sport.Diving;
                }
                return;
            }
            // Water polo: module 1 digit 1 is dark, module 3 digit 1 is not blank, and both module
            // 1 and module 3 read as times to IsTimeString.
            bool lane1Dark = GetDigit(1, 1) == ' ';
            string per = GetDigit(3, 1).ToString(CultureInfo.InvariantCulture).Trim();
            var gtString = GetTime(1, 6, true).Trim();
            var stString = GetTime(3, 6, true).Trim();
            bool valGt = IsTimeString(gtString);
            bool valSt = IsTimeString(stString);
            if (lane1Dark && !string.IsNullOrEmpty(per) && valGt && valSt)
            {
                if (CurrentSport[0] != Sport.WaterPolo)
                {
                    CurrentSport[0] = Sport.WaterPolo;
                }
                return;
            }
        }

        /// <summary>
        /// True when the text is non-empty, starts with a decimal digit and contains ':' or '.'.
        /// Callers trim first, so " 8:00.00" passes as "8:00.00", while ":30.00" fails because it
        /// starts with ':'.
        /// </summary>
        private bool IsTimeString(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                bool startsValid = char.IsDigit(s, 0);
                bool hasColonOrDot = s.Contains(':') || s.Contains('.');
                if (startsValid && hasColonOrDot)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps a stored nibble to its display character. With the special flag, a fixed set of
        /// codes gives letters and symbols and any other code gives a space. Without it, 0 to 14
        /// give the hex digits 0 to 9 and A to E, and 15 (the blank marker) gives a space.
        /// </summary>
        private static char DataToChar(int data, bool spec)
        {
            if (spec)
            {
                if (data == 0x00) return 'r';
                else if (data == 0x01) return 'o';
                else if (data == 0x02) return 'F';
                else if (data == 0x04) return 'H';
                else if (data == 0x06) return 'U';
                else if (data == 0x07) return 'n';
                else if (data == 0x08) return 'c';
                else if (data == 0x0A) return 'L';
                else if (data == 0x0B) return 'P';
                else if (data == 0x0C) return '_';
                else if (data == 0x0D) return '-';
                else return ' ';
            }
            if (data >= 0x0F) return ' ';
            return data.ToString("X", CultureInfo.InvariantCulture)[0];
        }

        /// <summary>
        /// module and digit must index BoardData and ModuleData, or the lookup throws.
        /// </summary>
        private char GetDigit(int module, int digit) =>
            DataToChar(scbd.BoardData[module].ModuleData[digit].Value, scbd.BoardData[module].ModuleData[digit].SpecChar);

        /// <summary>
        /// Reports whether the decimal point of a module digit is lit; module and digit must be
        /// valid indexes.
        /// </summary>
        public bool DecPointLit(int poolNumber, int module, int digit) => scbd.BoardData[module].ModuleData[digit].DecPoint;

        /// <summary>
        /// Renders count digits from digit 4 as clock text, without trimming. Digits may come from
        /// module 0 when fillWithUniversal is set and the module is flagged Univ, but decimal-point
        /// tests always use the requested module. E.g. module 1 with digits 1,2,3,4,5,6 and points
        /// lit on digits 6 and 7 gives "12:34.56".
        /// </summary>
        private string GetTime(int module, int count, bool fillWithUniversal = true)
        {
            if (module > Scoreboard.MaxModule) return String.Empty;
            int moduleUsed;
            StringBuilder result = new StringBuilder();
            if (fillWithUniversal && scbd.BoardData[module].Univ)
            {
                moduleUsed = 0;
            }
            else
            {
                moduleUsed = module;
            }

            for (int digit = 4; digit < count + 4; digit++)
            {
                if (digit == 6)
                {
                    // Module 0 always gets a colon before digit 6. Other modules get one only when
                    // digit 6's point is lit and digit 5 is not blank, so a blank digit 5 never
                    // produces a leading colon.
                    if (module == 0 || (DecPointLit(0, module, digit) && GetDigit(moduleUsed, digit - 1) != ' '))
                    {
                        result.Append(':');
                    }
                    result.Append(GetDigit(moduleUsed, digit));
                }
                else if (digit == 7 && (DecPointLit(0, module, digit) || module == 0))
                {
                    // Digit 7 is followed by '.' when its point is lit, and always on module 0.
                    result.Append(GetDigit(moduleUsed, digit));
                    result.Append('.');
                }
                else if (digit == 5 && DecPointLit(0, module, digit))
                {
                    // A lit point on digit 5 adds a '.' after that digit as well.
                    result.Append(GetDigit(moduleUsed, digit));
                    result.Append('.');
                }
                else
                {
                    result.Append(GetDigit(moduleUsed, digit));
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Pace clock time from digits 6 to 9 of the given module, with ':' after digit 7 when its
        /// point is lit. E.g. ' ','1','3','0' with that point lit gives " 1:30". The result is not
        /// trimmed and never redirected to module 0.
        /// </summary>
        private string GetSys6PCTime(int module)
        {
            if (module > Scoreboard.MaxModule) return String.Empty;
            var result = new StringBuilder();
            for (int digit = 6; digit < 10; digit++)
            {
                if (digit == 7 && DecPointLit(0, module, digit))
                {
                    result.Append(GetDigit(module, digit));
                    result.Append(':');
                }
                else
                {
                    result.Append(GetDigit(module, digit));
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Reads numDigits positions from startDigit as trimmed text. A read starting at digit 1
        /// skips digit 2, so positions run 1, 3, 4 and so on. decPointPos and colonPos are compared
        /// with the loop counter, which after that skip can differ from the digit actually read,
        /// and a mark is added only when that digit's point is lit in the requested module.
        /// </summary>
        private string GetDigits(int module, int startDigit, int numDigits, int decPointPos, int colonPos)
        {
            if (module > Scoreboard.MaxModule || startDigit + numDigits > Scoreboard.MaxDigit) return String.Empty;
            int moduleUsed;

            // Positions above 3 on a Univ module come from module 0; reads starting at digits 0 to
            // 3 always use the module itself.
            if (scbd.BoardData[module].Univ && startDigit > 3)
            {
                moduleUsed = 0;
            }
            else
            {
                moduleUsed = module;
            }

            StringBuilder result = new StringBuilder();

            // One-digit reads at 0 or 2 return the leading position together with its units digit.
            // E.g. leading 1 and units 2 give "12"; a blank leading position and 7 give "7".
            if (startDigit == 0 || startDigit == 2)
            {
                if (numDigits == 1)
                {
                    return string.Format(CultureInfo.InvariantCulture, "{0}{1}", GetDigit(moduleUsed, startDigit), GetDigit(moduleUsed, startDigit + 1)).Trim();
                }
            }

            int actualDigit = startDigit;
            for (int i = startDigit; i < startDigit + numDigits; i++)
            {
                if (colonPos >= 0 && i == colonPos && DecPointLit(0, module, actualDigit))
                {
                    result.Append(':');
                }

                if (moduleUsed >= 25 && moduleUsed <= 30 && startDigit == 0)
                {
                    if (i == 0 || i == 2)
                    {
                        continue;
                    }
                }

                result.Append(GetDigit(moduleUsed, actualDigit));

                if (decPointPos >= 0 && i == decPointPos && DecPointLit(0, module, actualDigit))
                {
                    result.Append('.');
                }

                // After reading digit 1, the cursor jumps to digit 3.
                if (actualDigit == 1 && startDigit == 1)
                {
                    actualDigit++;
                }
                actualDigit++;
            }

            // A lone "." means every digit was blank but a point was lit; it is returned as empty.
            if ((result.ToString().Trim() == "."))
            {
                return string.Empty;
            }

            return result.ToString().Trim();
        }

        /// <summary>
        /// Lap split for lane module n, taken from split modules numbered from 25, two lanes per
        /// module. Odd lanes use digits 1, 3, 4 and 5; even lanes use digits 6 to 9. E.g. lane 3
        /// gives floor(1) + 25 = module 26, left half; lane 10 gives floor(4.5) + 25 = module 29,
        /// right half.
        /// </summary>
        private string GetSplitTime(int module)
        {
            int moduleUsed = (int)Math.Floor(((module - 1) * .5)) + 25;
            int digitSelect = ((module % 2) != 0) ? 0 : 6;
            char[] digits = new char[4];
            if (digitSelect == 0)
            {
                digits[0] = GetDigit(moduleUsed, 1);
                digits[1] = GetDigit(moduleUsed, 3);
                digits[2] = GetDigit(moduleUsed, 4);
                digits[3] = GetDigit(moduleUsed, 5);

                // The lit point picks the layout: a point on digit 4 (or 8) gives d:dd.d, and
                // otherwise a point on digit 3 (or 7) gives dd.dd. With neither lit, the split is
                // empty.
                if (DecPointLit(0, moduleUsed, 4))
                    return $"{digits[0]}:{digits[1]}{digits[2]}.{digits[3]}";
                else if (DecPointLit(0, moduleUsed, 3))
                    return $"{digits[0]}{digits[1]}.{digits[2]}{digits[3]}";
            }
            else
            {
                digits[0] = GetDigit(moduleUsed, 6);
                digits[1] = GetDigit(moduleUsed, 7);
                digits[2] = GetDigit(moduleUsed, 8);
                digits[3] = GetDigit(moduleUsed, 9);

                if (DecPointLit(0, moduleUsed, 8))
                    return $"{digits[0]}:{digits[1]}{digits[2]}.{digits[3]}";
                else if (DecPointLit(0, moduleUsed, 7))
                    return $"{digits[0]}{digits[1]}.{digits[2]}{digits[3]}";
            }
            return string.Empty;
        }

        /// <summary>
        /// Event and heat text for templates, honoring manual selection; 0 is printed as "0".
        /// </summary>
        private string GetDisplayEventNumber()
        {
            int eventNum = ManualEventHeatSelection ? ManualEventNumber : CurrentEventNumber;
            return $"{eventNum}";
        }

        private string GetDisplayHeatNumber()
        {
            int heatNum = ManualEventHeatSelection ? ManualHeatNumber : CurrentHeatNumber;
            return $"{heatNum}";
        }

        /// <summary>
        /// Turns one template code into display text. SCBD_ codes read board digits according to
        /// tdi.Format and the resolved layout. MM_ codes use board digits only to find a lane,
        /// diver or team position, then query SwimmingData, DivingData, PoloData or SynchroData
        /// with sourceToUse. Unmatched codes return an empty string.
        /// </summary>
        public string GetDataItem(int sourceToUse, string code, int? index, string options, int? repeatOffset, TemplateDataItem tdi)
        {
            // index selects the module; without one, the item's own module is used.
            int module = index ?? tdi.Module;
            int startDigit = tdi.StartDigit;
            int digitCount = tdi.DigitCount;
            int decPointPos = tdi.DecimalPointPosition;

            // A null index never equals a row's module, so the defaults stay; when several rows
            // share the index, the last one wins. E.g. SCBD_SW_HM with index 19 becomes
            // GetDigits(19, 1, 2), which reads digits 1 and 3.
            if (index != tdi.Module && tdi.AdditionalModules != null)
            {
                foreach (var item in tdi.AdditionalModules)
                {
                    if (index == item[0])
                    {
                        startDigit = item[1];
                        digitCount = item[2];
                        decPointPos = item[3];
                    }
                }
            }

            // Codes are routed by prefix, using ordinal comparison.
            if (code.StartsWith("SCBD", StringComparison.Ordinal))
            {
                switch (tdi.Format)
                {
                    case TemplateDataFormat.NoConversion:

                        switch (code)
                        {
                            // Event and heat ignore the board layout and follow manual selection.
                            case "SCBD_SW_EV":
                                return GetDisplayEventNumber();
                            case "SCBD_SW_HT":
                                return GetDisplayHeatNumber();
                            default:
                                return GetDigits(module, startDigit, digitCount, -1, -1);
                        }

                    case TemplateDataFormat.TrailDecSpace:
                        return GetDigits(module, startDigit, digitCount, decPointPos, -1);
                    case TemplateDataFormat.Time:

                        switch (code)
                        {
                            // The running time always reads module 0. HIDDEN_TM turns off the Univ
                            // redirect so that a lane shows its own digits; other time items may
                            // show module 0 digits for lanes flagged Univ.
                            case "SCBD_SW_RUN":
                                return GetTime(0, digitCount);
                            case "SCBD_SW_HIDDEN_TM":
                                return GetTime(module, digitCount, false);
                            default:
                                return GetTime(module, digitCount);
                        }
                    case TemplateDataFormat.Text:

                        switch (code)
                        {
                            case "SCBD_SW_HIDDEN_SPORT":
                                return CurrentSport[0].ToString();
                            case "SCBD_DV_HIDDEN_SHOW_SCORES":
                                return ShowingDiverScores.ToString();
                            case "SCBD_DV_HIDDEN_SHOW_PRES":
                                return ShowingDiverPresentation.ToString();
                            // Dive codes pass the raw dive digits to DiveDescription for its
                            // short, long and _ES texts.
                            case "SCBD_DV_DS":
                                return DiveDescription.ShortDescription(GetDigits(module, startDigit, digitCount, -1, -1));
                            case "SCBD_DV_DL":
                                return DiveDescription.LongDescription(GetDigits(module, startDigit, digitCount, -1, -1));
                            case "SCBD_DV_DS_ES":
                                return DiveDescription.ShortDescription_ES(GetDigits(module, startDigit, digitCount, -1, -1));
                            case "SCBD_DV_DL_ES":
                                return DiveDescription.LongDescription_ES(GetDigits(module, startDigit, digitCount, -1, -1));
                            // Platform height gets an 'm' suffix unless it is blank, e.g. "10"
                            // becomes "10m".
                            case "SCBD_DV_PLT":
                                string ret = GetDigits(module, startDigit, digitCount, decPointPos, -1);
                                if (string.IsNullOrEmpty(ret))
                                {
                                    return string.Empty;
                                }
                                else
                                {
                                    return string.Format("{0}m", ret);
                                }
                            case "SCBD_SW_HIDDEN_UNIV":
                                {
                                    if (!scbd.BoardData[module].Univ)
                                    {
                                        return "N";
                                    }
                                    return "Y";
                                }
                            // Finish-arm indicator per lane: "A" when the matching decimal point
                            // is lit, otherwise empty. Lanes 1 and 2 use module 14 digits 1 and 3,
                            // and lanes 3 to 8 use digits 4 to 9. Lanes 9 and 10 use module 18
                            // digits 1 and 3, and indexes 23 and 24 use module 18 digits 4 and 5.
                            case "SCBD_SW_HIDDEN_FARM":
                                {
                                    if (!index.HasValue)
                                    {
                                        return string.Empty;
                                    }

                                    if (index == 1)
                                    {
                                        if (DecPointLit(0, 14, 1))
                                        {
                                            return "A";
                                        }
                                    }
                                    else if (index == 2)
                                    {
                                        if (DecPointLit(0, 14, 3))
                                        {
                                            return "A";
                                        }
                                    }
                                    else if (index <= 8)
                                    {
                                        if (DecPointLit(0, 14, (int)index + 1))
                                        {
                                            return "A";
                                        }
                                    }
                                    else if (index == 9)
                                    {
                                        if (DecPointLit(0, 18, 1))
                                        {
                                            return "A";
                                        }
                                    }
                                    else if (index == 10)
                                    {
                                        if (DecPointLit(0, 18, 3))
                                        {
                                            return "A";
                                        }
                                    }
                                    else if (index >= 23 && index <= 24)
                                    {
                                        if (DecPointLit(0, 18, (int)index - 19))
                                        {
                                            return "A";
                                        }
                                    }
                                    return string.Empty;
                                }
                            default:
                                break;
                        }
                        // Text codes without a case leave the switch here and reach the final
                        // empty string.
                        break;
                    case TemplateDataFormat.LapSplit:

                        // Split indexes 23 and 24 fold onto 11 and 12, which GetSplitTime reads as
                        // the left and right halves of module 30.
                        if (module == 23 || module == 24)
                        {
                            module -= 12;
                        }

                        return GetSplitTime(module);
                    case TemplateDataFormat.Sys6PCTime:
                        return GetSys6PCTime(module);

                    default:
                        break;
                }
            }
            else if (code.StartsWith("MM", StringComparison.Ordinal))
            {
                // MM_ codes are dispatched by substring, testing SW, DV, WP and SY in that order
                // anywhere in the code; a code containing several of them takes the first matching
                // branch.
                if (code.Contains("SW"))
                {
                    // Lookups use the same event and heat as the display, manual or decoded.
                    int evNum = ManualEventHeatSelection ? ManualEventNumber : CurrentEventNumber;
                    int heatNum = ManualEventHeatSelection ? ManualHeatNumber : CurrentHeatNumber;
                    switch (code)
                    {
                        case "MM_SW_NM":
                            try
                            {
                                // The lane text is the module's digit 0 and 1 pair parsed as hex,
                                // e.g. "5" gives 5 and "10" gives 16. GetCorrectLaneNumber then
                                // turns these codes into lane numbers.
                                string laneString = GetDigits(module, 0, 1, -1, -1);
                                if (!string.IsNullOrEmpty(laneString))
                                {
                                    if (int.TryParse(laneString, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int lane))
                                    {
                                        lane = GetCorrectLaneNumber(lane, SwimmingData.FirstLaneOne);
                                        return SwimmingData.GetName(sourceToUse, lane, evNum, heatNum);
                                    }
                                }
                            }
                            catch (FormatException)
                            {
                            }
                            break;
                        case "MM_SW_AF":
                            try
                            {
                                string laneString = GetDigits(module, 0, 1, -1, -1);
                                if (!string.IsNullOrEmpty(laneString.Trim()))
                                {
                                    if (int.TryParse(laneString, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int lane))
                                    {
                                        lane = GetCorrectLaneNumber(lane, SwimmingData.FirstLaneOne);
                                        return SwimmingData.GetTeam(sourceToUse, lane, evNum, heatNum);
                                    }
                                }
                            }
                            catch (FormatException)
                            {
                            }
                            break;
                        case "MM_SW_ET":
                            return SwimmingData.GetEventTitle(sourceToUse, evNum);
                        case "MM_SW_MT":
                            return SwimmingData.GetMeetTitle(sourceToUse);
                        case "MM_SW_RTM":
                            return SwimmingData.GetRecordTime(sourceToUse, module, evNum);
                        case "MM_SW_RTG":
                            return SwimmingData.GetRecordTag(sourceToUse, module, evNum);
                        case "MM_SW_HIDDEN_LNM":
                            try
                            {
                                string laneString = GetDigits(module, 0, 1, -1, -1);
                                if (!string.IsNullOrEmpty(laneString))
                                {
                                    if (int.TryParse(laneString, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int lane))
                                    {
                                        lane = GetCorrectLaneNumber(lane, SwimmingData.FirstLaneOne);
                                        return SwimmingData.GetLastName(sourceToUse, lane, evNum, heatNum);
                                    }
                                    // Lane text that does not parse as hex returns empty here, the
                                    // same result as the break path.
                                    return string.Empty;
                                }
                            }
                            catch (FormatException)
                            {
                            }
                            break;

                        case "MM_SW_HIDDEN_FNM":
                            try
                            {
                                string laneString = GetDigits(module, 0, 1, -1, -1);
                                if (!string.IsNullOrEmpty(laneString))
                                {
                                    if (int.TryParse(laneString, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int lane))
                                    {
                                        lane = GetCorrectLaneNumber(lane, SwimmingData.FirstLaneOne);
                                        return SwimmingData.GetFirstName(sourceToUse, lane, evNum, heatNum);
                                    }
                                    return string.Empty;
                                }
                            }
                            catch (FormatException)
                            {
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if (code.Contains("DV"))
                {
                    switch (code)
                    {
                        case "MM_DV_ET":
                            return DivingData.GetEventTitle(sourceToUse, false);
                        case "MM_DV_ETS":
                            return DivingData.GetEventTitle(sourceToUse, true);
                        default:
                            // The diver position comes from digits 1 and 3 and is turned into a
                            // zero-based index, e.g. " 3" trims to "3", which gives diver index 2.
                            // Blank digits fail the parse and give an empty result.
                            if (int.TryParse(GetDigits(module, 1, 2, -1, -1), out int diverNum))
                            {
                                // Prefix matches, so longer codes that begin with MM_DV_NM or
                                // MM_DV_AF use the same lookups.
                                if (code.StartsWith("MM_DV_NM"))
                                {
                                    return DivingData.GetName(sourceToUse, diverNum - 1);
                                }
                                else if (code.StartsWith("MM_DV_AF"))
                                {
                                    return DivingData.GetTeam(sourceToUse, diverNum - 1);
                                }
                            }

                            break;
                    }
                }
                else if (code.Contains("WP"))
                {
                    // Team B is chosen when the code contains any 'B'. AF is tested before NM and
                    // CP, and the module is passed on as the player slot.
                    bool teamB = code.Contains('B');
                    if (code.Contains("AF"))
                    {
                        return PoloData.TeamName(teamB, sourceToUse);
                    }
                    if (code.Contains("NM"))
                    {
                        return PoloData.AthleteName(teamB, module, sourceToUse);
                    }
                    if (code.Contains("CP"))
                    {
                        return PoloData.CapNumber(teamB, module, sourceToUse);
                    }
                }
                else if (code.Contains("SY"))
                {
                    // The event title needs no board data. The other synchro codes take the team
                    // position from digits 1 and 3, zero-based as for diving.
                    if (code == "MM_SY_ET")
                    {
                        return SynchroData.GetEventTitle(sourceToUse);
                    }

                    if (int.TryParse(GetDigits(module, 1, 2, -1, -1), out int teamPosition))
                    {
                        switch (code)
                        {
                            case "MM_SY_TM":
                                return SynchroData.GetTeamName(sourceToUse, (teamPosition - 1));
                            case "MM_SY_TA":
                                return SynchroData.GetTeamAbbrev(sourceToUse, (teamPosition - 1));
                            case "MM_SY_AT1":
                                return SynchroData.GetTeamAth1(sourceToUse, (teamPosition - 1));
                            case "MM_SY_AT2":
                                return SynchroData.GetTeamAth2(sourceToUse, (teamPosition - 1));
                            default:
                                break;
                        }

                    }
                }
            }
            // Shared fallback for unmatched codes, formats without a case, and failed lane, diver
            // or team parses.
            return string.Empty;
        }

        /// <summary>
        /// Turns a parsed lane code into a lane number. The hex values 16, 17 and 18 (board text
        /// "10", "11" and "12") become 10, 11 and 12. Codes 10 and 11 become 11 and 12. 0 becomes
        /// lane 10 when firstLaneOne is true and stays 0 otherwise. All other values pass through,
        /// e.g. 7 stays 7.
        /// </summary>
        internal static int GetCorrectLaneNumber(int laneNumber, bool firstLaneOne)
        {
            switch (laneNumber)
            {
                case 0:
                    if (firstLaneOne)
                    {
                        return 10;
                    }
                    return 0;
                case 16:
                    return 10;
                case 10:
                case 17:
                    return 11;
                case 11:
                case 18:
                    return 12;
                default:
                    return laneNumber;
            }
        }

        #endregion Methods

        /// <summary>
        /// Trimmed judge 1 award text from the previous module 1 pass. It starts empty, so the
        /// first non-blank award seen while diving raises DiverScores.
        /// </summary>
        private string judge1 = string.Empty;

        #endregion Private Members
    }
}
