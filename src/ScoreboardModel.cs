/*
 * C# structures to model Scoreboard.
 * */
namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    sealed internal class ScoreboardModule
    {
        /// <summary>
        /// Univ and Horn are not read anywhere in this file.
        /// </summary>
        public bool Univ { get; set; } // for new scoreboard with University Time display module at position 15
        public bool Horn { get; set; }
        public ScoreboardDigit[] ModuleData { get; set; }
        /// <summary>
        /// True as soon as any one of the 31 digits reports Updated.
        /// </summary>
        public bool Updated
        {
            get
            {
                for (int i = 0; i < ModuleData.Length; i++)
                    if (ModuleData[i].Updated)
                        return true;
                return false;
            }
        }


        public ScoreboardModule()
        {
            // Every digit starts at 15, which the Scoreboard checks treat as blank, so a new
            // module reads as empty.
            ModuleData = new ScoreboardDigit[31];

            for (int i = 0; i < ModuleData.Length; i++)
            {
                ModuleData[i] = new ScoreboardDigit();
                ModuleData[i].Value = 15;
            }
        }
    }


    /// <summary>
    /// Contains the MAXMODULE constant and holds array of ScoreboardModules
    /// </summary>
    sealed internal class Scoreboard
    {
        // Maximum number of modules and digits we can have on a display
        public const int MaxModule = 31;
        /// <summary>
        /// BoardData below holds 32 modules, one more than MaxModule, so indices 0 to 31 are valid.
        /// </summary>
        public const int MaxDigit = 30;

        public ScoreboardModule[] BoardData { get; set; }


        public Scoreboard()
        {
            BoardData = new ScoreboardModule[32];

            for (int i = 0; i < BoardData.Length; i++)
            {
                BoardData[i] = new ScoreboardModule();
            }
        }


        bool ShowingTimeOfDay()
        {
            // Time of day counts as shown only when both digits 5 and 6 of module 22 are something
            // other than 15.
            return (BoardData[22].ModuleData[5].Value != 15 && BoardData[22].ModuleData[6].Value != 15);
        }


        /// <summary>
        /// Only digit 1 of modules 1 to 10 is checked; module 0 and every other digit are ignored.
        /// </summary>
        bool IsBlanked()
        {
            // Check for blanks on scoreboard

            for (int i = 1; i <= 10; i++)
            {
                if (BoardData[i].ModuleData[1].Value != 15)
                    return false;
            }

            return true;
        }


        // Finds the current board state
        public ScoreboardState BlankState()
        {
            // The time-of-day check applies only to an otherwise blank board, so a non-blank board
            // reports NotBlank whatever module 22 shows.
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
