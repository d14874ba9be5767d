// Stands in for Xamarin.CommunityToolkit: the XCT.Init its initializer calls and the ObjectModel namespace the pages import.
using System.Collections.ObjectModel;

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        /// <summary>Keeps the toolkit assembly referenced; there is nothing to set up off a phone.</summary>
        public static void Init() { }
    }
}

namespace Xamarin.CommunityToolkit.ObjectModel
{
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
    }
}
