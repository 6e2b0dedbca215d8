/*
 * Holds one person as a bindable row. Each setter stores a value only when it differs from the
 * current one, then raises PropertyChanged with the property's name, so bound views refresh and
 * reassigning the same value raises nothing.
 */
using System.ComponentModel;

namespace InfragisticsDataEntryTest
{
    public class Person : INotifyPropertyChanged
    {
        /// <summary>
        /// Gender is stored as a string, not this enum; a member's ToString gives the stored text,
        /// e.g. Male becomes "Male".
        /// </summary>
        public enum Genders
        {
            Male, 
            Female
        }

        #region Properties
        private string _Name;
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        private string _Gender;
        public string Gender
        {
            get
            {
                return _Gender;
            }
            set
            {
                if (_Gender != value)
                {
                    _Gender = value;
                    OnPropertyChanged("Gender");
                }
            }
        }

        private int _Age;
        public int Age
        {
            get
            {
                return _Age;
            }
            set
            {
                // With no change, no event fires; setting Age to 40 twice notifies once.
                if (_Age != value)
                {
                    _Age = value;
                    OnPropertyChanged("Age");
                }
            }
        }
        #endregion

        #region INotifyPropertyChanged Implementation
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; the name passed must match the property's name
        /// for bindings to refresh.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
