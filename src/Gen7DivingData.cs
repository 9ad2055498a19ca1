namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// What a WA-2/Gen7 timer sends about diving in one pool: the current diver(s), the event
    /// titles and the leaderboard, which a timer scrolls or pages for the SCBD_DR_* items.
    /// </summary>
    sealed class Gen7DivingData
    {
        readonly ResultsScroll display;

        /// <summary>
        /// The leaderboard rows. The serial thread locks this list while it clears and refills it.
        /// </summary>
        public SwimmingResultList InternalDivingResultsData { get; } = new SwimmingResultList();

        public bool IsSynchroDiving { get; set; }
        public string CurrentDiverName { get; set; }
        public string CurrentDiverTeam { get; set; }
        public string CurrentDiverBName { get; set; }
        public string CurrentDiverBTeam { get; set; }
        public string CurrentDivingEventTitle { get; set; }
        public string CurrentDivingEventTitleShort { get; set; }

        /// <summary>
        /// Setting this back to true makes the next TranslateModule restart from the first row.
        /// </summary>
        public bool LeaderBoardFirstTimeDisplayed
        {
            get { return display.FirstTimeDisplayed; }
            set { display.FirstTimeDisplayed = value; }
        }

        /// <summary>
        /// pool is the 1-based pool number; the display settings belong to the timer and are the
        /// same for all of its pools (InitSettings).
        /// </summary>
        public Gen7DivingData(int pool)
        {
            display = new ResultsScroll(() => InternalDivingResultsData.Count);
        }

        /// <summary>
        /// Reads the leaderboard options Form_Diving writes for this timer, section "DivingResults":
        /// DisplayTimeDiving{n}, DisplayModeDiving{n}, CutOffDiving{n} and ItemCountDiving{n}.
        /// </summary>
        public void InitSettings(int timerNumber)
        {
            display.InitSettings("DivingResults", "Diving" + timerNumber);
        }

        public int TranslateModule(int module)
        {
            return display.TranslateModule(module);
        }

        public void Shutdown()
        {
            display.Shutdown();
        }
    }
}
