/*
 * Holds one pairing row of two items. Tag and direction setters raise PropertyChanged only when
 * the value really changes, so a bound screen refreshes. IDs and item types are plain
 * auto-properties that never raise the event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Valnovex.Spel.ParallelUI
{
    public class RowItem : INotifyPropertyChanged
    {
        private string _ItemTag1;
        private string _ItemTag2;
        private string _Direction;
        /// <summary>
        /// Copies the handler to a local before the null check, so a subscriber leaving between the
        /// check and the call cannot cause a null invocation. With no subscribers, nothing happens.
        /// </summary>
        protected void OnPropertyChanges(string propertyName)
        {
            PropertyChangedEventHandler eventHandler = PropertyChanged;
            if(eventHandler != null)
            {
                eventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string Item2ID { get; set; }
        public string Item1ID { get; set; }
        public string SPID { get; set; }
        public string ItemTag1
        {
            get
            {
                return _ItemTag1;
            }
            set
            {
                // Compares by string value, so assigning "A" twice raises the event once. Changing
                // null to a value, or a value to null, still notifies.
                if (_ItemTag1 != value)
                {
                    _ItemTag1 = value;
                    OnPropertyChanges("ItemTag1");
                }
            }
        }

        public string ItemTag2
        {
            get
            {
                return _ItemTag2;
            }
            set
            {
                if (_ItemTag2 != value)
                {
                    _ItemTag2 = value;
                    OnPropertyChanges("ItemTag2");
                }
            }
        }
        public string Direction
        {
            get
            {
                return _Direction;
            }
            set
            {
                if (_Direction != value)
                {
                    _Direction = value;
                    OnPropertyChanges("Direction");
                }
            }
        }
        /// <summary>
        /// ItemType1 and ItemType2 raise no change event, so a bound view does not refresh when
        /// only these change.
        /// </summary>
        public string ItemType1 { get; set; }

        public string ItemType2 { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

    }
}
