/*
 * Keeps the URL passed to its constructor and opens it in the system browser whenever the button
 * is clicked.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RedireccionamientoPage : ContentPage
    {
        private readonly string nuevaurl;

        public RedireccionamientoPage(string nuevaurl)
        {
            InitializeComponent();
            // Kept unchanged for every later click.
            this.nuevaurl = nuevaurl;
        }

        private async void btnUpdate_Clicked(object sender, EventArgs e)
            => await Browser.OpenAsync(nuevaurl);

    }
}
