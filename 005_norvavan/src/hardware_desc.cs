/*
 * Holds an id, a title defaulting to "undef" and a description defaulting to empty, and offers
 * property-change notification to listeners.
 */
using System.ComponentModel;

namespace norvavan
{
    public class hardware_desc : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name only when a handler is attached,
        /// since invoking a null event would throw.
        /// </summary>
        protected virtual void OnPropertyChanged(string e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(e));
            }
        }

        public int Id { get; set; }
        public string Titel { get; set; } = "undef";
        public string Desc { get; set; } = "";
    }
}
