/*
 * Holds one diver's first name, last name and team. It raises PropertyChanged after every
 * assignment so bound lists and views refresh.
 */
using System;
using System.ComponentModel;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    /// <summary>
    /// MemberwiseClone is a shallow copy, so a clone also carries the original's PropertyChanged
    /// subscribers.
    /// </summary>
    [Serializable]
    class Diver : ICloneable, INotifyPropertyChanged
    {
        string _firstName;
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value;  NotifyPropertyChanged("FirstName"); }
        }

        string _lastName;
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; NotifyPropertyChanged("LastName"); }
        }

        string _team;
        public string Team
        {
            get { return _team; }
            set { _team = value; NotifyPropertyChanged("Team"); }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// The handler list is excluded from serialization, so only the three name strings are
        /// stored.
        /// </summary>
        [field: NonSerialized]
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
