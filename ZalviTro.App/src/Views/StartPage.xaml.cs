/*
 * Shows the start screen's movie catalog, loaded over the network each time the page appears. The
 * page binds to itself and exposes the loaded data through Model. OnAppearing runs CargarData,
 * which checks that the usage policies were accepted and then calls Init. Init fetches the data
 * under a retry policy and then maybe shows a popup ad. The result of CargarData decides whether
 * the loading panel gives way to the content, a maintenance panel or a retry button. Tap handlers
 * open a movie's detail page, or push info, FAQ and profile pages as modals.
 */
using ZalviTro.App.Helpers.Constants;
using ZalviTro.SDK;
using Plugin.StoreReview;
using Polly;
using Polly.Retry;
using Syncfusion.SfRotator.XForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartPage : ContentPage
    {
        #region propiedades
        /// <summary>
        /// The setter raises PropertyChanged, so bindings to Model refresh when Init swaps in a
        /// whole new object.
        /// </summary>
        public DataInicioV2Dto Model
        {
            get { return _model; }
            set
            {
                _model = value;
                OnPropertyChanged(nameof(Model));
            }
        }

        public List<FFImageLoading.Work.ITransformation> Transformations { get; set; }
            = new List<FFImageLoading.Work.ITransformation>();
        private readonly AsyncRetryPolicy<DataInicioV2Dto> _retryPolicy;
        private DataInicioV2Dto _model;
        #endregion
        public StartPage()
        {
            try
            {
                InitializeComponent();

                // Gives the bindings an object to read before the first load finishes.
                Model = new DataInicioV2Dto();

                // Only OperationCanceledException is retried, which is how HttpClient timeouts
                // surface; other failures reach Init at once and become a false result. With
                // RetryTimes = 5 the call runs at most six times.
                _retryPolicy = Policy<DataInicioV2Dto>
                .Handle<OperationCanceledException>()
                .RetryAsync(App.RetryTimes, (ex, at) => { });

                // Bindings in the XAML resolve against the page itself, which is why Model and
                // Transformations are properties.
                this.BindingContext = this;

                // This runs on every appearance, so the data reloads whenever the user navigates
                // back to this page.
                this.Appearing += OnAppearing;

                // The flag is read only here, so a rating made later takes effect when a new
                // StartPage is created.
                if (!Preferences.Get("application_rated", false))
                {
                    // Asked on the UI thread once the page is shown, where DisplayAlert in
                    // CheckAppCountAndRate can show its dialog.
                    this.Appearing += async (s, e) => await CheckAppCountAndRate();
                }
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        async Task CheckAppCountAndRate()
        {
            try
            {
                // All three checks must pass. The counter is reset to 0 before the dialog is
                // shown, so answering "No" means no new prompt until the counter reaches 5 again.
                if (Constants.tipoTiendaPublicacion == TipoTiendaPublicacion.GooglePlay
                    && Preferences.Get("application_counter", 0) >= 5
                    && CrossStoreReview.IsSupported)
                {
                    Preferences.Set("application_counter", 0);
                    var respuesta = await DisplayAlert("Califica esta app", "¿Te gusta esta aplicación?, déjanos una calificación en la PlayStore", "Si", "No");
                    if (!respuesta) return;

                    if (CrossStoreReview.IsSupported)
                        await CrossStoreReview.Current.RequestReview(false);
                    else
                        await Browser.OpenAsync(AppConstants.UrlTienda, BrowserLaunchMode.SystemPreferred);

                    // Set only after the review request returns. If the request throws, the catch
                    // skips this line, and the prompt can appear again later.
                    Preferences.Set("application_rated", true);
                }
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        static async Task CheckPopupAd()
        {
            try
            {
                // The counter defaults to 1. When it is at 4 or more, the method waits, resets the
                // counter to 1 and shows the ad; at 3 it returns at once.
                var current = Preferences.Get("application_login_counter", 1);

                if (current < 4) return;

                //delay para fines de presentacion
                await Task.Delay(1000);

                Preferences.Set("application_login_counter", 1);
                App.ShowPopupAd();
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        async Task CargarData()
        {
            try
            {
                // Even on this early return the finally block still runs, so the loading panel is
                // hidden.
                if (!App.PoliticasUso.PoliticasAceptadas()) return;



                if (!await Init())
                {
                    btnReintentar.IsVisible = true;
                    App.MensajeToast("No se pudo conectar");
                    return;
                }
                else
                {
                    btnReintentar.IsVisible = false;
                }

            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
            finally
            {
                // If Init failed, Model keeps its earlier value, so these panels reflect the last
                // data that loaded. An empty Drama list shows the maintenance panel instead of the
                // content.
                pLoading.IsVisible = false;
                //Si esta el modelo quiere decir que ya todas las anteriores tambien estan cargadas
                if (Model.Drama != null)
                {
                    pContenido.IsVisible = Model.Drama.Any();
                    pMantenimiento.IsVisible = !Model.Drama.Any();
                }
            }
        }

        async void OnAppearing(object sender, EventArgs e)
        {
            // Clears the selection highlight on the fifteen lists before the reload.
            lvRecientes.SelectionBackgroundColor = Color.Transparent;
            lvTopPeliculas.SelectionBackgroundColor = Color.Transparent;
            lvTopSeries.SelectionBackgroundColor = Color.Transparent;
            lvClasicos.SelectionBackgroundColor = Color.Transparent;
            lvMejorCalificados.SelectionBackgroundColor = Color.Transparent;
            lvAccion.SelectionBackgroundColor = Color.Transparent;
            lvAnimacion.SelectionBackgroundColor = Color.Transparent;
            lvCienciaFiccion.SelectionBackgroundColor = Color.Transparent;
            lvComedia.SelectionBackgroundColor = Color.Transparent;
            lvDocumental.SelectionBackgroundColor = Color.Transparent;
            lvDrama.SelectionBackgroundColor = Color.Transparent;
            lvTerror.SelectionBackgroundColor = Color.Transparent;
            lvGuerra.SelectionBackgroundColor = Color.Transparent;
            lvRomance.SelectionBackgroundColor = Color.Transparent;
            lvRandom.SelectionBackgroundColor = Color.Transparent;
            await CargarData();
        }

        async Task<bool> Init()
        {
            try
            {

                // A new client is built on each load and stored on App, where other pages can use
                // it.
                App.PeliculasClient = new PeliculasClient(WSConstants.HttpClientPelisFree);
                // Model is assigned only if a call succeeds. If all attempts fail, the exception
                // lands in the catch below and Model is unchanged.
                Model = await _retryPolicy.ExecuteAsync(async () =>
                {
                    return await App.PeliculasClient.ObtenerDataInicioV2Async(App.Catalogo);
                });

                // CheckPopupAd catches its own exceptions, so a failure there still lets Init
                // report success.
                await CheckPopupAd();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        void ListViewPopulares_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            try
            {
                // An item of another type throws InvalidCastException, and the catch turns it into
                // a toast.
                var pop = (PeliculaSmallPreviewDTO)e.ItemData;
                var page = new FichaPelicula(Navigation, pop.Guid);
                Navigation.PushAsync(page, true);
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        void BtnInfo_OnClicked(object sender, EventArgs e)
        {
            try
            {
                var p = new InfoPage();
                Navigation.PushModalAsync(p);
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        async void BtnReintentar_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // Loading is shown again here because CargarData only hides it, in its finally
                // block.
                btnReintentar.IsVisible = false;
                pLoading.IsVisible = true;
                await CargarData();
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        void Rotator_OnItemTapped(object sender, EventArgs e)
        {
            try
            {
                var r = (SfRotator)sender;
                if (r != null)
                {
                    // SelectedIndex indexes into Destacados. If Destacados is null or the index is
                    // out of range, the exception is caught and shown as a toast.
                    var pelicula = Model.Destacados.ToArray()[r.SelectedIndex];
                    var page = new FichaPelicula(Navigation, pelicula.Guid);
                    Navigation.PushAsync(page, true);
                }
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        void btnFaq_Clicked(object sender, EventArgs e)
        {
            var page = new PreguntasFrecuentesPage();
            Navigation.PushModalAsync(page, true);
        }

        void btnAdManager_Clicked(object sender, EventArgs e)
        {

        }

        void btnUserInfo_Clicked(object sender, EventArgs e)
        {
            // The profile page receives this page's Navigation, unlike the FAQ page pushed in
            // btnFaq_Clicked.
            var page = new UserProfilePage(Navigation);
            Navigation.PushModalAsync(page, true);
        }


    }
}
