/*
 * C# structures to model the WA-2/Gen7 Scoreboard, one per pool.
 * */
namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    sealed internal class EnhancedScoreboardModule
    {
        public bool Univ { get; set; }
        public bool Horn { get; set; }
        /// <summary>
        /// Digits 0 to 31, the range of the 5-bit digit number in the Gen7 data. The values start
        /// at 0, which reads as blank like 15 and 0x20.
        /// </summary>
        public ScoreboardDigitEnhanced[] ModuleData { get; set; }


        public EnhancedScoreboardModule()
        {
            ModuleData = new ScoreboardDigitEnhanced[32];
        }
    }


    /// <summary>
    /// Holds the EnhancedScoreboardModules; modules 0 to 31, the range of the 5-bit module number.
    /// </summary>
    sealed internal class EnhancedScoreboard
    {
        public EnhancedScoreboardModule[] BoardData { get; set; }


        public EnhancedScoreboard()
        {
            BoardData = new EnhancedScoreboardModule[32];

            for (int i = 0; i < BoardData.Length; i++)
            {
                BoardData[i] = new EnhancedScoreboardModule();
            }
        }


        /// <summary>
        /// Digits hold characters: 0 (never sent), 15 (the Colorado blank) and 0x20 (a space, which
        /// is how a zero is stored) all show as blank.
        /// </summary>
        static bool IsBlank(int value)
        {
            return (value == 0 || value == 15 || value == 0x20);
        }


        bool ShowingTimeOfDay()
        {
            return (!IsBlank(BoardData[22].ModuleData[5].Value) && !IsBlank(BoardData[22].ModuleData[6].Value));
        }


        /// <summary>
        /// As in Scoreboard, only digit 1 of modules 1 to 10 is checked.
        /// </summary>
        bool IsBlanked()
        {
            for (int i = 1; i <= 10; i++)
            {
                if (!IsBlank(BoardData[i].ModuleData[1].Value))
                    return false;
            }

            return true;
        }


        // Finds the current board state
        public ScoreboardState BlankState()
        {
            if (IsBlanked())
            {
                if (ShowingTimeOfDay())
                    return ScoreboardState.BlankWithTime;

                else
                    return ScoreboardState.TotalBlank;
            }

            return ScoreboardState.NotBlank;
        }
    }
}
