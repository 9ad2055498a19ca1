/*
 * Declares the enums, the per-digit struct and the scoreboard input interface that this input
 * namespace shares, with no logic of its own. Only NameFormat and NameCasing are marked
 * serializable. An IScoreboardInput implementation opens and closes its port and allows a manual
 * event and heat override. It also reports receive status, raises event, heat and scoreboard state
 * events, and returns template data items by code.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

using Welvanix.DisplayLink.CentralCore;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Welvanix.DisplayLink.Inputs.GetText;
using Welvanix.DisplayLink.Inputs.Common;


namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    [Serializable]
    internal enum NameFormat
    {
        LastNameOnly, FirstNameOnly, LastNameFirstName, FirstNameLastName, FirstInitLastName, FirstNameLastInit, LastNameFirstInitial, SynchroDiving
    }

    [Serializable]
    internal enum NameCasing
    {
        AsEntered, LastNameUppercase, FullNameUppercase
    }

    enum ScoreboardState
    {
        None, Running, Reset, BlankWithTime, TotalBlank, NotBlank
    }

    /// <summary>
    /// This is a value type, so a digit read out of an array or list is a copy, and setting Updated
    /// on that copy leaves the stored digit unchanged.
    /// </summary>
    struct ScoreboardDigit
    {
        public int Value;
        public bool DecPoint;
        public bool SpecChar;
        public bool Updated;
    }

    enum OmniSportType
    {
        OS2000,			// Older clock with 7 segment digits
        OS6000			// New clock (Patriot) with 14 segment digits
    }

    enum OmniSportNameSource
    {
        OmniSport,		// Use the actual name posted in PA
        DisplayLink		// Use the HyTek lookup table and limit to 10 characters with no I, L or accented letters
    }

    interface IScoreboardInput : IDisposable
    {
        bool ManualEventHeatSelection { get; set; }

        int ManualEventNumber { get; set; }

        int ManualHeatNumber { get; set; }

        int TimerNumber { get; set; }

        bool PortOpen { get; }

        string ScoreboardType { get; }

        bool PortOpened { get; }

        bool ReceivingData { get; }

        /// <summary>
        /// This is a list rather than a single Sport, so an implementation can report several
        /// sports at once.
        /// </summary>
        List<Sport> CurrentSport { get; set; }

        event EventHandler<EventHeatChangeEventArgs> EventChange;
        event EventHandler<EventHeatChangeEventArgs> HeatChange;

        event EventHandler<ScoreboardEventArgs> ScoreboardReset;
        event EventHandler<ScoreboardEventArgs> ScoreboardStart;
        event EventHandler<ScoreboardEventArgs> ScoreboardBlank;
        event EventHandler<ScoreboardEventArgs> ScoreboardBlankWithTime;
        event EventHandler<ScoreboardEventArgs> NextDiver;
        event EventHandler<ScoreboardEventArgs> DiverScores;

        bool OpenPort();
        bool ClosePort();
        /// <summary>
        /// index and repeatOffset are nullable, so callers can pass null where a data item has no
        /// index or repeat offset.
        /// </summary>
        string GetDataItem(int sourceToUse, string code, int? index, string options, int? repeatOffset, TemplateDataItem tdi);
        bool DecPointLit(int poolNumber, int module, int digit);
    }

    enum Sport
    {
        SportLoader, Swimming, Synchro, Diving, PaceClock, WaterPolo
    }

    enum GalacticaMode
    {
        LaneOrder, RankOrder
    }

    enum TeamScoreType
    {
        Combined, Women, Men, All
    }
    enum TeamScoresToShow
    {
        SingleSet, Rotate, LastSaved
    }
}
