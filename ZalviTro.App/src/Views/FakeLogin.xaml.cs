/*
 * Gates entry to the app: trimmed entries are matched against two fixed strings; a match replaces
 * the main page with the shell, otherwise a one-second pause, a toast and a re-enabled button
 * follow.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;

namespace ZalviTro.App.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FakeLogin : ContentPage
    {
        private const string _user = "sa";
        private const string _password = "<password>";

        public FakeLogin(bool mostraranuncio = true)
        {
            InitializeComponent();
            // The flag only toggles the announcement label.
            lblAnuncio.IsVisible = mostraranuncio;
        }

        private async void BtnLogin_OnClicked(object sender, EventArgs e)
        {
            // Blocks repeated taps while the check or delay runs.
            btnLogin.IsEnabled = false;

            // Null text counts as empty; the comparison is case-sensitive, so "SA" fails.
            var userok = (txtUsuario.Text ?? "").Trim().Equals(_user);
            var passok = (txtPassword.Text ?? "").Trim().Equals(_password);
            if (userok && passok)
            {
                // Replacing MainPage, rather than pushing, leaves no back navigation to this page.
                Application.Current.MainPage = new AppShell();
            }
            else
            {
                await Task.Delay(1000);
                App.MensajeToast("Invalid credentials");
                btnLogin.IsEnabled = true;
            }
        }

        private void btnAyuda_Clicked(object sender, EventArgs e)
        {
            PreguntasFrecuentesPage preguntasFrecuentes = new PreguntasFrecuentesPage();
            // The push is not awaited; the help page opens modally.
            Navigation.PushModalAsync(preguntasFrecuentes);
        }


    }
}
