/*
 * Keeps the team score lists: an editable general list plus combined, women's and men's sets. It
 * saves them and the rotation settings to a binary cache file and turns a display module number
 * into the team index to show. A 500 ms timer, started in the static constructor, drives three
 * counters: it rotates between score sets, advances one shared scroll or page offset, and can ask
 * the meet manager port for fresh team scores. TranslateModule reads that offset with the
 * configured display time, mode, cutoff and items per frame, returning -1 for blank modules.
 * SaveDataToDisk and LoadFromFile must keep the same field order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Timers;

using Welvanix.DisplayLink.CentralCore;
using Welvanix.DisplayLink.Interfaces.DataInput;
using System.Collections.Generic;
using System.Linq;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    static class TeamScores
    {
        const string cacheFileName = "TeamScores.cache";
        const int TIMER_INTERVAL = 500;   // Milliseconds
        const int BLANK_LINES = 2;      // After a team score item is shown for '_displayTime', how many blanks are shown

        /// <summary>
        /// Scores is the editable list, with edit, add and remove enabled in the static
        /// constructor. GetCurrentScoreList never returns it and chooses only among the combined,
        /// women's and men's sets.
        /// </summary>
        public static TeamScoreData Scores = new TeamScoreData();
        public static TeamScoreData MensScores = new TeamScoreData();
        public static TeamScoreData WomensScores = new TeamScoreData();
        public static TeamScoreData CombinedScores = new TeamScoreData();

        /// <summary>
        /// No SynchronizingObject is set, so Elapsed runs on a thread-pool thread. The counters and
        /// offset below can therefore change on a different thread from the one calling
        /// TranslateModule.
        /// </summary>
        readonly static System.Timers.Timer displayTimer;
        readonly static DisplayLinkCore dlc = DisplayLinkCore.GetDisplayLinkCore();

        /// <summary>
        /// While this is true, the next TranslateModule call clears it, resets the offset to the
        /// first team and starts a pause of four offset steps.
        /// </summary>
        public static bool FirstTimeDisplayed = true;

        public static bool AutoRefresh;
        public static int AutoRefreshInterval;
        public static TeamScoreType AutoRefreshRequestType;
        /// <summary>
        /// Counts timer ticks since the last automatic team score request; it advances only while
        /// AutoRefresh is true.
        /// </summary>
        static int autoRefreshCount;

        public static MeetManagerComPort meetManComPort;

        // The key is the item code built with the "BuildItemCode" method.
        // NOTE: This data list is NOT sorted.
        readonly static Dictionary<string, TemplateDataItem> availableItems = new Dictionary<string, TemplateDataItem>();

        /// <summary>
        /// Counts ticks since the scroll or page offset last advanced; it starts at 0 and is reset
        /// to 1 after each advance.
        /// </summary>
        static int timerCount = 0;
        static int teamScorePause = 0;   // Tells the timer function how many points of data to show blank for after we've finished cycling through
        /// <summary>
        /// One offset is shared by every score set and every module. In scroll mode it is the
        /// number of rows moved; in page mode it is the page number.
        /// </summary>
        static int currentScoreOffset = 0;

        // _displayMode 0 scrolls the items one at a time, any other value pages through them '_scoresPerFrame' at a time.
        // _cutoff specifies the number of items to show (0 or less shows all of them).
        static double _displayTime;
        static int _displayMode;
        static int _cutoff;
        static int _scoresPerFrame;

        /// <summary>
        /// Counts ticks since the last switch between score sets; it is reset to 1 on each switch.
        /// </summary>
        static int timerCountRotate = 0;

        public static bool IncludeCombinedInRotate;
        public static bool IncludeWomensInRotate;
        public static bool IncludeMensInRotate;
        public static int SecondsToRotate;
        public static TeamScoreType LastReceived = TeamScoreType.Combined;
        public static TeamScoresToShow TeamScoresToShow = TeamScoresToShow.SingleSet;
        public static TeamScoreType SetToShowSingle;
        public static TeamScoreType SetToShowRotate;

        static TeamScores()
        {
            // Keys have the form MM_TS_<code>, so BuildItemCode("TS", "R") gives "MM_TS_R".
            availableItems.Add(BuildItemCode("TS", "R"), new TemplateDataItem("Rank", true, "Team Scores", "", true, 1, 0, 0, TemplateDataFormat.Integral));
            availableItems.Add(BuildItemCode("TS", "N"), new TemplateDataItem("Name", true, "Team Scores", "Team", true));
            availableItems.Add(BuildItemCode("TS", "A"), new TemplateDataItem("Abbreviation", true, "Team Scores", "Abb", true));
            availableItems.Add(BuildItemCode("TS", "S"), new TemplateDataItem("Score", true, "Team Scores", "999.99", false, 1, 0, 0, TemplateDataFormat.FloatingPoint));
            availableItems.Add(BuildItemCode("TS", "W"), new TemplateDataItem("Result Type", false, "Team Scores", "Combined", false));
            availableItems.Add(BuildItemCode("TS", "T"), new TemplateDataItem("Score Thru", false, "Team Scores", "99", false, 1, 0, 0, TemplateDataFormat.Integral));
            // The logo item is offered only if the TemplateLogos folder exists under the user's
            // documents folder when the class is first used.
            if (Directory.Exists(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DisplayLink Library"), "TemplateLogos")))
                availableItems.Add(BuildItemCode("TS", "CF"), new TemplateDataItem("Team Logo", true, "Team Scores", "Logo", true, 1, 0, 0, TemplateDataFormat.Picture));

            Scores.AllowEdit = true;
            Scores.AllowNew = true;
            Scores.AllowRemove = true;

            displayTimer = new System.Timers.Timer(TIMER_INTERVAL);
            displayTimer.Elapsed += new ElapsedEventHandler(displayTimer_Elapsed);

            // Settings are loaded before the timer is enabled, so the first Elapsed tick sees the
            // configured display time and mode rather than zeros.
            InitSettings();

            displayTimer.Enabled = true;
        }

        /// <summary>
        /// This stops the timer without disposing it, so setting Enabled back to true would resume
        /// ticking.
        /// </summary>
        public static void Shutdown()
        {
            if (displayTimer != null)
                displayTimer.Enabled = false;
        }

        public static Dictionary<string, TemplateDataItem> AvailableItems
        {
            get { return availableItems; }
        }

        static string BuildItemCode(string prefix, string code)
        {
            return "MM_" + prefix + "_" + code;
        }

        static internal void InitSettings()
        {
            // The defaults are half a second per step, scroll mode, a cutoff of 1 and one score
            // per frame. With a cutoff of 1 and one per frame, the scroll test in the timer fails,
            // so the offset stays at 0.
            _displayTime = dlc.Config.GetValue("TeamScores", "DisplayTime", 0.5);
            _displayMode = dlc.Config.GetValue("TeamScores", "DisplayMode", 0);
            _cutoff = dlc.Config.GetValue("TeamScores", "CutOff", 1);
            _scoresPerFrame = dlc.Config.GetValue("TeamScores", "ItemCount", 1);
        }

        public static void SaveDataToDisk()
        {
            if (!Directory.Exists(StaticData.StoredDataPath))
                Directory.CreateDirectory(StaticData.StoredDataPath);
            string path = Path.Combine(StaticData.StoredDataPath, cacheFileName);

            // FileMode.Create truncates any existing cache before writing.
            using (Stream fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                // This write order is the file format: four score sets, three rotate flags, the
                // rotate seconds, then three enums as ints. LoadFromFile reads them back in
                // exactly this order. SetToShowRotate is not stored.
                WriteScoreData(bw, Scores);
                WriteScoreData(bw, CombinedScores);
                WriteScoreData(bw, WomensScores);
                WriteScoreData(bw, MensScores);
                bw.Write(IncludeCombinedInRotate);
                bw.Write(IncludeWomensInRotate);
                bw.Write(IncludeMensInRotate);
                bw.Write(SecondsToRotate);
                bw.Write((int)LastReceived);
                bw.Write((int)TeamScoresToShow);
                bw.Write((int)SetToShowSingle);
            }
        }

        static void WriteScoreData(BinaryWriter bw, TeamScoreData data)
        {
            // Each set is written as ScoreThru and a count, then three length-prefixed strings and
            // a double per team. Null strings are written as empty because
            // BinaryWriter.Write(string) throws on null.
            bw.Write(data.ScoreThru);
            bw.Write(data.Count);
            foreach (TeamData team in data)
            {
                bw.Write(team.Rank ?? "");
                bw.Write(team.Name ?? "");
                bw.Write(team.Abbreviation ?? "");
                bw.Write(team.Score);
            }
        }

        static TeamScoreData ReadScoreData(BinaryReader br)
        {
            TeamScoreData data = new TeamScoreData();
            data.ScoreThru = br.ReadInt32();
            // The loop runs for the stored count. If the file ends before that many teams,
            // ReadString or ReadDouble throws and the caller substitutes an empty set.
            int count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                TeamData team = new TeamData();
                team.Rank = br.ReadString();
                team.Name = br.ReadString();
                team.Abbreviation = br.ReadString();
                team.Score = br.ReadDouble();
                data.Add(team);
            }
            return data;
        }

        internal static void LoadFromFile()
        {
            // Every value is reset to its default first, so a missing file, or one that ends
            // early, leaves defaults for whatever was not read.
            Scores = new TeamScoreData();
            CombinedScores = new TeamScoreData();
            WomensScores = new TeamScoreData();
            MensScores = new TeamScoreData();
            IncludeCombinedInRotate = false;
            IncludeWomensInRotate = false;
            IncludeMensInRotate = false;
            SecondsToRotate = 30;
            LastReceived = TeamScoreType.Combined;
            TeamScoresToShow = TeamScoresToShow.SingleSet;
            SetToShowSingle = TeamScoreType.Combined;

            if (!Directory.Exists(StaticData.StoredDataPath))
                Directory.CreateDirectory(StaticData.StoredDataPath);
            string path = Path.Combine(StaticData.StoredDataPath, cacheFileName);

            if (File.Exists(path))
            {
                try
                {
                    using (Stream fs = File.OpenRead(path))
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // Each read has its own catch, so a failure replaces only that value with
                        // its default, and the following reads still continue on the same stream.
                        try { Scores = ReadScoreData(br); }
                        catch (Exception) { Scores = new TeamScoreData(); }
                        try { CombinedScores = ReadScoreData(br); }
                        catch (Exception) { CombinedScores = new TeamScoreData(); }
                        try { WomensScores = ReadScoreData(br); }
                        catch (Exception) { WomensScores = new TeamScoreData(); }
                        try { MensScores = ReadScoreData(br); }
                        catch (Exception) { MensScores = new TeamScoreData(); }
                        try { IncludeCombinedInRotate = br.ReadBoolean(); }
                        catch (Exception) { IncludeCombinedInRotate = false; }
                        try { IncludeWomensInRotate = br.ReadBoolean(); }
                        catch (Exception) { IncludeWomensInRotate = false; }
                        try { IncludeMensInRotate = br.ReadBoolean(); }
                        catch (Exception) { IncludeMensInRotate = false; }
                        try { SecondsToRotate = br.ReadInt32(); }
                        catch (Exception) { SecondsToRotate = 30; }
                        try { LastReceived = (TeamScoreType)br.ReadInt32(); }
                        catch (Exception) { LastReceived = TeamScoreType.Combined; }
                        try { TeamScoresToShow = (TeamScoresToShow)br.ReadInt32(); }
                        catch (Exception) { TeamScoresToShow = TeamScoresToShow.SingleSet; }
                        try { SetToShowSingle = (TeamScoreType)br.ReadInt32(); }
                        catch (Exception) { SetToShowSingle = TeamScoreType.Combined; }
                    }
                }
                catch (Exception)
                {
                    // This runs when the file cannot be opened or closed, since each read catches
                    // its own errors. The cache is then deleted, and a failed delete is ignored.
                    try { File.Delete(path); }
                    catch (Exception) { }
                }
            }

            // SetToShowRotate is not saved, so after loading, rotation starts from the first
            // included set. It checks women's, then men's, and otherwise falls back to combined.
            if (IncludeWomensInRotate)
                SetToShowRotate = TeamScoreType.Women;
            else if (IncludeMensInRotate)
                SetToShowRotate = TeamScoreType.Men;
            else
                SetToShowRotate = TeamScoreType.Combined;
        }

        /// <summary>
        /// determines which score list to use based on the setting and what is being shown
        /// </summary>
        public static TeamScoreData GetCurrentScoreList()
        {
            // SingleSet uses SetToShowSingle, LastSaved uses LastReceived, and Rotate falls to the
            // default branch, which uses SetToShowRotate.
            switch (TeamScoresToShow)
            {
                case TeamScoresToShow.SingleSet:
                    switch (SetToShowSingle)
                    {
                        case TeamScoreType.Combined:
                            return CombinedScores;
                        case TeamScoreType.Women:
                            return WomensScores;
                        case TeamScoreType.Men:
                            return MensScores;
                    }
                    break;
                case TeamScoresToShow.LastSaved:
                    switch (LastReceived)
                    {
                        case TeamScoreType.Combined:
                            return CombinedScores;
                        case TeamScoreType.Women:
                            return WomensScores;
                        case TeamScoreType.Men:
                            return MensScores;
                    }
                    break;
                default:
                    switch (SetToShowRotate)
                    {
                        case TeamScoreType.Combined:
                            return CombinedScores;
                        case TeamScoreType.Women:
                            return WomensScores;
                        case TeamScoreType.Men:
                            return MensScores;
                    }
                    break;
            }
            // This is reached when the chosen type is All or any value outside the three sets, so
            // such a choice shows the combined scores.
            return CombinedScores;
        }

        /// <summary>
        /// This is the one in charge of advancing the offsets, or counting down the pause.
        /// Any methods that query for the module number are simply subtracting the offset, re-calculating the arrays and returning the appropriate modulo index.
        /// </summary>
        static void displayTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            #region rotate
            // check to see if rotating text
            if (timerCountRotate * TIMER_INTERVAL >= SecondsToRotate * 1000)
            {
                // Time to rotate
                switch (SetToShowRotate)
                {
                    // Rotation order is combined, women's, men's and back to combined, skipping a
                    // set that is not included or has no teams; if neither candidate qualifies,
                    // the current set stays. With SecondsToRotate 30, a switch needs 60 ticks of
                    // 500 ms. SetToShowRotate advances even when TeamScoresToShow is not Rotate.
                    case TeamScoreType.Combined:
                        if (IncludeWomensInRotate && WomensScores.Any())
                            SetToShowRotate = TeamScoreType.Women;
                        else if (IncludeMensInRotate && MensScores.Any())
                            SetToShowRotate = TeamScoreType.Men;
                        break;
                    case TeamScoreType.Women:
                        if (IncludeMensInRotate && MensScores.Any())
                            SetToShowRotate = TeamScoreType.Men;
                        else if (IncludeCombinedInRotate && CombinedScores.Any())
                            SetToShowRotate = TeamScoreType.Combined;
                        break;
                    case TeamScoreType.Men:
                        if (IncludeCombinedInRotate && CombinedScores.Any())
                            SetToShowRotate = TeamScoreType.Combined;
                        else if (IncludeWomensInRotate && WomensScores.Any())
                            SetToShowRotate = TeamScoreType.Women;
                        break;
                }
                // The counter is reset to 1, not 0, so after the first switch it reaches 60 again
                // exactly 60 ticks later; the very first switch takes 61 ticks.
                timerCountRotate = 1;
            }
            else
                timerCountRotate++;
            #endregion

            // The list is fetched after rotating, so its count belongs to any set just switched
            // to.
            TeamScoreData sourceList = GetCurrentScoreList();
            // This uses the same tick pattern as rotation. With DisplayTime 0.5, the test passes
            // whenever timerCount is 1 or more, so the offset moves every tick; with 2.0 it moves
            // every 4 ticks.
            if (timerCount * TIMER_INTERVAL >= _displayTime * 1000)
            {
                if (_displayMode == 0)
                {
                    // Scrolling happens only when more teams are allowed than fit in one frame;
                    // otherwise everything fits and the offset goes back to the first team.
                    if ((_cutoff <= 0 || _cutoff > _scoresPerFrame) && sourceList.Count > _scoresPerFrame)
                    {
                        // teamScorePause is set to 4 by TranslateModule on first display. It holds
                        // the first rows on screen for four steps before scrolling starts.
                        if (teamScorePause > 0)
                            teamScorePause--;	// decrement and do nothing
                        else
                        {
                            currentScoreOffset++;
                            // The offset runs through cutoff + 2 positions, or count + 2 when the
                            // cutoff is 0 or larger than the list; the two extra steps are blank
                            // rows. For example, 5 teams, cutoff 0 and 3 per frame give offsets 0
                            // to 6 before wrapping to 0.
                            if (_cutoff > 0 && _cutoff <= sourceList.Count)
                            {
                                if (currentScoreOffset >= _cutoff + BLANK_LINES)
                                    currentScoreOffset = 0;
                            }
                            else if (currentScoreOffset >= sourceList.Count + BLANK_LINES)
                                currentScoreOffset = 0;
                        }
                    }
                    else
                        currentScoreOffset = 0;
                }
                else
                {
                    if ((_cutoff <= 0 || _cutoff > _scoresPerFrame) && sourceList.Count > _scoresPerFrame)
                    {
                        currentScoreOffset++;
                        // For example, 10 teams, cutoff 0 and 4 per frame give ceil(10 / 4) = 3
                        // pages, so the offset cycles 0, 1, 2. With a cutoff of 6 it is ceil(6 /
                        // 4) = 2 pages.
                        int pageCount = (int)Math.Ceiling((Math.Min(_cutoff > 0 ? _cutoff : sourceList.Count, sourceList.Count)) / (double)_scoresPerFrame);

                        if (_cutoff > 0 && _cutoff <= sourceList.Count)
                        {
                            if (currentScoreOffset >= pageCount)
                                currentScoreOffset = 0;
                        }
                        else if (currentScoreOffset >= pageCount)
                            currentScoreOffset = 0;
                    }
                    else
                        currentScoreOffset = 0;
                }
                timerCount = 1;
            }
            else
                timerCount++;

            // A smarter guy would have made this more generic for all meetmanagers.
            // I don't know if we have more than one, but I don't like creating this list of com ports for every time when there might be only one.
            // Therefore the next part will be hard coded.
            if (AutoRefresh)
            {
                // autoRefreshCount resets to 0 rather than 1, so with a 10 second interval the
                // requests go out 21 ticks (10.5 s) apart.
                if (autoRefreshCount * TIMER_INTERVAL >= AutoRefreshInterval * 1000)
                {
                    // The count is reset even when no meet manager port is set, so a missing port
                    // just skips that request.
                    if (meetManComPort != null)
                        meetManComPort.RequestTeamScores(999, AutoRefreshRequestType);
                    autoRefreshCount = 0;
                }
                else
                    autoRefreshCount++;
            }
        }

        /// <summary>
        /// Maps a 1-based module number to a 0-based index into scores, or to -1 when that module
        /// should be blank, using the offset the timer advances.
        /// </summary>
        public static int TranslateModule(int modIn, TeamScoreData scores)
        {
            if (FirstTimeDisplayed)
            {
                FirstTimeDisplayed = false;
                // BLANK_LINES + BLANK_LINES gives a pause of 4 offset steps, which the timer
                // counts down in scroll mode only.
                teamScorePause = BLANK_LINES + BLANK_LINES;
                currentScoreOffset = 0;
            }
            int modulatedIndex = 0;
            // Page mode adds _scoresPerFrame rows per offset step, with no wrap. With 4 per frame
            // and offset 2, module 2 gives 1 + 8 = 9, the tenth team; with 10 teams, module 3
            // gives 10 and returns -1.
            if (_displayMode == 0)	// Scroll - displays one, then the next and so on
            {
                // For example, 5 teams, cutoff 0 and offset 3: module 1 gives (0 + 3) % 7 = 3, the
                // fourth team. Module 3 gives 5, which is past the last team, so it returns -1 as
                // a blank row.
                if (_cutoff > 0 && _cutoff <= scores.Count && scores.Count > 0)
                    modulatedIndex = (modIn - 1 + currentScoreOffset) % (_cutoff + BLANK_LINES);
                else
                    modulatedIndex = (modIn - 1 + currentScoreOffset) % (scores.Count + BLANK_LINES);
            }
            else // Page - displays an entire page, then goes on thru subsequent pages
                modulatedIndex = modIn - 1 + _scoresPerFrame * currentScoreOffset;

            // Now use the modulatedIndex to determine whether or not to output the appropriate line
            int legitCount;
            // legitCount is the smaller of the cutoff and the list size, or the list size when the
            // cutoff is 0 or less. An empty list therefore returns -1 for every module.
            if (_cutoff > 0)
            {
                if (_cutoff >= scores.Count)
                    legitCount = scores.Count;
                else
                    legitCount = _cutoff;
            }
            else
                legitCount = scores.Count;

            if (modulatedIndex >= legitCount)
                return -1;
            else
                return modulatedIndex;
        }
    }



    /// <summary>
    /// Adds a ScoreThru value to the sortable binding list; as a plain field, assigning it raises
    /// no change notification.
    /// </summary>
    [Serializable]
    internal class TeamScoreData : SortableBindingList<TeamData>
    {
        public int ScoreThru;

        public TeamScoreData()
            : base()
        { }
    }

    /// <summary>
    /// Holds one team's row. Every property setter raises PropertyChanged with the property's name,
    /// even when the new value equals the old one.
    /// </summary>
    [Serializable]
    class TeamData : IComparer, INotifyPropertyChanged, ICloneable
    {
        string _rank = "";
        public string Rank
        {
            get { return _rank; }
            set
            {
                _rank = value;
                NotifyPropertyChanged("Rank");
            }
        }
        string _name = "";
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }
        string _abbreviation = "";
        public string Abbreviation
        {
            get { return _abbreviation; }
            set
            {
                _abbreviation = value;
                NotifyPropertyChanged("Abbreviation");
            }
        }
        double _score;
        public double Score
        {
            get { return _score; }
            set
            {
                _score = value;
                NotifyPropertyChanged("Score");
            }
        }

        #region IComparer Members

        /// <summary>
        /// This is an explicit implementation, so it can be reached only through an IComparer
        /// reference. It orders by Score ascending and throws if either argument is null or not a
        /// TeamData.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            return ((TeamData)x).Score.CompareTo(((TeamData)y).Score);
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone copies every field, including the PropertyChanged delegate, so handlers
        /// subscribed to the original also receive change notifications from the clone.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
    }
}
