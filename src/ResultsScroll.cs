using System;
using System.Timers;

using Welvanix.DisplayLink.CentralCore;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// The scroll/page rule of TeamScores for one results list: a 500 ms timer moves the offset and
    /// TranslateModule maps a display module to a row. SwimmingResults and every Gen7DivingData own
    /// one each.
    /// </summary>
    sealed class ResultsScroll
    {
        const int TIMER_INTERVAL = 500;   // Milliseconds
        const int BLANK_LINES = 2;      // After the last row is shown, how many blanks are shown

        readonly static DisplayLinkCore dlc = DisplayLinkCore.GetDisplayLinkCore();
        readonly System.Timers.Timer displayTimer;
        readonly Func<int> rowCount;

        public bool FirstTimeDisplayed = true;

        int timerCount = 0;
        int pause = 0;
        int currentOffset = 0;   // Scroll: how many positions the list has moved. Page: the page index.

        // _displayMode 0 scrolls the rows one at a time, any other value pages through them '_itemsPerFrame' at a time.
        // _cutoff specifies the number of rows to show (0 or less shows all of them).
        double _displayTime = 0.5;
        int _displayMode = 0;
        int _cutoff = 1;
        int _itemsPerFrame = 1;

        public ResultsScroll(Func<int> rowCount)
        {
            this.rowCount = rowCount;
            displayTimer = new System.Timers.Timer(TIMER_INTERVAL);
            displayTimer.Elapsed += new ElapsedEventHandler(displayTimer_Elapsed);
        }

        /// <summary>
        /// Reads DisplayTime, DisplayMode, CutOff and ItemCount, each followed by keySuffix, from
        /// section, then enables the timer, so the first tick already sees them.
        /// </summary>
        public void InitSettings(string section, string keySuffix)
        {
            _displayTime = dlc.Config.GetValue(section, "DisplayTime" + keySuffix, 0.5);
            _displayMode = dlc.Config.GetValue(section, "DisplayMode" + keySuffix, 0);
            _cutoff = dlc.Config.GetValue(section, "CutOff" + keySuffix, 1);
            _itemsPerFrame = dlc.Config.GetValue(section, "ItemCount" + keySuffix, 1);
            displayTimer.Enabled = true;
        }

        public void Shutdown()
        {
            displayTimer.Enabled = false;
        }

        /// <summary>
        /// The number of rows that may show: the smaller of cutoff and the list size, or the whole
        /// list when cutoff is 0 or less.
        /// </summary>
        int ShownRows(int count)
        {
            return (_cutoff > 0 && _cutoff < count) ? _cutoff : count;
        }

        void displayTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Tick();
        }

        /// <summary>
        /// One timer tick, as in TeamScores: the offset moves once every display time, only when
        /// more rows may show than fit in one frame. Scrolling holds for the pause set on first
        /// display and wraps after BLANK_LINES blank positions; paging wraps after the last page.
        /// The wrap also catches an offset left beyond the end by a list that shrank, and a list
        /// that now fits in one frame goes back to its first row.
        /// </summary>
        internal void Tick()
        {
            int count = rowCount();
            if (timerCount * TIMER_INTERVAL >= _displayTime * 1000)
            {
                if ((_cutoff <= 0 || _cutoff > _itemsPerFrame) && count > _itemsPerFrame)
                {
                    if (_displayMode == 0)
                    {
                        if (pause > 0)
                            pause--;
                        else if (++currentOffset >= ShownRows(count) + BLANK_LINES)
                            currentOffset = 0;
                    }
                    else if (++currentOffset >= Math.Ceiling(ShownRows(count) / (double)_itemsPerFrame))
                        currentOffset = 0;
                }
                else
                    currentOffset = 0;
                timerCount = 1;
            }
            else
                timerCount++;
        }

        /// <summary>
        /// Maps a 1-based display module number to a 0-based row index, or to -1 when that module
        /// should be blank. The first call after FirstTimeDisplayed is set restarts from the first
        /// row and holds it for four advances (scroll mode).
        /// </summary>
        public int TranslateModule(int modIn)
        {
            if (FirstTimeDisplayed)
            {
                FirstTimeDisplayed = false;
                pause = BLANK_LINES + BLANK_LINES;
                currentOffset = 0;
            }
            int shown = ShownRows(rowCount());
            int modulatedIndex;
            if (_displayMode == 0)	// Scroll - displays one, then the next and so on
                modulatedIndex = (modIn - 1 + currentOffset) % (shown + BLANK_LINES);
            else // Page - displays an entire page, then goes on thru subsequent pages
                modulatedIndex = modIn - 1 + _itemsPerFrame * currentOffset;

            if (modulatedIndex < 0 || modulatedIndex >= shown)
                return -1;
            else
                return modulatedIndex;
        }
    }
}
