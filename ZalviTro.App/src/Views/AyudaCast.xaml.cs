/*
 * Code-behind for a Xamarin.Forms page whose content is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AyudaCast : ContentPage
	{
		public AyudaCast ()
		{
			// Builds the XAML layout; named elements stay null before this call.
			InitializeComponent ();
		}
	}
}
