/*
 * Lists the user's bookmarked movies, newest first. Each time the page appears it reads the saved
 * ids and their save dates through MarcadoresDAO, fetches previews for those ids from
 * App.PeliculasClient (retrying on cancellation), and copies each save date onto its preview
 * before binding the sorted list. With no saved entries, only the not-found frame is shown.
 * Tapping an item opens its detail page, and the button opens the history page.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ZalviTro.SDK;
using Polly;
using Polly.Retry;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZalviTro.App.DataAccess;
using ZalviTro.App.Models;
using Xamarin.CommunityToolkit.ObjectModel;
using FFImageLoading.Transformations;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MarcadosPage : ContentPage
    {
        /// <summary>
        /// Retries only on OperationCanceledException, up to App.RetryTimes extra attempts; any
        /// other error goes straight to the catch in the Appearing handler.
        /// </summary>
        private readonly AsyncRetryPolicy<ICollection<ZalviTro.SDK.PeliculaPreviewDTO>> _retryPolicy;
        private ObservableCollection<ZalviTro.SDK.PeliculaPreviewDTO> _model;

        public ObservableCollection<ZalviTro.SDK.PeliculaPreviewDTO> Model
        {
            get
            {
                return this._model;
            }
            set
            {
                this._model = value;
                // The handler replaces the whole collection instead of editing it, so this
                // notification is what makes the bound list refresh.
                this.OnPropertyChanged(nameof(Model));
            }
        }

        public List<FFImageLoading.Work.ITransformation> Transformations { get; set; } =
            new List<FFImageLoading.Work.ITransformation>();

        public MarcadosPage()
        {
            this.InitializeComponent();
            // The page is its own binding context, so the XAML binds to Model and Transformations
            // directly.
            this.BindingContext = this;
            this.Appearing += MarcadosPage_Appearing;
            this._retryPolicy = Policy<ICollection<ZalviTro.SDK.PeliculaPreviewDTO>> 
                .Handle<OperationCanceledException>() 
                .RetryAsync(App.RetryTimes);

           this.AdmobBanner.HeightRequest = 0;
        }

        /// <summary>
        /// Runs on every appearance, so the list reloads whenever the user returns to this page.
        /// Errors are caught here and shown as a toast.
        /// </summary>
        private async void MarcadosPage_Appearing(object sender, EventArgs e)
        {
            try
            {
                MarcadoresDAO contenedorDeFav = new MarcadoresDAO();
                var favs = await contenedorDeFav.ObtenerPeliculasGuardadas();


                if (favs.Any())
                {
                    // The OfType check stops repeated appearances from adding a second blur.
                    if (App.DifuminarPortadas && !this.Transformations.OfType<BlurredTransformation>().Any())
                    {
                        this.Transformations.Add(new BlurredTransformation(120));
                        OnPropertyChanged(nameof(Transformations));
                    }

                    var peliculas =
                        await this._retryPolicy.ExecuteAsync(async () =>
                            await App.PeliculasClient.ObtenerPeliculasPorIdV2Async(favs.Select(s => s.peliculaid)));

                    // ToDictionary throws on a duplicate PeliculaId. Saved ids the client did not
                    // return are skipped by the ContainsKey check.
                    var d = peliculas.ToDictionary(k => k.PeliculaId);
                    foreach (var f in favs)
                    {
                        if (d.ContainsKey(f.peliculaid))
                        {
                            d[f.peliculaid].FechaMarcadoFav = f.fecharegistro;
                        }
                    }

                    this.Model = 
                        new ObservableCollection<ZalviTro.SDK.PeliculaPreviewDTO>(peliculas.OrderByDescending(o => o.FechaMarcadoFav));
                }

                // Both flags come from favs, so exactly one frame is visible. When favs is empty,
                // Model keeps whatever it held before.
                frameNotFound.IsVisible = !favs.Any();
                frameResultados.IsVisible = favs.Any();
            }
            catch (Exception exception)
            {
                App.MensajeToast(exception.Message);
            }
        }

        private void ListViewPopulares_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {          
            var item = (ZalviTro.SDK.PeliculaPreviewDTO)e.ItemData;
            var fichaPelicula = new FichaPelicula(Navigation, item.Guid);
            this.Navigation.PushAsync(fichaPelicula);
        }

        private void BtnHistorial_OnClicked(object sender, EventArgs e)
        {
            var historialPage = new HistorialPage(this.Navigation) {Title = "Historial"};
            this.Navigation.PushAsync(historialPage);
        }
    }
}
