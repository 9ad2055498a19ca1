using System;
using System.ComponentModel;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// A synchro start list: team changes are reported through ListChanged, only the title through
    /// PropertyChanged.
    /// </summary>
    [Serializable]
    class SynchroEvent : BindingList<SynchroTeam>, INotifyPropertyChanged
    {
        string _eventTitle;
        public string EventTitle
        {
            get { return _eventTitle; }
            set { _eventTitle = value; NotifyPropertyChanged("EventTitle"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
