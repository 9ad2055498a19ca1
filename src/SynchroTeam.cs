using System;
using System.ComponentModel;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// One synchro team (a grid row in the Synchro window): abbreviation, name and the two lines of
    /// athlete names.
    /// </summary>
    [Serializable]
    class SynchroTeam : ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// Every setter raises PropertyChanged, even when the new value equals the old one.
        /// </summary>
        string _teamAbbrev;
        public string TeamAbbrev
        {
            get { return _teamAbbrev; }
            set { _teamAbbrev = value; NotifyPropertyChanged("TeamAbbrev"); }
        }

        string _teamName;
        public string TeamName
        {
            get { return _teamName; }
            set { _teamName = value; NotifyPropertyChanged("TeamName"); }
        }

        string _athletes1;
        public string Athletes1
        {
            get { return _athletes1; }
            set { _athletes1 = value; NotifyPropertyChanged("Athletes1"); }
        }

        string _athletes2;
        public string Athletes2
        {
            get { return _athletes2; }
            set { _athletes2 = value; NotifyPropertyChanged("Athletes2"); }
        }

        public object Clone()
        {
            // The copy is shallow. The string fields are immutable, so the copy edits
            // independently. The event's delegate field is copied as well, so the copy notifies
            // the original's subscribers.
            return MemberwiseClone();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string name)
        {
            // With no subscriber attached, the event is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
