/*
 * Reads a scoreboard controller's serial stream, undoes a rolling XOR byte remapping, frames the
 * bytes into length-prefixed checksummed packets, and replays the payload into per-pool digit
 * buffers for four pools. DataRcvd runs on the SerialPort event thread and passes each verified
 * byte to ParseEnhancedByte. That parser stores digit values and flags per module and, each time a
 * module's data ends, drives state detection: reset, blank or running, judge award changes, sport
 * guessing, and event or heat changes, each reported through the class events. Module 31 carries
 * command blocks that fill cached diving leaderboards, diver names and swimming start lists.
 * GetDataItem is called from other threads and turns template codes into display strings from the
 * digit buffers, those caches, or the external SwimmingData, DivingData, PoloData and SynchroData
 * sources.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Welvanix.DisplayLink.Interfaces.Input;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra;

internal class WelvanixEnhancedScoreboard : IDisposable, IScoreboardInput
{
    /// <summary>
    /// These four hex constants are never read on their own; the static constructor joins them in
    /// the order 2, 1, 4, 3 and parses the result into _mappings.
    /// </summary>
    private const string DigitMapping1 = "178C9A44414B16BC351AE48C30EA2D3839F009BCBC7F3AE4DECACED82AA0D794";
    private const string DigitMapping2 = "F37C65B454BD061AC3E2161EEBB26E8EEC95883E5CAB118EF3D7D3ACC6DA3754";
    private const string DigitMapping3 = "FB0805F6E18DC550B61F577EC4FAEF9C9395C310EF23508067C46C28843F4A36";
    private const string DigitMapping4 = "7A02E6B088BA6B4EA63D2E4463E1780A574169B4D0258F42023E04D0D0D19CF6";
    /// <summary>
    /// Thirty-two 32-bit values, one for each value of the low five bits of a header byte; filled
    /// once by the static constructor and read by both RemapByte overloads.
    /// </summary>
    private static readonly uint[] _mappings;
    /// <summary>
    /// Bytes that follow a module-31 header, collected until the next header byte arrives and then
    /// handed to ParseNonModuleCommand; cleared whenever a new module-31 header starts.
    /// </summary>
    private readonly IList<byte> _moduleCommandData = new List<byte>();
    /// <summary>
    /// Last state seen per pool, kept so that SetCurrentScoreboardState raises an event only when
    /// the state changes.
    /// </summary>
    private List<ScoreboardState> _currentScoreboardState;
    private List<Sport> _currentSport;
    /// <summary>
    /// True between a module-31 header and the next header; while set, every non-header byte goes
    /// into _moduleCommandData instead of the digit buffers.
    /// </summary>
    private bool _inModuleCommand;
    /// <summary>
    /// _isOdd, _step, _mapper and _mappingCount hold the rolling state of the instance RemapByte
    /// across DataRcvd calls, so bytes must be decoded strictly in arrival order; every byte above
    /// 0x7f resets them.
    /// </summary>
    private bool _isOdd;
    private uint _step;
    private uint _mapper;
    private int _mappingCount;
    /// <summary>
    /// Running sum of the outer packet's header, length and data bytes; only its low seven bits are
    /// compared with the trailing checksum byte.
    /// </summary>
    private byte calculatedChecksum;
    /// <summary>
    /// Digit index chosen by the last digit-selector byte; the value byte that follows is stored at
    /// this index.
    /// </summary>
    private int currentDigit;
    /// <summary>
    /// Module chosen by the last header byte; when the next header arrives it still names the
    /// module whose data just ended, which is what the end-of-module checks in ParseEnhancedByte
    /// rely on.
    /// </summary>
    private int currentModule;
    /// <summary>
    /// True when the next non-header byte is a digit selector, false when it is a digit value;
    /// selector and value bytes alternate.
    /// </summary>
    private bool dataByte1;
    private int dataCount;
    /// <summary>
    /// Data byte count announced by the length byte; the byte after that many data bytes is taken
    /// as the checksum.
    /// </summary>
    private int expectedDataCount;
    /// <summary>
    /// Holds the header and data bytes of one outer packet. The length byte decodes to at most 127,
    /// so a header plus its data always fits in 256 bytes.
    /// </summary>
    private byte[] incomingData = new byte[0x100];
    private int incomingReadPtr;
    private int incomingWritePtr;
    /// <summary>
    /// Set by a digit selector of 31; all following data bytes are then ignored until the next
    /// header byte.
    /// </summary>
    private bool inCommand;
    private SerialPort incPort;
    private bool inPacket;
    /// <summary>
    /// Judge 1 award text seen when module 1 last ended; a flip between empty and non-empty raises
    /// NextDiver or DiverScores.
    /// </summary>
    private string judge1 = string.Empty;
    /// <summary>
    /// One digit buffer per pool, indexed 0 to 3; pool numbers from the wire are 1-based and are
    /// reduced by one before use.
    /// </summary>
    private EnhancedScoreboard[] scbd;
    private int _timerNumber;
    private bool waitingOnLength;
    private List<Gen7DivingData> Gen7DivingData;
    /// <summary>
    /// Event and heat of the most recent swimming start-list command; lane-list and end-of-event
    /// commands write into this event and heat, so they only take effect after a start list.
    /// </summary>
    private ushort _startListEventNumber;
    private ushort _startListHeatNumber;

    static WelvanixEnhancedScoreboard()
    {
        _mappings = new uint[0x20];
        var keyHex = DigitMapping2 + DigitMapping1;
        keyHex += DigitMapping4;
        keyHex += DigitMapping3;
        for (var i = 0; i < 0x10; i++)
        {
            // The first sixteen 8-character words go to the odd slots 1, 3 … 31 and the next
            // sixteen to the even slots 0, 2 … 30, so a header's low five bits pick from both
            // halves.
            _mappings[i * 2 + 1] = uint.Parse(keyHex.Substring(i * 8, 8), NumberStyles.HexNumber);
        }
        for (var j = 0; j < 0x10; j++)
        {
            _mappings[j * 2] = uint.Parse(keyHex.Substring(128 + j * 8, 8), NumberStyles.HexNumber);
        }
    }

    public WelvanixEnhancedScoreboard(string portName)
    {
        incPort = new SerialPort();
        // Four pools are allocated up front; every per-pool list below is filled to exactly four
        // entries so that index 0 to 3 is always valid.
        scbd = new EnhancedScoreboard[4];
        scbd[0] = new EnhancedScoreboard();
        scbd[1] = new EnhancedScoreboard();
        scbd[2] = new EnhancedScoreboard();
        scbd[3] = new EnhancedScoreboard();
        CurrentEventNumber = new List<int>(4);
        CurrentHeatNumber = new List<int>(4);
        ShowingDiverPresentation = new List<bool>(4);
        ShowingDiverScores = new List<bool>(4);
        CurrentSport = new List<Sport>(4);
        Gen7DivingData = new List<Gen7DivingData>(4);
        Gen7SwimmingData = new Meet[4];
        _currentScoreboardState = new List<ScoreboardState>(4);
        for (var i = 0; i < 4; i++)
        {
            CurrentEventNumber.Add(0);
            CurrentHeatNumber.Add(0);
            ShowingDiverPresentation.Add(false);
            ShowingDiverScores.Add(false);
            CurrentSport.Add(Sport.SportLoader);
            _currentScoreboardState.Add(ScoreboardState.None);
            // Each pool's diving data is given its 1-based pool number.
            Gen7DivingData.Add(new Gen7DivingData(i + 1));
            // Sixteen blank rows are pre-filled so leaderboard rows 0 to 15 already exist before
            // any leaderboard command arrives.
            for (var j = 0; j < 0x10; j++)
            {
                var blankRow = new SwimmingResult
                {
                    Rank = string.Empty,
                    Time = string.Empty,
                    LastName = string.Empty,
                    FirstName = string.Empty,
                    Age = string.Empty,
                    Team = string.Empty
                };
                Gen7DivingData[i].InternalDivingResultsData.Add(blankRow);
            }
            Gen7SwimmingData[i] = new Meet();
        }
        // 0x1c200 is 115200 baud; with 8 data bits, no parity and one stop bit this is the line
        // format expected from the controller.
        incPort.BaudRate = 0x1c200;
        incPort.DataBits = 8;
        incPort.Parity = Parity.None;
        incPort.StopBits = StopBits.One;
        incPort.ParityReplace = 0;
        // The handler is attached before the port is opened, so bytes arriving right after opening
        // are processed.
        incPort.DataReceived += DataRcvd;
        // A missing name, or one that does not start with "COM" under an ordinal, case-sensitive
        // comparison, leaves the port unopened and PortOpen false.
        if ((portName == null) || string.IsNullOrEmpty(portName) || !portName.StartsWith("COM", StringComparison.Ordinal))
        {
            PortOpen = false;
        }
        else
        {
            incPort.PortName = portName;
            PortOpen = OpenPort();
        }
    }

    public Meet[] Gen7SwimmingData { get; set; }

    private void SetCurrentScoreboardState(int poolNumber, ScoreboardState value)
    {
        // Events fire only on a change of state; repeating the same state raises nothing.
        if (value != _currentScoreboardState[poolNumber])
        {
            if (value == ScoreboardState.Reset)
            {
                ScoreboardReset?.Invoke(this, new ScoreboardEventArgs(poolNumber));
            }
            else if ((value == ScoreboardState.Running) && (_currentScoreboardState[poolNumber] != ScoreboardState.None))
            {
                // Start fires only if the previous state was not None, so the first Running after
                // construction is recorded without an event.
                ScoreboardStart?.Invoke(this, new ScoreboardEventArgs(poolNumber));
            }
            else if (value == ScoreboardState.TotalBlank)
            {
                ScoreboardBlank?.Invoke(this, new ScoreboardEventArgs(poolNumber));
            }
            else if (value == ScoreboardState.BlankWithTime)
            {
                ScoreboardBlankWithTime?.Invoke(this, new ScoreboardEventArgs(poolNumber));
            }
        }
        // The state is stored even when unchanged, which also records Running and None without
        // raising anything.
        _currentScoreboardState[poolNumber] = value;
    }

    public void Dispose()
    {
        // The finalizer call is suppressed because Dispose(true) already closes the port and shuts
        // down the diving data.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public List<Sport> CurrentSport
    {
        get => _currentSport;
        set
        {
            // Only a different list instance is stored; assigning the same list again does
            // nothing.
            if (_currentSport != value)
            {
                _currentSport = value;
            }
        }
    }

    public string ScoreboardType { get; private set; }

    public bool PortOpened { get; private set; }

    public bool ReceivingData { get; private set; }

    public bool PortOpen { get; private set; }

    public int TimerNumber
    {
        get => _timerNumber;
        set
        {
            _timerNumber = value;
            // Changing the timer number immediately re-applies settings to every pool's diving
            // data.
            InitSettings();
        }
    }

    public void InitSettings()
    {
        foreach (var data in Gen7DivingData)
        {
            data.InitSettings(TimerNumber);
            // Each pool's leaderboard is flagged as shown for the first time again after settings
            // are applied.
            data.LeaderBoardFirstTimeDisplayed = true;
        }
    }

    public bool OpenPort()
    {
        try
        {
            // Any failure to open returns false and leaves PortOpen as it was.
            incPort.Open();
        }
        catch (Exception)
        {
            return false;
        }
        try
        {
            // A fixed four-byte sequence is sent right after opening; 0x5dc gives a 1500 ms write
            // timeout, and the 200 ms sleep pauses after the write before the port is reported
            // open.
            var buffer = new byte[] { 0x80, 0x1f, 15, 2 };
            incPort.WriteTimeout = 0x5dc;
            incPort.Write(buffer, 0, buffer.Length);
            Thread.Sleep(200);
        }
        catch (Exception)
        {
            return false;
        }
        try
        {
            PortOpen = true;
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public bool ClosePort()
    {
        // The flag is cleared before Close, so the port reads as closed even if Close throws and
        // false is returned.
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

    public bool DecPointLit(int poolNumber, int module, int digit)
    {
        // An index at or beyond the pool, module or digit array length yields false instead of an
        // exception.
        if ((poolNumber < scbd.Length) && (module < scbd[poolNumber].BoardData.Length) && (digit < scbd[poolNumber]?.BoardData[module]?.ModuleData.Length))
        {
            return scbd[poolNumber].BoardData[module].ModuleData[digit].DecPoint;
        }
        return false;
    }

    public bool ManualEventHeatSelection { get; set; }

    public int ManualEventNumber { get; set; }

    public int ManualHeatNumber { get; set; }

    public List<int> CurrentEventNumber { get; private set; }

    public List<int> CurrentHeatNumber { get; private set; }

    public List<bool> ShowingDiverPresentation { get; set; }

    public List<bool> ShowingDiverScores { get; set; }

    public event EventHandler<EventHeatChangeEventArgs> EventChange;

    public event EventHandler<EventHeatChangeEventArgs> HeatChange;

    public event EventHandler<ScoreboardEventArgs> ScoreboardReset;

    public event EventHandler<ScoreboardEventArgs> ScoreboardStart;

    public event EventHandler<ScoreboardEventArgs> ScoreboardBlank;

    public event EventHandler<ScoreboardEventArgs> ScoreboardBlankWithTime;

    public event EventHandler<ScoreboardEventArgs> NextDiver;

    public event EventHandler<ScoreboardEventArgs> DiverScores;

    public string GetDataItem(int sourceToUse, string code, int? index, string options, int? repeatOffset, TemplateDataItem tdi)
    {
        // repeatOffset selects the pool (0 to 3) for every lookup below, while index, when given,
        // replaces the template's module number.
        var module = index ?? tdi.Module;
        var startDigit = tdi.StartDigit;
        var digitCount = tdi.DigitCount;
        var decimalPointPosition = tdi.DecimalPointPosition;
        var offset = repeatOffset ?? 0;
        // Each additional-module entry is four integers: module, start digit, digit count and
        // decimal point position. A matching entry replaces the template geometry, and when
        // several match the last one wins.
        if ((index != tdi.Module) && (tdi.AdditionalModules != null))
        {
            var additionalModules = tdi.AdditionalModules;
            for (var m = 0; m < additionalModules.Length; m++)
            {
                var thisModule = additionalModules[m];
                if (index == thisModule[0])
                {
                    startDigit = thisModule[1];
                    digitCount = thisModule[2];
                    decimalPointPosition = thisModule[3];
                }
            }
        }
        if (code.StartsWith("SCBD", StringComparison.Ordinal))
        {
            // Leaderboard rows are read under a Monitor lock on the same list that
            // ParseNonModuleCommand locks while clearing or writing rows on the serial thread, so
            // a row is never read halfway through an update.
            if (code.Contains("DR"))
            {
                var leaderboard = Gen7DivingData[offset].InternalDivingResultsData;
                var lockTaken = false;
                try
                {
                    Monitor.Enter(leaderboard, ref lockTaken);
                    string result;
                    var row = Gen7DivingData[offset].TranslateModule(index ?? tdi.Module);
                    // TranslateModule maps the template module to a leaderboard row; -1 or a row
                    // past the end of the list gives an empty string.
                    if ((row == -1) || (row >= Gen7DivingData[offset].InternalDivingResultsData.Count))
                    {
                        return string.Empty;
                    }
                    switch (code)
                    {
                        case "SCBD_DR_R":
                            result = Gen7DivingData[offset].InternalDivingResultsData[row].Rank;
                            return result ?? "";
                        case "SCBD_DR_N":
                            result = Gen7DivingData[offset].InternalDivingResultsData.GetName(row);
                            return result ?? "";
                        case "SCBD_DR_C":
                            result = Gen7DivingData[offset].InternalDivingResultsData[row].Age;
                            return result ?? "";
                        case "SCBD_DR_TM":
                            result = Gen7DivingData[offset].InternalDivingResultsData[row].Team;
                            return result ?? "";
                        case "SCBD_DR_SC":
                            result = Gen7DivingData[offset].InternalDivingResultsData[row].Time;
                            return result ?? "";
                    }
                    return string.Empty;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(leaderboard);
                    }
                }
            }
            switch (tdi.Format)
            {
                case TemplateDataFormat.DefinedCharacter:
                    int currentRound;
                    string diveNumberA;
                    switch (code)
                    {
                        case "SCBD_SW_EV":
                            return GetDisplayEventNumber(offset);

                        case "SCBD_SW_HT":
                            return GetDisplayHeatNumber(offset);

                        case "SCBD_DV_HIDDEN_PRND":
                            // Module 11 digits 4 and 5 hold the current round, and this returns
                            // the previous one: "3" gives "2". Round 1, 0 or an unparsable value
                            // gives an empty string.
                            if (int.TryParse(GetDigits(offset, 11, 4, 2, -1, -1), out currentRound))
                            {
                                if (currentRound <= 1)
                                {
                                    return string.Empty;
                                }
                                return (currentRound - 1).ToString();
                            }
                            return string.Empty;

                        case "SCBD_DV_DNP":
                            // A non-synchro event breaks out of the inner switch and falls to the
                            // plain digit read that follows it.
                            if (!Gen7DivingData[offset].IsSynchroDiving)
                            {
                                break;
                            }
                            // In synchro diving the two dive numbers come from modules 16 and 23
                            // at the template's digit positions; both are shown as "A / B" only
                            // when both are present and differ, otherwise A alone.
                            diveNumberA = GetDigits(offset, 16, startDigit, digitCount, -1, -1).Trim();
                            var diveNumberB = GetDigits(offset, 23, startDigit, digitCount, -1, -1).Trim();
                            if (!string.IsNullOrEmpty(diveNumberA) && !string.IsNullOrEmpty(diveNumberB) && (diveNumberA != diveNumberB))
                            {
                                return diveNumberA + " / " + diveNumberB;
                            }
                            return diveNumberA;
                        default:
                            return GetDigits(offset, module, startDigit, digitCount, -1, -1);
                    }
                    return GetDigits(offset, module, startDigit, digitCount, -1, -1);

                case TemplateDataFormat.DefinedDecimal:
                    // A decimal point is inserted after the digit at decimalPointPosition, but
                    // only when that digit's decimal point bit is lit.
                    return GetDigits(offset, module, startDigit, digitCount, decimalPointPosition, -1);

                case TemplateDataFormat.DefinedTime:
                    if (code == "SCBD_SW_HIDDEN_TM")
                    {
                        // This code reads the module's own digits even when the module is flagged
                        // universal; every other time code may take its digits from module 0.
                        return GetTime(offset, module, startDigit, digitCount, false);
                    }
                    return GetTime(offset, module, startDigit, digitCount, true);

                case TemplateDataFormat.DefinedCharacterString when (code == "SCBD_SW_HIDDEN_FARM"):
                    {
                        // Farm flags always come from pool 0, whatever repeatOffset is. Indexes 1
                        // to 10 test the decimal points of module 14 digits 0 to 9, and 11 and 12
                        // test module 18 digits 1 and 2; a lit point gives "A".
                        if (!index.HasValue)
                        {
                            return string.Empty;
                        }
                        if ((index.Value >= 1) && (index.Value <= 10))
                        {
                            if (DecPointLit(0, 14, index.Value - 1))
                            {
                                return "A";
                            }
                            return string.Empty;
                        }
                        if ((index.Value <= 12) && DecPointLit(0, 18, index.Value - 10))
                        {
                            return "A";
                        }
                        return string.Empty;
                    }
                case TemplateDataFormat.DefinedCharacterString:
                    if (code == "SCBD_SW_HIDDEN_UNIV")
                    {
                        // Univ mirrors bit 0x40 of the module's last header byte.
                        return scbd[offset].BoardData[module].Univ ? "Y" : "N";
                    }
                    if (code.Contains("HIDDEN"))
                    {
                        switch (code)
                        {
                            case "SCBD_SW_HIDDEN_SPORT":
                                return CurrentSport[offset].ToString();

                            case "SCBD_DV_HIDDEN_SHOW_SCORES":
                                return ShowingDiverScores[offset].ToString();

                            case "SCBD_DV_HIDDEN_SHOW_PRES":
                                return ShowingDiverPresentation[offset].ToString();

                            default:
                                {
                                    // Other hidden codes act as presence flags: the template's
                                    // default value is returned when the digits are not blank,
                                    // otherwise an empty string.
                                    if (string.IsNullOrEmpty(GetDigits(offset, module, startDigit, digitCount, -1, -1).Trim()))
                                    {
                                        return string.Empty;
                                    }
                                    return tdi.DefaultValue;
                                }
                        }
                    }
                    switch (code)
                    {
                        case "SCBD_DV_DL":
                            {
                                if (!Gen7DivingData[offset].IsSynchroDiving)
                                {
                                    // Single dives are described from the template's own digits;
                                    // synchro dives follow the same A / B rule used for dive
                                    // numbers.
                                    return DiveDescription.LongDescription(GetDigits(offset, module, startDigit, digitCount, -1, -1)).ToUpperInvariant();
                                }
                                var diveA = GetDigits(offset, 16, startDigit, digitCount, -1, -1).Trim();
                                var diveB = GetDigits(offset, 23, startDigit, digitCount, -1, -1).Trim();
                                if (!string.IsNullOrEmpty(diveA) && !string.IsNullOrEmpty(diveB) && (diveA != diveB))
                                {
                                    return DiveDescription.LongDescription(diveA).ToUpperInvariant() + " / " + DiveDescription.LongDescription(diveB).ToUpperInvariant();
                                }
                                return DiveDescription.LongDescription(diveA).ToUpperInvariant();
                            }
                        case "SCBD_DV_DS":
                            {
                                if (!Gen7DivingData[offset].IsSynchroDiving)
                                {
                                    return DiveDescription.ShortDescription(GetDigits(offset, module, startDigit, digitCount, -1, -1)).ToUpperInvariant();
                                }
                                var diveA = GetDigits(offset, 16, startDigit, digitCount, -1, -1).Trim();
                                var diveB = GetDigits(offset, 23, startDigit, digitCount, -1, -1).Trim();
                                if (!string.IsNullOrEmpty(diveA) && !string.IsNullOrEmpty(diveB) && (diveA != diveB))
                                {
                                    return DiveDescription.ShortDescription(diveA).ToUpperInvariant() + " / " + DiveDescription.ShortDescription(diveB).ToUpperInvariant();
                                }
                                return DiveDescription.ShortDescription(diveA).ToUpperInvariant();
                            }
                        case "SCBD_DV_DS_ES":
                            // The _ES variants neither upper-case their result nor combine synchro
                            // dives.
                            return DiveDescription.ShortDescription_ES(GetDigits(offset, module, startDigit, digitCount, -1, -1));

                        case "SCBD_DV_DL_ES":
                            return DiveDescription.LongDescription_ES(GetDigits(offset, module, startDigit, digitCount, -1, -1));

                        case "SCBD_DV_RND_XofY":
                        case "SCBD_DV_SLASH_RND_XofY":
                            {
                                // The round comes from module 11 digits 4 and 5 and the round
                                // count from module 26 digits 8 and 9; round "3" of "6" gives " 3
                                // of 6", or " 3/6" for the SLASH codes, because the round is
                                // left-padded to two characters.
                                var separator = code.Contains("SLASH") ? "/" : " of ";
                                var round = GetDigits(offset, 11, 4, 2, -1, -1);
                                var roundCount = GetDigits(offset, 26, 8, 2, -1, -1);
                                if (string.IsNullOrEmpty(round) || string.IsNullOrEmpty(roundCount))
                                {
                                    return string.Empty;
                                }
                                return round.PadLeft(2) + separator + roundCount;
                            }
                        case "SCBD_DV_DVR_XofY":
                        case "SCBD_DV_SLASH_DVR_XofY":
                            {
                                var separator = code.Contains("SLASH") ? "/" : " of ";
                                // The diver number is read from module 12 starting at digit 1,
                                // which GetDigits turns into digits 1 and 3; the diver count comes
                                // from module 26 digits 5 to 7.
                                var diver = GetDigits(offset, 12, 1, 2, -1, -1);
                                var diverCount = GetDigits(offset, 26, 5, 3, -1, -1);
                                if (string.IsNullOrEmpty(diver) || string.IsNullOrEmpty(diverCount))
                                {
                                    return string.Empty;
                                }
                                return diver.PadLeft(2) + separator + diverCount;
                            }
                        case "SCBD_DV_PLT":
                            {
                                // The platform height is read with its decimal point, then "m" is
                                // appended, so "7.5" becomes "7.5m"; an empty reading stays empty.
                                var platformHeight = GetDigits(offset, module, startDigit, digitCount, decimalPointPosition, -1);
                                if (string.IsNullOrEmpty(platformHeight))
                                {
                                    return string.Empty;
                                }
                                return string.Format("{0}m", platformHeight);
                            }
                    }
                    return string.Empty;

                case TemplateDataFormat.DefinedSplitTime:
                    return GetSplitTime(offset, module);

                case TemplateDataFormat.DefinedSys6PCTime:
                    return GetSys6PCTime(offset, module);

                default:
                    break;
            }
            return string.Empty;
        }
        if (code.StartsWith("MM", StringComparison.Ordinal))
        {
            if (code.Contains("SW"))
            {
                // When manual selection is on, the manual event and heat replace the detected ones
                // for every MM_SW lookup.
                var eventNumber = ManualEventHeatSelection ? ManualEventNumber : CurrentEventNumber[offset];
                var heatNumber = ManualEventHeatSelection ? ManualHeatNumber : CurrentHeatNumber[offset];
                switch (code)
                {
                    case "MM_SW_NM":
                        try
                        {
                            // A start digit of 0 with a count of 1 makes GetDigits read digits 0
                            // and 1, so the lane is one or two characters parsed as hex and then
                            // normalised by GetCorrectLaneNumber.
                            var laneDigits = GetDigits(offset, module, 0, 1, -1, -1);
                            if (!string.IsNullOrEmpty(laneDigits) && int.TryParse(laneDigits, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var lane))
                            {
                                lane = GetCorrectLaneNumber(lane, SwimmingData.FirstLaneOne);
                                try
                                {
                                    // Start-list data sent over the wire is used when the heat has
                                    // any; lanes are indexed from zero when FirstLaneOne is set,
                                    // so lane 1 reads entry 0. A missing event or heat falls back
                                    // to the external swimming data.
                                    if (Gen7SwimmingData[offset].Events[eventNumber].Heats[heatNumber].HasGen7Data)
                                    {
                                        return Gen7SwimmingData[offset].Events[eventNumber].Heats[heatNumber][lane - (SwimmingData.FirstLaneOne ? 1 : 0)].LastName;
                                    }
                                }
                                catch (KeyNotFoundException)
                                {
                                }
                                return SwimmingData.GetName(sourceToUse, lane, eventNumber, heatNumber);
                            }
                        }
                        catch (KeyNotFoundException)
                        {
                        }
                        catch (FormatException)
                        {
                        }
                        catch (IndexOutOfRangeException)
                        {
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                        }
                        // Format, key or range exceptions from either lookup end in an empty
                        // string.
                        return string.Empty;

                    case "MM_SW_AF":
                        try
                        {
                            var laneDigits = GetDigits(offset, module, 0, 1, -1, -1);
                            if (!string.IsNullOrEmpty(laneDigits.Trim()) && int.TryParse(laneDigits, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var lane))
                            {
                                lane = GetCorrectLaneNumber(lane, SwimmingData.FirstLaneOne);
                                try
                                {
                                    if (Gen7SwimmingData[offset].Events[eventNumber].Heats[heatNumber].HasGen7Data)
                                    {
                                        // Team lookups follow the same lane normalisation,
                                        // preference for wire data and fallback as names.
                                        return Gen7SwimmingData[offset].Events[eventNumber].Heats[heatNumber][lane - (SwimmingData.FirstLaneOne ? 1 : 0)].Team;
                                    }
                                }
                                catch (KeyNotFoundException)
                                {
                                }
                                return SwimmingData.GetTeam(sourceToUse, lane, eventNumber, heatNumber);
                            }
                        }
                        catch (FormatException)
                        {
                        }
                        catch (KeyNotFoundException)
                        {
                        }
                        catch (IndexOutOfRangeException)
                        {
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                        }
                        return string.Empty;

                    case "MM_SW_ET":
                        try
                        {
                            // Event titles from the wire are used only for events marked by an
                            // end-of-event command as having a lane with a name.
                            if (Gen7SwimmingData[offset].Events[eventNumber].HasGen7Data)
                            {
                                return Gen7SwimmingData[offset].Events[eventNumber].EventTitle;
                            }
                        }
                        catch (KeyNotFoundException)
                        {
                        }
                        catch (IndexOutOfRangeException)
                        {
                        }
                        return SwimmingData.GetEventTitle(sourceToUse, eventNumber);

                    case "MM_SW_MT":
                        try
                        {
                            if (Gen7SwimmingData[offset].HasGen7Data)
                            {
                                return Gen7SwimmingData[offset].MeetTitle;
                            }
                        }
                        catch (KeyNotFoundException)
                        {
                        }
                        catch (IndexOutOfRangeException)
                        {
                        }
                        return SwimmingData.GetMeetTitle(sourceToUse);

                    case "MM_SW_RTM":
                        // For record lookups the module number is passed on unchanged as the
                        // record index.
                        return SwimmingData.GetRecordTime(sourceToUse, module, eventNumber);

                    case "MM_SW_RTG":
                        return SwimmingData.GetRecordTag(sourceToUse, module, eventNumber);

                    case "MM_SW_HIDDEN_LNM":
                        try
                        {
                            var laneDigits = GetDigits(offset, module, 0, 1, -1, -1);
                            if (!string.IsNullOrEmpty(laneDigits) && int.TryParse(laneDigits, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var lane))
                            {
                                lane = GetCorrectLaneNumber(lane, SwimmingData.FirstLaneOne);
                                // The hidden last-name and first-name codes read only the external
                                // swimming data, never the start lists received on the wire.
                                return SwimmingData.GetLastName(sourceToUse, lane, eventNumber, heatNumber);
                            }
                        }
                        catch (FormatException)
                        {
                        }
                        return string.Empty;

                    case "MM_SW_HIDDEN_FNM":
                        try
                        {
                            var laneDigits = GetDigits(offset, module, 0, 1, -1, -1);
                            if (!string.IsNullOrEmpty(laneDigits))
                            {
                                if (int.TryParse(laneDigits, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var lane))
                                {
                                    lane = GetCorrectLaneNumber(lane, SwimmingData.FirstLaneOne);
                                    return SwimmingData.GetFirstName(sourceToUse, lane, eventNumber, heatNumber);
                                }
                                return string.Empty;
                            }
                        }
                        catch (FormatException)
                        {
                        }
                        return string.Empty;
                }
                return string.Empty;
            }
            if (code.Contains("DV"))
            {
                switch (code)
                {
                    case "MM_DV_ET":
                        // The title received on the wire wins when present; the full title is
                        // upper-cased, while the short title is returned as received.
                        if (string.IsNullOrEmpty(Gen7DivingData[offset].CurrentDivingEventTitle))
                        {
                            return DivingData.GetEventTitle(sourceToUse, false);
                        }
                        return Gen7DivingData[offset].CurrentDivingEventTitle.ToUpperInvariant();

                    case "MM_DV_ETS":
                        if (string.IsNullOrEmpty(Gen7DivingData[offset].CurrentDivingEventTitleShort))
                        {
                            return DivingData.GetEventTitle(sourceToUse, true);
                        }
                        return Gen7DivingData[offset].CurrentDivingEventTitleShort;
                }
                // The diver position is read from the module starting at digit 1, so it comes from
                // digits 1 and 3; it is 1-based and passed on as position minus one.
                if (int.TryParse(GetDigits(offset, module, 1, 2, -1, -1), out var diverPosition))
                {
                    if (code.StartsWith("MM_DV_NM"))
                    {
                        // Module 12 shows the current diver, for whom a name sent on the wire is
                        // preferred; in synchro events the partner's name is appended after " / ".
                        if (module == 12)
                        {
                            if (string.IsNullOrEmpty(Gen7DivingData[offset].CurrentDiverName))
                            {
                                return DivingData.GetName(sourceToUse, diverPosition - 1);
                            }
                            if (Gen7DivingData[offset].IsSynchroDiving && !string.IsNullOrEmpty(Gen7DivingData[offset].CurrentDiverBName))
                            {
                                return Gen7DivingData[offset].CurrentDiverName + " / " + Gen7DivingData[offset].CurrentDiverBName;
                            }
                            return Gen7DivingData[offset].CurrentDiverName;
                        }
                        return DivingData.GetName(sourceToUse, diverPosition - 1);
                    }
                    if (code.StartsWith("MM_DV_AF"))
                    {
                        if (module == 12)
                        {
                            if (string.IsNullOrEmpty(Gen7DivingData[offset].CurrentDiverTeam))
                            {
                                return DivingData.GetTeam(sourceToUse, diverPosition - 1);
                            }
                            // Both teams are shown only when a partner name exists and the two
                            // team codes differ.
                            if (Gen7DivingData[offset].IsSynchroDiving && (!string.IsNullOrEmpty(Gen7DivingData[offset].CurrentDiverBName) && (Gen7DivingData[offset].CurrentDiverTeam != Gen7DivingData[offset].CurrentDiverBTeam)))
                            {
                                return Gen7DivingData[offset].CurrentDiverTeam + " / " + Gen7DivingData[offset].CurrentDiverBTeam;
                            }
                            return Gen7DivingData[offset].CurrentDiverTeam;
                        }
                        return DivingData.GetTeam(sourceToUse, diverPosition - 1);
                    }
                }
            }
            else if (code.Contains("WP"))
            {
                // Any capital B anywhere in the code selects the blue side.
                var onBlueSide = code.Contains('B');
                if (code.Contains("AF"))
                {
                    return PoloData.TeamName(onBlueSide, sourceToUse);
                }
                if (code.Contains("NM"))
                {
                    return PoloData.AthleteName(onBlueSide, module, sourceToUse);
                }
                if (code.Contains("CP"))
                {
                    return PoloData.CapNumber(onBlueSide, module, sourceToUse);
                }
            }
            else if (code.Contains("SY"))
            {
                if (code == "MM_SY_ET")
                {
                    return SynchroData.GetEventTitle(sourceToUse);
                }
                // The team position comes from digits 1 and 3 of the module, 1-based, and is
                // passed on as position minus one.
                if (int.TryParse(GetDigits(offset, module, 1, 2, -1, -1), out var teamPosition))
                {
                    switch (code)
                    {
                        case "MM_SY_TM":
                            return SynchroData.GetTeamName(sourceToUse, teamPosition - 1);

                        case "MM_SY_TA":
                            return SynchroData.GetTeamAbbrev(sourceToUse, teamPosition - 1);

                        case "MM_SY_AT1":
                            return SynchroData.GetTeamAth1(sourceToUse, teamPosition - 1);

                        case "MM_SY_AT2":
                            return SynchroData.GetTeamAth2(sourceToUse, teamPosition - 1);
                    }
                }
            }
        }
        return string.Empty;
    }

    private static int GetCorrectLaneNumber(int laneNumber, bool firstLaneOne)
    {
        // Hex readings are folded back to lane numbers: "10" parses to 16 and gives lane 10, "11"
        // (17) and "A" (10) give 11, "12" (18) and "B" (11) give 12, and 0 becomes lane 10 only
        // when lanes start at one.
        return laneNumber switch
        {
            0 => firstLaneOne ? 10 : 0,
            16 => 10,
            10 or 17 => 11,
            11 or 18 => 12,
            _ => laneNumber,
        };
    }

    public bool ResetDotsLit(int poolNumber)
    {
        // Pools outside 0 to 3 report no reset dots.
        if ((poolNumber < 0) || (poolNumber >= 4))
        {
            return false;
        }
        // Reset is signalled by a lit decimal point on digit 1 of any of modules 1 to 9 or of
        // module 15.
        for (var i = 1; i < 10; i++)
        {
            if (scbd[poolNumber].BoardData[i].ModuleData[1].DecPoint)
            {
                return true;
            }
        }
        if (scbd[poolNumber].BoardData[15].ModuleData[1].DecPoint)
        {
            return true;
        }
        return false;
    }

    private string GetDisplayEventNumber(int poolNumber)
    {
        // Manual selection overrides the detected number; the number is returned as plain text, so
        // 0 prints as "0".
        var eventNumber = ManualEventHeatSelection ? ManualEventNumber : CurrentEventNumber[poolNumber];
        return $"{eventNumber}";
    }

    private string GetDisplayHeatNumber(int poolNumber)
    {
        var heatNumber = ManualEventHeatSelection ? ManualHeatNumber : CurrentHeatNumber[poolNumber];
        return $"{heatNumber}";
    }

    private string GetSys6PCTime(int poolNumber, int module)
    {
        // Modules above 31 give an empty string; digits 6 to 9 are read, with a colon after digit
        // 7 when its decimal point is lit, so "1234" becomes "12:34".
        if (module > 0x1f)
        {
            return string.Empty;
        }
        var builder = new StringBuilder();
        for (var i = 6; i < 10; i++)
        {
            if ((i == 7) && DecPointLit(poolNumber, module, i))
            {
                builder.Append(GetDigit(poolNumber, module, i));
                builder.Append(':');
            }
            else
            {
                builder.Append(GetDigit(poolNumber, module, i));
            }
        }
        return builder.ToString();
    }

    private string GetSplitTime(int poolNumber, int module)
    {
        // The digits 12 to 16 layout is tried first; if it yields nothing, the older paired split
        // module layout is used.
        var splitTime = Gen7GetSplitTime(poolNumber, module);
        if (string.IsNullOrEmpty(splitTime))
        {
            splitTime = Sys6GetSplitTime(poolNumber, module);
        }
        return splitTime;
    }

    private string Gen7GetSplitTime(int poolNumber, int module)
    {
        var digits = new char[5];
        digits[0] = GetDigit(poolNumber, module, 12);
        digits[1] = GetDigit(poolNumber, module, 13);
        digits[2] = GetDigit(poolNumber, module, 14);
        digits[3] = GetDigit(poolNumber, module, 15);
        digits[4] = GetDigit(poolNumber, module, 0x10);
        // A blank digit 15 means no split is shown. A blank digit 12 drops the minutes, so " 523"
        // gives "5.23", while "1 0523" gives "1:05.23".
        if (digits[3] == ' ')
        {
            return string.Empty;
        }
        if (digits[0] == ' ')
        {
            return string.Format("{0}{1}.{2}{3}", digits[1], digits[2], digits[3], digits[4]).Trim();
        }
        return string.Format("{0}:{1}{2}.{3}{4}", digits[0], digits[1], digits[2], digits[3], digits[4]).Trim();
    }

    private string Sys6GetSplitTime(int poolNumber, int module)
    {
        // Two lanes share one split module counted from 25: module 1 uses module 25 digits 1, 3, 4
        // and 5, module 2 uses module 25 digits 6 to 9, and module 3 moves on to module 26.
        var splitModule = (int)Math.Floor((module - 1) * 0.5) + 0x19;
        var digitOffset = (module % 2 == 0) ? 6 : 0;
        var digits = new char[4];
        if (digitOffset == 0)
        {
            digits[0] = GetDigit(poolNumber, splitModule, 1);
            digits[1] = GetDigit(poolNumber, splitModule, 3);
            digits[2] = GetDigit(poolNumber, splitModule, 4);
            digits[3] = GetDigit(poolNumber, splitModule, 5);
            // The lit decimal point chooses the format: digit 4 (or 8) gives "1:23.4", digit 3 (or
            // 7) gives "12.34", and neither gives an empty string.
            if (DecPointLit(poolNumber, splitModule, 4))
            {
                return string.Format("{0}:{1}{2}.{3}", digits[0], digits[1], digits[2], digits[3]);
            }
            if (DecPointLit(poolNumber, splitModule, 3))
            {
                return string.Format("{0}{1}.{2}{3}", digits[0], digits[1], digits[2], digits[3]);
            }
            return string.Empty;
        }
        digits[0] = GetDigit(poolNumber, splitModule, 6);
        digits[1] = GetDigit(poolNumber, splitModule, 7);
        digits[2] = GetDigit(poolNumber, splitModule, 8);
        digits[3] = GetDigit(poolNumber, splitModule, 9);
        if (DecPointLit(poolNumber, splitModule, 8))
        {
            return string.Format("{0}:{1}{2}.{3}", digits[0], digits[1], digits[2], digits[3]);
        }
        if (DecPointLit(poolNumber, splitModule, 7))
        {
            return string.Format("{0}{1}.{2}{3}", digits[0], digits[1], digits[2], digits[3]);
        }
        return string.Empty;
    }

    private void Dispose(bool isDisposing)
    {
        // Cleanup happens only on an explicit Dispose; the finalizer path does nothing.
        if (isDisposing)
        {
            if (Gen7DivingData != null)
            {
                foreach (var data in Gen7DivingData)
                {
                    data?.Shutdown();
                }
            }
            incPort?.Close();
            incPort?.Dispose();
        }
    }

    ~WelvanixEnhancedScoreboard()
    {
        Dispose(false);
    }

    private void DataRcvd(object sender, SerialDataReceivedEventArgs e)
    {
        // The event can still fire after the port has been closed, and reading a closed port would
        // throw.
        if (!incPort.IsOpen)
        {
            return;
        }
        var buffer = new byte[incPort.BytesToRead];
        // The buffer is trimmed to the number of bytes actually read, which can be fewer than
        // BytesToRead reported.
        Array.Resize(ref buffer, incPort.Read(buffer, 0, buffer.Length));
        for (var i = 0; i < buffer.Length; i++)
        {
            var rawByte = buffer[i];
            var decoded = RemapByte(rawByte);
            // Each byte is decoded first and then drives a three-state framer: idle waiting for a
            // header, expecting the length byte, or inside a packet.
            if (inPacket)
            {
                // A header byte inside a packet abandons the partial packet and starts a new one.
                if ((decoded & 0x80) != 0)
                {
                    incomingWritePtr = 0;
                    incomingData[incomingWritePtr++] = decoded;
                    calculatedChecksum = decoded;
                    inPacket = false;
                    waitingOnLength = true;
                }
                else
                {
                    dataCount++;
                    // The byte after the announced data count is the checksum. For example, header
                    // 0x90, length 2 and data 0x01, 0x02 sum to 0x95, whose low seven bits 0x15
                    // must equal the decoded checksum byte.
                    if (dataCount > expectedDataCount)
                    {
                        calculatedChecksum = (byte)(calculatedChecksum & 0x7f);
                        if (calculatedChecksum == decoded)
                        {
                            // Header 0x9F followed by 0x11 or 0x13 marks a wrapped packet whose
                            // inner bytes carry their own remapping and checksum.
                            if ((incomingData[incomingReadPtr] == 0x9f) && ((incomingData[incomingReadPtr + 1] == 0x11) || (incomingData[incomingReadPtr + 1] == 0x13)))
                            {
                                var mapState = new MapState();
                                // The third stored byte is the 1-based pool number for the inner
                                // payload.
                                var poolNumber = incomingData[incomingReadPtr + 2] - 1;
                                // The inner header is stored with its high bit cleared, so the bit
                                // is restored before decoding; a fresh MapState keeps the outer
                                // stream state untouched.
                                var innerHeader = (byte)(incomingData[incomingReadPtr + 3] | 0x80);
                                var innerPayload = new List<byte>();
                                var decodedInnerHeader = RemapByte(innerHeader, mapState);
                                innerPayload.Add(decodedInnerHeader);
                                var innerSum = decodedInnerHeader;
                                // The inner bytes run from the fifth stored byte up to the one
                                // before the last. The byte at j == 1 is added to the inner sum
                                // but not forwarded, and the last stored data byte is the inner
                                // checksum.
                                for (var j = 1; j < (dataCount - 4); j++)
                                {
                                    var innerByte = RemapByte(incomingData[incomingReadPtr + 3 + j], mapState);
                                    if (j != 1)
                                    {
                                        innerPayload.Add(innerByte);
                                    }
                                    innerSum = (byte)(innerSum + innerByte);
                                }
                                var innerChecksum = RemapByte(incomingData[incomingReadPtr + dataCount - 1], mapState);
                                innerSum = (byte)(innerSum & 0x7f);
                                if (innerSum == innerChecksum)
                                {
                                    foreach (var payloadByte in innerPayload)
                                    {
                                        // Only a verified inner packet reaches the parser,
                                        // starting with its header so the right module is
                                        // selected.
                                        ParseEnhancedByte(payloadByte, poolNumber);
                                    }
                                }
                                // Moving the read pointer up to the write pointer skips the plain
                                // replay below for wrapped packets.
                                incomingReadPtr = incomingWritePtr;
                            }
                            while (incomingReadPtr != incomingWritePtr)
                            {
                                // A plain packet is replayed byte by byte, header included, always
                                // for pool 0.
                                ParseEnhancedByte(incomingData[incomingReadPtr++], 0);
                            }
                        }
                        else
                        {
                            // A checksum mismatch drops the whole packet.
                            incomingWritePtr = incomingReadPtr = 0;
                        }
                        inPacket = false;
                        waitingOnLength = false;
                    }
                    else
                    {
                        incomingData[incomingWritePtr++] = decoded;
                        calculatedChecksum = (byte)(calculatedChecksum + decoded);
                    }
                }
            }
            else if (waitingOnLength)
            {
                waitingOnLength = false;
                inPacket = true;
                // The length byte is the first byte after a header, and RemapByte masks that byte
                // to seven bits, so the count is never above 127.
                expectedDataCount = decoded;
                calculatedChecksum = (byte)(calculatedChecksum + decoded);
                dataCount = 0;
            }
            else if ((decoded & 0x80) != 0)
            {
                // Outside a packet only a header byte starts framing; any other byte is ignored.
                incomingWritePtr = incomingReadPtr = 0;
                incomingData[incomingWritePtr++] = decoded;
                // rawByte equals decoded here because RemapByte returns bytes above 0x7f unchanged.
                calculatedChecksum = rawByte;
                waitingOnLength = true;
            }
        }
    }

    private byte RemapByte(byte src)
    {
        byte decoded;
        // Header bytes pass through unchanged; they reset the position counter, pick a table entry
        // from their low five bits, and their parity picks the rotation direction for the bytes
        // that follow.
        if (src > 0x7f)
        {
            _mappingCount = 0;
            decoded = src;
            _mapper = _mappings[src & 0x1f];
            _isOdd = (src % 2) == 1;
            return decoded;
        }
        if (_mappingCount == 0)
        {
            // The first byte after a header is XORed with the entry and masked to seven bits; the
            // result is both the decoded byte and the step used for every later byte.
            _step = (src ^ _mapper) & 0x7f;
            decoded = (byte)_step;
            _mappingCount++;
            return decoded;
        }
        // Later bytes are XORed with the entry rotated by step × position. With step 5, the third
        // byte after the header uses a rotation of 10 bits, so each position gets a different
        // value.
        byte key = _isOdd ? ((_mapper.RotateRight((int)(_step * _mappingCount)).GetLowest7F())) : ((_mapper.RotateLeft((int)(_step * _mappingCount)).GetLowest7F()));
        decoded = (byte)(src ^ key);
        _mappingCount++;
        return decoded;
    }

    /// <summary>
    /// Same decoding as the instance overload, but the sequence state lives in the caller's
    /// MapState. This lets an inner packet be decoded without disturbing the outer stream state
    /// held in _mapper, _step, _isOdd and _mappingCount.
    /// </summary>
    private static byte RemapByte(byte src, MapState state)
    {
        byte decoded;
        if (src > 0x7f)
        {
            state.MappingCount = 0;
            decoded = src;
            state.Mapper = _mappings[src & 31];
            state.IsOdd = (src % 2) == 1;
            return decoded;
        }
        if (state.MappingCount == 0)
        {
            // A new MapState starts with Mapper 0, so the table entry takes effect only once a
            // header byte has been passed in first, as DataRcvd does with the inner header.
            state.Step = (src ^ state.Mapper) & 127u;
            decoded = (byte)state.Step;
            state.MappingCount++;
            return decoded;
        }
        byte key = state.IsOdd ? ((state.Mapper.RotateRight((int)(state.Step * state.MappingCount)).GetLowest7F())) : ((state.Mapper.RotateLeft((int)(state.Step * state.MappingCount)).GetLowest7F()));
        decoded = (byte)(src ^ key);
        state.MappingCount++;
        return decoded;
    }

    private void ParseEnhancedByte(byte inc, int poolNumber)
    {
        // A header byte first closes out the module whose data just ended, then selects the next
        // module.
        if ((inc & 0x80) == 0x80)
        {
            if (currentModule == 15)
            {
                // When module 15 ends in swimming, lit reset dots report Reset; otherwise a blank
                // board reports its blank state, and a non-blank swimming board reports Running.
                if (ResetDotsLit(poolNumber) && (CurrentSport[poolNumber] == Sport.Swimming))
                {
                    SetCurrentScoreboardState(poolNumber, ScoreboardState.Reset);
                }
                else
                {
                    var blankState = scbd[poolNumber].BlankState();
                    if ((blankState == ScoreboardState.BlankWithTime) || (blankState == ScoreboardState.TotalBlank))
                    {
                        SetCurrentScoreboardState(poolNumber, blankState);
                    }
                    else if (CurrentSport[poolNumber] == Sport.Swimming)
                    {
                        SetCurrentScoreboardState(poolNumber, ScoreboardState.Running);
                    }
                }
            }
            else if ((currentModule >= 1) && (currentModule <= 10))
            {
                if (currentModule == 1)
                {
                    if (CurrentSport[poolNumber] == Sport.Diving)
                    {
                        // When module 1 ends in diving, judge 1's award in digits 7 and 8 is
                        // compared with its previous value: cleared awards mean the next diver,
                        // newly shown awards mean scores.
                        var judge1Award = GetDigits(poolNumber, 1, 7, 2, -1, -1).Trim();
                        if ((judge1Award == string.Empty) && (judge1 != string.Empty))
                        {
                            NextDiver?.Invoke(this, new ScoreboardEventArgs(poolNumber));
                            ShowingDiverPresentation[poolNumber] = true;
                            ShowingDiverScores[poolNumber] = false;
                        }
                        else if ((judge1Award != string.Empty) && (judge1 == string.Empty))
                        {
                            DiverScores?.Invoke(this, new ScoreboardEventArgs(poolNumber));
                            ShowingDiverPresentation[poolNumber] = false;
                            ShowingDiverScores[poolNumber] = true;
                        }
                        judge1 = judge1Award;
                    }
                    // The sport is checked again each time module 1 ends, so a board that changes
                    // sport is picked up when module 1 next completes.
                    DetectCurrentSport(poolNumber);
                }
            }
            else if (currentModule == 12)
            {
                int eventNumber;
                try
                {
                    var eventDigits = GetDigits(poolNumber, 12, 1, 3, -1, -1);
                    // The event comes from module 12 read from digit 1 (digits 1, 3 and 4) and the
                    // heat from digits 7 to 9; blank or unparsable values count as 0.
                    eventNumber = eventDigits == string.Empty ? 0 : Convert.ToInt32(eventDigits, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    eventNumber = 0;
                }
                int heatNumber;
                try
                {
                    var heatDigits = GetDigits(poolNumber, 12, 7, 3, -1, -1);
                    heatNumber = heatDigits == string.Empty ? 0 : Convert.ToInt32(heatDigits, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    heatNumber = 0;
                }
                // An event change also records the new heat and raises only EventChange; a heat
                // change alone raises HeatChange. Either fires only when both numbers are non-zero
                // and the pool is swimming.
                if (CurrentEventNumber[poolNumber] != eventNumber)
                {
                    CurrentEventNumber[poolNumber] = eventNumber;
                    CurrentHeatNumber[poolNumber] = heatNumber;
                    if ((CurrentEventNumber[poolNumber] != 0) && (CurrentHeatNumber[poolNumber] != 0) && (EventChange != null) && (CurrentSport[poolNumber] == Sport.Swimming))
                    {
                        EventChange(this, new EventHeatChangeEventArgs(poolNumber, CurrentEventNumber[poolNumber], CurrentHeatNumber[poolNumber]));
                    }
                }
                else if (CurrentHeatNumber[poolNumber] != heatNumber)
                {
                    CurrentEventNumber[poolNumber] = eventNumber;
                    CurrentHeatNumber[poolNumber] = heatNumber;
                    if ((CurrentEventNumber[poolNumber] != 0) && (CurrentHeatNumber[poolNumber] != 0) && (HeatChange != null) && (CurrentSport[poolNumber] == Sport.Swimming))
                    {
                        HeatChange(this, new EventHeatChangeEventArgs(poolNumber, CurrentEventNumber[poolNumber], CurrentHeatNumber[poolNumber]));
                    }
                }
            }
            else if (currentModule == 0x1f)
            {
                // The command block is parsed only when the next header arrives, because the block
                // has no length of its own.
                ParseNonModuleCommand(_moduleCommandData);
            }
            // The module number is the header's low five bits; 31 starts a command block.
            currentModule = inc & 0x1f;
            if (currentModule == 0x1f)
            {
                _inModuleCommand = true;
                _moduleCommandData.Clear();
            }
            else
            {
                if (currentModule < scbd[poolNumber].BoardData.Length)
                {
                    // Bit 0x40 sets the universal flag and bit 0x20 the horn flag; module numbers
                    // beyond the board are skipped without error.
                    scbd[poolNumber].BoardData[currentModule].Univ = (inc & 0x40) == 0x40;
                    scbd[poolNumber].BoardData[currentModule].Horn = (inc & 0x20) == 0x20;
                }
                dataByte1 = true;
                inCommand = false;
                _inModuleCommand = false;
            }
        }
        else if (_inModuleCommand)
        {
            _moduleCommandData.Add(inc);
        }
        else if (!inCommand)
        {
            if (dataByte1)
            {
                // A selector byte holds the digit index in its low five bits, the decimal point in
                // bit 0x40 and the segment-mapped flag in bit 0x20.
                currentDigit = inc & 0x1f;
                if ((currentModule < scbd[poolNumber].BoardData.Length) && (currentDigit < scbd[poolNumber].BoardData[currentModule].ModuleData.Length))
                {
                    scbd[poolNumber].BoardData[currentModule].ModuleData[currentDigit].DecPoint = (inc & 0x40) == 0x40;
                    scbd[poolNumber].BoardData[currentModule].ModuleData[currentDigit].SegmentMapped = (inc & 0x20) == 0x20;
                }
                dataByte1 = false;
                if (currentDigit == 0x1f)
                {
                    // Digit index 31 switches into command mode, in which data bytes are ignored
                    // until the next header.
                    inCommand = true;
                }
            }
            else
            {
                if (currentModule < scbd[poolNumber].BoardData.Length && currentDigit < scbd[poolNumber].BoardData[currentModule].ModuleData.Length)
                {
                    // A zero value is stored as 0x20, a space; the stored value always has its
                    // high bit cleared.
                    if (inc == 0)
                    {
                        inc = 0x20;
                    }
                    scbd[poolNumber].BoardData[currentModule].ModuleData[currentDigit].Value = inc & 0x7f;
                }
                dataByte1 = true;
            }
        }
    }

    private void ParseNonModuleCommand(IList<byte> cmd)
    {
        try
        {
            // cmd[0] is the command type and cmd[1] the 1-based pool; any exception, such as a
            // read past the end of a short command, is swallowed and the command is dropped.
            if (cmd.Count <= 1)
            {
                return;
            }
            var poolNumber = cmd[1];
            if (Gen7DivingData.Count < poolNumber)
            {
                return;
            }
            var commandType = cmd[0];
            switch (commandType)
            {
                case 0x08: // Diving command
                    {
                        if (cmd.Count < 4)
                        {
                            return;
                        }
                        // Diving commands take effect only when the third byte is 0x7F; the
                        // sub-command is in the fourth byte.
                        if (cmd[2] != 0x7f)
                        {
                            return;
                        }
                        var subCommand = cmd[3];
                        switch (subCommand)
                        {
                            case 0x04: // current diver and current team
                                // The diver name is taken from bytes 6 to 25 and the team from
                                // bytes 26 to 30.
                                Gen7DivingData[poolNumber - 1].CurrentDiverName = cmd.SubString(6, 20).Trim();
                                Gen7DivingData[poolNumber - 1].CurrentDiverTeam = cmd.SubString(26, 5).Trim();
                                break;
                            case 0x07: // synchro or not
                                if (cmd[4] == 0x01)
                                {
                                    Gen7DivingData[poolNumber - 1].IsSynchroDiving = false;
                                }
                                else if (cmd[4] == 0x02)
                                {
                                    Gen7DivingData[poolNumber - 1].IsSynchroDiving = true;
                                }
                                break;
                            case 0x0C: // leaderboard (diving results) print (not straight results)
                                if (cmd.Count < 5)
                                {
                                    return;
                                }
                                // A zero in byte 4 clears the leaderboard; the cleared list has no
                                // rows until rows are sent again.
                                if (cmd[4] == 0)
                                {
                                    lock (Gen7DivingData[poolNumber - 1].InternalDivingResultsData)
                                    {
                                        Gen7DivingData[poolNumber - 1].InternalDivingResultsData.Clear();
                                        Gen7DivingData[poolNumber - 1].LeaderBoardFirstTimeDisplayed = true;
                                    }
                                }
                                else
                                {
                                    if (cmd.Count < 6)
                                    {
                                        return;
                                    }
                                    SwimmingResult row = new SwimmingResult
                                    {
                                        Rank = cmd[5].ToString()
                                    };
                                    // The time comes from bytes 6 to 11, with a point inserted
                                    // before the last two characters, so "  4520" becomes "
                                    // 45.20".
                                    string timeIn = cmd.SubString(6, 6);
                                    timeIn = timeIn.Insert(timeIn.Length - 2, ".");
                                    row.Time = timeIn;
                                    row.LastName = cmd.SubString(12, 32);
                                    row.FirstName = string.Empty;
                                    row.Team = cmd.SubString(44, 5);
                                    lock (Gen7DivingData[poolNumber - 1].InternalDivingResultsData)
                                    {
                                        // Only commands longer than 50 bytes carry a row position,
                                        // so shorter row commands are built but never stored.
                                        if (cmd.Count > 50)
                                        {
                                            // Bit 0x40 of byte 4 puts a single marker character
                                            // into the Age column, which SCBD_DR_C reads back.
                                            row.Age = (cmd[4] & 0x40) == 0x40 ? "ü" : string.Empty;
                                            // The position is 1-based; the list is padded with
                                            // blank rows up to that position, so row 5 on a 3-row
                                            // list adds rows 4 and 5, then replaces row 5.
                                            var rowPosition = cmd[50] & 0x7F;
                                            while (Gen7DivingData[poolNumber - 1].InternalDivingResultsData.Count < rowPosition)
                                            {
                                                SwimmingResult blankRow = new SwimmingResult
                                                {
                                                    Rank = string.Empty,
                                                    Time = string.Empty,
                                                    LastName = string.Empty,
                                                    FirstName = string.Empty,
                                                    Age = string.Empty,
                                                    Team = string.Empty
                                                };
                                                Gen7DivingData[poolNumber - 1].InternalDivingResultsData.Add(blankRow);
                                            }
                                            if (Gen7DivingData[poolNumber - 1].InternalDivingResultsData.Count > rowPosition - 1)
                                            {
                                                Gen7DivingData[poolNumber - 1].InternalDivingResultsData[rowPosition - 1] = row;
                                            }
                                        }
                                    }
                                }
                                break;
                            case 0x0D: // synchro diver names and team abbreviations
                                // Partner name and team for synchro use the same byte positions as
                                // the main diver.
                                Gen7DivingData[poolNumber - 1].CurrentDiverBName = cmd.SubString(6, 20).Trim();
                                Gen7DivingData[poolNumber - 1].CurrentDiverBTeam = cmd.SubString(26, 5).Trim();
                                break;
                            case 0x20: // current event title full
                                // Full titles take up to 50 bytes from byte 4, and short titles up
                                // to 25.
                                Gen7DivingData[poolNumber - 1].CurrentDivingEventTitle = cmd.SubString(4, 50).Trim();
                                break;
                            case 0x13: // current event title short
                                Gen7DivingData[poolNumber - 1].CurrentDivingEventTitleShort = cmd.SubString(4, 25).Trim();
                                break;
                        }
                    }
                    break;

                case 0x12: // Swimming command
                    {
                        if (cmd.Count <= 2)
                        {
                            return;
                        }
                        var swCommand = cmd[2];
                        switch (swCommand)
                        {
                            case 0x01: // meet title
                                var meetTitleLength = cmd[3];
                                // Byte 3 gives the UTF-8 byte length of the meet title that starts
                                // at byte 4; receiving one marks the pool's meet data as present.
                                Gen7SwimmingData[poolNumber - 1].MeetTitle = cmd.SubStringUTF8(4, meetTitleLength);
                                Gen7SwimmingData[poolNumber - 1].HasGen7Data = true;
                                break;
                            case 0x02: // start list
                                // Event and heat are big-endian 16-bit values, so bytes 0x00 and
                                // 0x0C give event 12. Missing events and heats are created, and
                                // the pair is remembered for later lane commands.
                                _startListEventNumber = (ushort)((cmd[3] << 8) | cmd[4]);
                                _startListHeatNumber = (ushort)((cmd[5] << 8) | cmd[6]);
                                var eventTitleLength = cmd[7];

                                if (!Gen7SwimmingData[poolNumber - 1].Events.TryGetValue(_startListEventNumber, out var evt))
                                {
                                    evt = new SwimmingEvent();
                                    Gen7SwimmingData[poolNumber - 1].Events.Add(_startListEventNumber, evt);
                                }

                                if (!evt.Heats.TryGetValue(_startListHeatNumber, out var _))
                                {
                                    evt.Heats.Add(_startListHeatNumber, new Heat());
                                }

                                evt.EventTitle = cmd.SubStringUTF8(8, eventTitleLength);
                                break;
                            case 0x03: // lane list
                                // Byte 3 is the lane, bytes 4 and 5 the name and team lengths; the
                                // name starts at byte 7 and the team follows straight after it.
                                var laneNumber = cmd[3];
                                var lastNameLength = cmd[4];
                                var teamLength = cmd[5];

                                try
                                {
                                    var lane = Gen7SwimmingData[poolNumber - 1].Events[_startListEventNumber].Heats[_startListHeatNumber][laneNumber];
                                    lane.LastName = cmd.SubStringUTF8(7, lastNameLength);
                                    lane.Team = cmd.SubStringUTF8(7 + lastNameLength, teamLength);

                                    // A heat counts as having wire data as soon as any of its
                                    // lanes has a non-blank last name.
                                    Gen7SwimmingData[poolNumber - 1].Events[_startListEventNumber].Heats[_startListHeatNumber].HasGen7Data = Gen7SwimmingData[poolNumber - 1].Events[_startListEventNumber].Heats[_startListHeatNumber].Any(l => !string.IsNullOrWhiteSpace(l.LastName));
                                }
                                catch (KeyNotFoundException)
                                {
                                }
                                catch (IndexOutOfRangeException)
                                {
                                }
                                break;
                            case 0x04: // end of event
                                try
                                {
                                    // An event counts as having wire data when any of its heats
                                    // does; this is what lets GetDataItem prefer the received
                                    // event title.
                                    Gen7SwimmingData[poolNumber - 1].Events[_startListEventNumber].HasGen7Data = Gen7SwimmingData[poolNumber - 1].Events[_startListEventNumber].Heats.Any(h => h.Value.HasGen7Data);
                                }
                                catch (KeyNotFoundException)
                                {
                                }
                                catch (IndexOutOfRangeException)
                                {
                                }
                                break;
                        }
                    }
                    break;

                default:
                    break;
            }
        }
        catch (Exception)
        {
        }
    }

    private void DetectCurrentSport(int poolNumber)
    {
        // Diving is recognised from module 1: digits 1 and 4 blank and digit 3 showing '1'.
        var diveJ1Char = GetDigit(poolNumber, 1, 1);
        var diveEvtNum = GetDigit(poolNumber, 1, 3);
        var diveNextHt = GetDigit(poolNumber, 1, 4);
        // Check for Diving
        if ((diveJ1Char == ' ') && (diveNextHt == ' ') && (diveEvtNum == '1'))
        {
            CurrentSport[poolNumber] = Sport.Diving;
            return;
        }
        // Check for Swimming
        if (GetTime(poolNumber, 0, 4, 6) == ": 0.0")
        {
            CurrentSport[poolNumber] = Sport.Swimming;
            return;
        }
        var module1Digit1Blank = GetDigit(poolNumber, 1, 1) == ' ';
        var disp1WinnerInLane = GetDigit(poolNumber, 3, 1).ToString(CultureInfo.InvariantCulture);
        var disp1Time = GetTime(poolNumber, 1, 4, 6);
        var disp2Time = GetTime(poolNumber, 3, 4, 6);
        // Check for Waterpolo
        if (module1Digit1Blank && !string.IsNullOrEmpty(disp1WinnerInLane) && IsTimeString(disp1Time) && IsTimeString(disp2Time))
        {
            CurrentSport[poolNumber] = Sport.WaterPolo;
        }
    }

    private bool IsTimeString(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return false;
        }
        // A string counts as a time when it starts with a digit and contains a colon or a period,
        // so "1:05" and "9.5" pass while ":05" does not.
        if (char.IsDigit(s, 0) && (s.Contains(':') || s.Contains('.')))
        {
            return true;
        }
        return false;
    }

    private static char DataToChar(int data, bool spec)
    {
        // Values 0 and 15 show as a space; every other value is used directly as a character code.
        if ((data == 0) || (data == 15))
        {
            return ' ';
        }
        return (char)data;
    }

    private char GetDigit(int poolNumber, int module, int digit)
    {
        // Any index outside the stored arrays reads as a blank digit, so callers can probe beyond
        // the board without exceptions.
        if ((poolNumber < scbd.Length) && (module < scbd[poolNumber].BoardData.Length) && (digit < scbd[poolNumber]?.BoardData[module]?.ModuleData.Length))
        {
            return DataToChar(scbd[poolNumber].BoardData[module].ModuleData[digit].Value, false);
        }
        return ' ';
    }

    private string GetTime(int poolNumber, int module, int startDigit, int count, bool fillWithUniversal = true)
    {
        // Modules above 30 give an empty string.
        if (module > 30)
        {
            return string.Empty;
        }
        var builder = new StringBuilder();
        int sourceModule;
        // A universal module takes its digits from module 0, while its decimal points are still
        // read from the module itself.
        if (fillWithUniversal && scbd[poolNumber].BoardData[module].Univ)
        {
            sourceModule = 0;
        }
        else
        {
            sourceModule = module;
        }
        for (var i = startDigit; i < (startDigit + count); i++)
        {
            // Punctuation depends on the position from startDigit. Reading digits 4 to 9 as
            // "123456" with decimal points lit on digits 6 and 7 gives "12:34.56". Module 0 always
            // receives both the colon and the point.
            if (i == (startDigit + 2))
            {
                if ((module == 0) || (DecPointLit(poolNumber, module, i) && (GetDigit(poolNumber, sourceModule, i - 1) != ' ')))
                {
                    builder.Append(':');
                }
                builder.Append(GetDigit(poolNumber, sourceModule, i));
            }
            else if (i == (startDigit + 3))
            {
                if (DecPointLit(poolNumber, module, i) || (module == 0))
                {
                    builder.Append(GetDigit(poolNumber, sourceModule, i));
                    builder.Append('.');
                }
                else
                {
                    builder.Append(GetDigit(poolNumber, sourceModule, i));
                }
            }
            else if ((i == (startDigit + 1)) && DecPointLit(poolNumber, module, i))
            {
                builder.Append(GetDigit(poolNumber, sourceModule, i));
                builder.Append('.');
            }
            else
            {
                builder.Append(GetDigit(poolNumber, sourceModule, i));
            }
        }
        return builder.ToString().Trim();
    }

    private string GetScoreDigits(int poolNumber, int module, int startDigit, int numDigits)
    {
        // Out-of-range geometry returns an empty string; the universal redirect here applies to
        // every start digit above 3, with no upper limit.
        if ((module > 30) || (startDigit + numDigits) > 30)
        {
            return string.Empty;
        }
        int sourceModule;
        if (scbd[poolNumber].BoardData[module].Univ && (startDigit > 3))
        {
            sourceModule = 0;
        }
        else
        {
            sourceModule = module;
        }
        var builder = new StringBuilder();
        var sourceDigit = startDigit;
        for (var i = startDigit; i < (startDigit + numDigits); i++)
        {
            // For split modules 25 to 30 read from digit 0, loop positions 0 and 2 emit nothing
            // and do not advance the source digit, so four positions yield digits 0 and 1.
            if ((sourceModule >= 0x19) && (sourceModule <= 30) && (startDigit == 0))
            {
                switch (i)
                {
                    case 0:
                        continue;

                    case 2:
                        continue;
                }
            }
            builder.Append(GetDigit(poolNumber, sourceModule, sourceDigit));
            sourceDigit++;
        }
        if (builder.ToString().Trim() == ".")
        {
            return string.Empty;
        }
        // When both the first and second digit have their decimal points lit, a leading "1" is
        // prepended.
        if (scbd[poolNumber].BoardData[module].ModuleData[startDigit].DecPoint && scbd[poolNumber].BoardData[module].ModuleData[startDigit + 1].DecPoint)
        {
            builder.Insert(0, "1");
        }
        return builder.ToString().Trim();
    }

    private string GetDigits(int poolNumber, int module, int startDigit, int numDigits, int decPointPos, int colonPos)
    {
        // Geometry past module 30 or past digit 30 returns an empty string.
        if ((module > 30) || (startDigit + numDigits) > 30)
        {
            return string.Empty;
        }
        int sourceModule;
        // Universal modules take digits from module 0 only for start digits 4 to 9; decimal point
        // and colon checks still read the module itself.
        if (scbd[poolNumber].BoardData[module].Univ && (startDigit > 3) && (startDigit < 10))
        {
            sourceModule = 0;
        }
        else
        {
            sourceModule = module;
        }
        // A one-digit read starting at digit 0 or 2 returns that digit and the next one, as for
        // two-character lane numbers.
        if (((startDigit == 0) || (startDigit == 2)) && (numDigits == 1))
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}", GetDigit(poolNumber, sourceModule, startDigit), GetDigit(poolNumber, sourceModule, startDigit + 1)).Trim();
        }
        var builder = new StringBuilder();
        var sourceDigit = startDigit;
        for (var i = startDigit; i < (startDigit + numDigits); i++)
        {
            // The colon is inserted before the digit at colonPos, and only when that digit's
            // decimal point is lit.
            if ((colonPos >= 0) && (i == colonPos) && DecPointLit(poolNumber, module, sourceDigit))
            {
                builder.Append(':');
            }
            // For split modules 25 to 30 read from digit 0, positions 0 and 2 are skipped without
            // advancing the source digit.
            if ((sourceModule >= 0x19) && (sourceModule <= 30) && (startDigit == 0))
            {
                switch (i)
                {
                    case 0:
                        continue;

                    case 2:
                        continue;
                }
            }
            builder.Append(GetDigit(poolNumber, sourceModule, sourceDigit));
            if ((decPointPos >= 0) && (i == decPointPos) && DecPointLit(poolNumber, module, sourceDigit))
            {
                builder.Append('.');
            }
            // Starting at digit 1 skips digit 2, so a three-digit read from digit 1 returns digits
            // 1, 3 and 4.
            if ((sourceDigit == 1) && (startDigit == 1))
            {
                sourceDigit++;
            }
            sourceDigit++;
        }
        // A result consisting of only a period is treated as empty.
        if (builder.ToString().Trim() == ".")
        {
            return string.Empty;
        }
        return builder.ToString().Trim();
    }

    private string GetCharacterString(int poolNumber, int module, int digit, int count, TemplateDataItem tdi)
    {
        // Only digits flagged as segment-mapped are interpreted; any other digit gives an empty
        // string.
        if (!scbd[poolNumber].BoardData[module].ModuleData[digit].SegmentMapped)
        {
            return string.Empty;
        }
        if (tdi.Options is ExtraDataOtpions options)
        {
            var builder = new StringBuilder();
            var trueCharacter = options.TrueCharacter;
            var startingSegment = options.StartingSegment.GetValueOrDefault();
            var segmentCount = options.SegmentCount;
            var segmentBits = scbd[poolNumber].BoardData[module].ModuleData[digit].Value;
            // The seven-bit value is shifted left and the decimal point becomes bit 0, forming
            // eight bits.
            segmentBits = segmentBits << 1;
            segmentBits = segmentBits | (scbd[poolNumber].BoardData[module].ModuleData[digit].DecPoint ? 1 : 0);
            for (var i = startingSegment; i < (startingSegment + segmentCount); i++)
            {
                // Segment i tests the bit pair 0xC0 shifted right by 2·i, so segments 0 to 3 test
                // 0xC0, 0x30, 0x0C and 0x03; value 0x40 with the point off sets 0x80 and lights
                // segment 0.
                if ((segmentBits & (192 >> (i * 2))) != 0)
                {
                    builder.Append(trueCharacter);
                }
            }
            return builder.ToString().Trim();
        }
        return string.Empty;
    }

    /// <summary>
    /// Holds the same four values as the instance remapping fields, so a wrapped packet can be
    /// decoded separately from the outer stream.
    /// </summary>
    internal class MapState
    {
        internal bool IsOdd { get; set; }

        internal uint Step { get; set; }

        internal uint Mapper { get; set; }

        internal int MappingCount { get; set; }
    }
}
