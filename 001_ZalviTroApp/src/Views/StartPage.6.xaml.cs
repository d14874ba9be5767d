using FFImageLoading.Transformations;
using ZalviTro.App.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartPage : ContentPage
    {
        /// <summary>
        /// Builds the page from its compiled XAML; templates bind to this page's Transformations
        /// property.
        /// </summary>
        public StartPage()
        {
            InitializeComponent();
        }
    }
}
