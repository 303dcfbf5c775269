using System.Linq;
using System.ComponentModel;

namespace valleLia.Config
{
    /// <summary>
    /// Helper extensions shared by the config types.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Built on Skip/Take, so an offset or length past the end yields a shorter or empty array
        /// instead of throwing.
        /// </summary>
        public static T[] SubArray<T>(this T[] array, int offset, int length)
        {
            return array.Skip(offset).Take(length).ToArray();
        }
    }

    public class umsrBitField : INotifyPropertyChanged
    {
        public umsrConfig config;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
    }
}
