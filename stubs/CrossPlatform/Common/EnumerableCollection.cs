// Stands in for the outside cross-platform library's bindable collection (not served).
using System.Collections.ObjectModel;

namespace DYMO.CrossPlatform.Common
{
    public class EnumerableCollection<T> : ObservableCollection<T>
    {
    }
}
