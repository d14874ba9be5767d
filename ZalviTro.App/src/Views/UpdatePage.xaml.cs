/*
 * Shows a page whose handler opens the store address in the system-preferred browser.
 */
#region Start-ups
using ZalviTro.App.Helpers.Constants;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml; 
#endregion

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdatePage : ContentPage
    {
        #region Constructors and destructors

        public UpdatePage()
        {
            // Loads the compiled XAML layout before the page is used.
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// An async void event handler returns to the caller while the browser is still opening.
        /// </summary>
        private async void btnUpdate_Clicked(object sender, EventArgs e)
        {
            // AppConstants.UrlTienda is passed as the address to open.
            await Browser.OpenAsync(AppConstants.UrlTienda, BrowserLaunchMode.SystemPreferred);
        }
    }
}
