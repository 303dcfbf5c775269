/*
 * Holds a LINQ array-slicing helper and a base class that ties an umsrConfig to property change
 * notification.
 */
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace valleLia.Config
{
    public static class Extensions
    {
        /// <summary>
        /// Skip and Take clamp to the array: {1,2,3,4}.SubArray(1,2) gives {2,3}, SubArray(3,5)
        /// gives {4}, and an offset past the end gives an empty array.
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
        protected virtual void OnPropertyChanged([CallerMemberName] string prop = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        /// <summary>
        /// Raises PropertyChanged for every property, after the bits they read have changed.
        /// </summary>
        public virtual void AllPropertychanged()
        {
            // An empty name is the INotifyPropertyChanged convention that tells bindings to
            // refresh everything.
            OnPropertyChanged("");
        }
    }
}
