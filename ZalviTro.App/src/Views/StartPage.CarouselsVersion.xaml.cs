/*
 * Fills two image carousels and a list with movies fetched over HTTP the first time the page
 * appears, and opens a modal detail page when a carousel image is released. The constructor gives
 * each view an empty collection, and OnAppearing casts each one back and checks Count, so later
 * appearances reuse data already loaded. The three fetches run one after another, each awaited
 * before the next starts.
 */
#pragma warning disable 108

using System;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Net.Http;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartPage : ContentPage
    {
        public StartPage()
        {
            InitializeComponent();
            // OnAppearing casts these sources back to these exact types, so a source of another
            // type would make those casts throw.
            CarouselPeliculas.RotatorSource = new PeliculaCarouselCollection();
            CarouselEstrenos.RotatorSource = new PeliculaCarouselCollection();
            ListaNovedades.ItemsSource = new PeliculaCollection();
            BindingContext = new StartPageViewModel();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            var peliculaCarousel = (PeliculaCarouselCollection)CarouselPeliculas.RotatorSource;
            // If a fetch yields no items, Count stays zero and the same fetch runs again on the
            // next appearance.
            if (peliculaCarousel.Count == 0)
            {
                await peliculaCarousel.FetchPeliculas("peliculas-actualizadas", AppConfiguration.HttpClient);
                CarouselPeliculas.RotatorSource = peliculaCarousel;
            }

            var estrenosCarousel = (PeliculaCarouselCollection)CarouselEstrenos.RotatorSource;
            if (estrenosCarousel.Count == 0)
            {
                await estrenosCarousel.FetchPeliculas("peliculas-estreno", AppConfiguration.HttpClient);
                CarouselEstrenos.RotatorSource = estrenosCarousel;
            }
            
            var listaCollection = (PeliculaCollection)ListaNovedades.ItemsSource;
            if (listaCollection.Count == 0)
            {
                await listaCollection.FetchPeliculas("peliculas-reciente", AppConfiguration.HttpClient);
                ListaNovedades.ItemsSource = listaCollection;
            }
        }

        private async void ItemCarouselImage_OnTouchesReceived(object sender, EventArgs eventArgs)
        {
            var touchEffectEventArgs = (TouchEffectEventArgs)eventArgs;
            // Only the Released phase navigates, so one press-and-release pushes one detail page.
            if (touchEffectEventArgs.Type == TouchActionType.Released)
            {
                // The movie comes from the carousel's SelectedItem, not from the sender, and the
                // view model is cast to Pelicula for the detail page.
                var peliculaVista = (PeliculaViewModel)CarouselPeliculas.SelectedItem;
                var pelicula = (Pelicula) peliculaVista;

                var paginaDetalles = new PeliculaDetalles(pelicula);
                await Navigation.PushModalAsync(paginaDetalles);
            }
        }

        private async void ItemEstrenosCarouselImage_OnTouchesReceived(object sender, EventArgs eventArgs)
        {
            var touchEffectEventArgs = (TouchEffectEventArgs)eventArgs;
            if (touchEffectEventArgs.Type == TouchActionType.Released)
            {
                // Same flow as the first carousel, but reads the premieres carousel's selection.
                var peliculaVista = (PeliculaViewModel)CarouselEstrenos.SelectedItem;
                var pelicula = (Pelicula) peliculaVista;

                var paginaDetalles = new PeliculaDetalles(pelicula);
                await Navigation.PushModalAsync(paginaDetalles);
            }
        }
    }
}
