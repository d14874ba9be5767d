/*
 * Shows a usage-policy screen and lets the user accept it. Each time the page appears, its web
 * view loads a remote policy text, and a failed or timed-out load is retried. Accepting records
 * the choice through App.PoliticasUso and replaces the main page with the app shell. Rejecting
 * only shows an alert, so the user stays on this page. A separate link opens a policy page in the
 * system browser.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Application = Xamarin.Forms.Application;


namespace ZalviTro.App.Views
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class PolicyPage : ContentPage
    {
        public PolicyPage()
        {
            InitializeComponent();

            // The page is its own binding context, so bindings in the XAML resolve against this
            // class.
            this.BindingContext = this;

            // The web source is set on every appearance, so coming back to the page loads the text
            // again.
            this.Appearing += PolicyPage_Appearing;
        }

        void PolicyPage_Appearing(object sender, EventArgs e)
        {
            webview.Source = "https://justpaste.it/3vgtn";
        }

        private void BtnAceptar_OnClicked(object sender, EventArgs e)
        {
            try
            {
                App.PoliticasUso.AceptarPoliticas();

                // This is reached only if AceptarPoliticas returns without throwing; otherwise the
                // toast shows the error and the policy page stays in place.
                Application.Current.MainPage = new AppShell();
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
            finally
            {
                // This runs whether acceptance succeeded or not, so the button always ends up
                // enabled.
                btnAceptar.IsEnabled = true;
            }
        }

        private void BtnRechazar_OnClicked(object sender, EventArgs e)
        {
            try
            {

                // The alert is not awaited, and nothing changes the main page, so rejecting leaves
                // the user here.
                DisplayAlert("PelisPlus Max", "No podemos permitir un acceso al rechazar los términos", "OK");
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        #region Eventos WebView
        private void WebView_OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            if (e.Result == WebNavigationResult.Timeout || e.Result == WebNavigationResult.Failure)//webview not loaded
            {
                // Only a failure or a timeout triggers a reload of the same source; a successful
                // or cancelled navigation is left alone.
                webview.Reload();//attempt to reload webview.
            }
        }
        #endregion

        private async void Link_OnClicked(object sender, EventArgs e)
        {
            await Browser.OpenAsync("http://site.example/pelisplusmax/policy.html");
        }

    }
}
