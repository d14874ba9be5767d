/*
 * Shows a maintenance message, with optional exception details, and lets the user retry by
 * restarting at IntroPage until App's shared retry counter reaches five.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MantenimientoPage : ContentPage
    {
        public MantenimientoPage(string mensaje, string excepcion = null)
        {
            InitializeComponent();

            lblMensaje.Text = mensaje;

            // A null or blank exception text leaves the details label as the XAML sets it.
            if (!string.IsNullOrWhiteSpace(excepcion))
            {
                lblExcepcion.IsVisible = true;
                lblExcepcion.Text = "Detalles: " + excepcion;
            }
        }

        void btnReintentar_Clicked(object sender, EventArgs e)
        {
            // The counter lives on App, so it persists across new instances of this page.
            if (App.IntentosReconexion < 5)
            {
                ++App.IntentosReconexion;

                Application.Current.MainPage = new IntroPage();
            }
            else
            {
                App.MensajeToast("Máximo de intentos alcanzado");
                btnReintentar.IsEnabled = false;
            }
        }
    }
}
