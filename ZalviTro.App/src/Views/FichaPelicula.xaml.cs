/*
 * Shows the details of one film or series, identified by a Guid, and lets the user play, download,
 * bookmark, report or subscribe to it; the page is its own binding context, so the XAML binds to
 * its properties. On each appearance the record is fetched once through a retry policy, and the
 * controls are set by Tipo: a series gets a season picker and an episode list marked from the
 * visits stored in MarcadoresDAO, while a film has its visit recorded. Play requests go from the
 * popup through OnVerVideo to VerVideo. VerVideo resolves the video URL and the saved position and
 * hands a VideoDataToDisplay to App.DataDisplay. btnVerIndicator.IsBusy serves as the flag that a
 * load is under way, and the shared HttpClient gets a fresh bearer header before each
 * PeliculasClient is built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using ZalviTro.App.DataAccess;
using ZalviTro.App.Models;
using ZalviTro.SDK;
using Polly;
using Polly.Retry;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FichaPelicula : ContentPage
    {
        /// <summary>
        /// The three retry policies, built in the constructor, retry App.RetryTimes times only on
        /// OperationCanceledException; any other exception reaches the caller's catch block on the
        /// first failure.
        /// </summary>
        private readonly AsyncRetryPolicy<ICollection<TemporadaDTO>> _retryPolicyTemporadas;
        private readonly AsyncRetryPolicy<VideoUrlResponse> _retryPolicyUrlVideoResponse;
        private readonly AsyncRetryPolicy<PeliculaDTO> _retryPolicyFicha;
        private readonly MarcadoresDAO _dao;
        private readonly INavigation _nav;
        private readonly Guid _peli;
        /// <summary>
        /// Ids of the episodes already visited, read from the DAO when a series is first loaded;
        /// the TemporadaElegida setter checks each episode against this list, so it is filled
        /// before the first season is chosen.
        /// </summary>
        private List<long> _episodiosVisitados;
        private PeliculaDTO _model;
        private ObservableCollection<TemporadaDTO> _temporadasModel;
        /// <summary>
        /// Incremented once for each VerVideo call that gets past URL resolution; once it is above
        /// 3, the finally block in VerVideo subscribes to the title's topic.
        /// </summary>
        private int counter;
        /// <summary>
        /// Space reserved for the ad banner: 80 whenever the app is not ad-free, even if no banner
        /// was added, and 0 otherwise.
        /// </summary>
        private int _altoBannerAd;
        private TemporadaDTO _temporadaElegida;
        private ObservableCollection<EpisodioDTO> _modelEpisodios;
        private EpisodioDTO _episodioElegido;
        private bool _permiteMasOpciones;
        private ObservableCollection<ServidoresopcionalDTO> _servidoresOpcionales;

        /// <summary>
        /// Computed from Model.Top, so the Model setter raises this property's change notification
        /// itself.
        /// </summary>
        public bool EstaEnTop
        {
            get => Model != null && !string.IsNullOrEmpty(Model.Top);
        }
        public ObservableCollection<TemporadaDTO> TemporadasModel
        {
            get => _temporadasModel;
            set
            {
                _temporadasModel = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<ServidoresopcionalDTO> ServidoresOpcionales
        {
            get => _servidoresOpcionales;
            set
            {
                _servidoresOpcionales = value;
                OnPropertyChanged();
            }
        }

        public int AltoBannerAd
        {
            get => _altoBannerAd;
            set
            {
                _altoBannerAd = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Besides storing the season, the setter sets each episode's Visitado flag by membership
        /// in _episodiosVisitados and rebuilds ModelEpisodios ordered by Nroitem. For example,
        /// episodes with Nroitem 3, 1 and 2 are listed as 1, 2, 3. A null value only notifies and
        /// leaves the previous episode list in place.
        /// </summary>
        public TemporadaDTO TemporadaElegida
        {
            get => _temporadaElegida;
            set
            {
                _temporadaElegida = value;
                OnPropertyChanged();
                if (value == null) return;
                foreach (var episodio in value.EpisodioCmds)
                {
                    episodio.Visitado = _episodiosVisitados.Contains(episodio.Episodioid);
                }

                ModelEpisodios = new ObservableCollection<EpisodioDTO>(value.EpisodioCmds.OrderBy(o => o.Nroitem));
            }
        }

        public PeliculaDTO Model
        {
            get => _model;
            set
            {
                _model = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(EstaEnTop));
            }
        }

        /// <summary>
        /// The setter sizes lvCapitulos at 40 units per episode, so 12 episodes give a height of
        /// 480.
        /// </summary>
        public ObservableCollection<EpisodioDTO> ModelEpisodios
        {
            get => _modelEpisodios;
            set
            {
                _modelEpisodios = value;
                OnPropertyChanged();
                lvCapitulos.HeightRequest = value.Count * 40;
            }
        }

        public EpisodioDTO EpisodioElegido
        {
            get => _episodioElegido;
            set
            {
                _episodioElegido = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts empty, and this class never adds to it.
        /// </summary>
        public List<ITransformation> Transformations { get; set; } = new List<ITransformation>();

        /// <summary>
        /// nav is kept for pushing the cast help page modally, and peli is the Guid used to fetch
        /// the record while Model is still null.
        /// </summary>
        public FichaPelicula(INavigation nav, Guid peli)
        {
            InitializeComponent();
            _nav = nav;
            _peli = peli;
            BindingContext = this;
            Appearing += FichaPelicula_Appearing;
            Disappearing += FichaPelicula_Disappearing;
            _dao = new MarcadoresDAO();
            // Each policy retries only cancellations, so a timed-out request is repeated but a
            // server error is not.
            _retryPolicyTemporadas = Policy<ICollection<TemporadaDTO>>.Handle<OperationCanceledException>().RetryAsync(App.RetryTimes);
            _retryPolicyUrlVideoResponse = Policy<VideoUrlResponse>.Handle<OperationCanceledException>().RetryAsync(App.RetryTimes);
            _retryPolicyFicha = Policy<PeliculaDTO>.Handle<OperationCanceledException>().RetryAsync(App.RetryTimes);
            // The banner control is added only when the app is not ad-free and media display is
            // not restricted. In the ad-free case the banner's height is forced to 0 as well.
            if (!App.AdFree)
            {
                if (!App.RestringirVisualizacionMedia)
                {
                    AdmobBanner.Children.Add(
                        DataAccess.Utils.ObtenerAnuncioBanner(false));
                }
                AltoBannerAd = 80;
            }
            else
            {
                AltoBannerAd = 0;
                AdmobBanner.HeightRequest = 0;
            }
        }

        public bool PermiteMasOpciones
        {
            get => _permiteMasOpciones;
            set
            {
                _permiteMasOpciones = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Closes the options popup so that it is not still open when the page appears again, for
        /// example after returning from the player.
        /// </summary>
        private void FichaPelicula_Disappearing(object sender, EventArgs e)
        {
            popupLayout.IsOpen = false;
        }

        private void FichaPelicula_Appearing_Ads(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every appearance, including the return from the player. The network fetch
        /// happens only while Model is null, so later appearances reuse the loaded record. As an
        /// async void handler, it catches every exception, restores the play indicator and shows
        /// the message as a toast.
        /// </summary>
        private async void FichaPelicula_Appearing(object sender, EventArgs e)
        {
            try
            {
                if (ParentPage != null) ParentPage.Title = "Película";

                // Visibility is provisional until Model is known. The play button shows when there
                // is no record yet or it has no Guidpelicula, and the picker shows only for a
                // series.
                btnVerPelicula.IsVisible = Model == null || !Model.Guidpelicula.HasValue;
                pickerTemporadas.IsVisible = Model != null && Model.Tipo == Tipo.Serie;

                if (Model == null)
                {
                    // The token is obtained before the busy indicator is shown, so a failure here
                    // goes straight to the catch block.
                    var token = await DataAccess.Utils.ConstruirToken();

                    btnVerIndicator.IsBusy = btnVerIndicator.IsVisible = true;
                    btnVerPelicula.IsVisible = false;
                    btnVerImagen.IsVisible = false;

                    // The header is set on the shared HttpClient right before every
                    // PeliculasClient is created in this class, so each request carries a freshly
                    // built token.
                    WSConstants.HttpClientPelisFree.DefaultRequestHeaders.Authorization =
                        new AuthenticationHeaderValue("Bearer", token.Token);

                    var client = new PeliculasClient(WSConstants.HttpClientPelisFree);
                    // A cancelled fetch is retried by _retryPolicyFicha; when it succeeds, the
                    // Model setter also refreshes EstaEnTop.
                    Model = await _retryPolicyFicha.ExecuteAsync(() => client.ObtenerPeliAsync(_peli));

                    btnVerIndicator.IsBusy = btnVerIndicator.IsVisible = false;
                    btnVerImagen.IsVisible = true;
                }
                if (Model != null)
                {
                    // Once the record is known, the play button is shown only for a film.
                    // PermiteMasOpciones is true only for a non-null, non-empty server list,
                    // because null?.Count > 0 evaluates to false.
                    btnVerPelicula.IsVisible = Model.Tipo == Tipo.Pelicula;
                    PermiteMasOpciones = Model.ServidoresOpcionales?.Count > 0;
                    pickerTemporadas.IsVisible = Model.Tipo == Tipo.Serie;
                    await IconoMarcador();
                }

                // A series with no seasons falls into the else branch and is treated like a film
                // there.
                if (Model != null && Model.Tipo == Tipo.Serie && Model.Temporadas.Count > 0)
                {
                    // Filled once: coming back (from the player) keeps the chosen season and
                    // episode.
                    if (TemporadasModel == null)
                    {
                        // The cover is fetched twice, once with blur, color-spot and effects
                        // transformations and once plain; here the two downloads run one after the
                        // other.
                        await DataAccess.Utils.DescargarImagen(Model.Urlimagenportada, new List<ITransformation>
                        {
                            new BlurredTransformation(),
                            new ColorSpotTransformation(),
                            new EffectsTransformation()
                        });
                        await DataAccess.Utils.DescargarImagen(Model.Urlimagenportada);
                        _episodiosVisitados = await _dao.ObtenerEpisodiosVisitados(Model.Peliculaid);
                        // The episode choice is cleared so that no stale episode from an earlier
                        // load stays selected.
                        EpisodioElegido = null;
                        // Assigning TemporadaElegida also rebuilds ModelEpisodios through its setter,
                        // so the episode list follows the first season in the list as received, while
                        // the picker is sorted by season number; the picker is filled first, since a new
                        // list clears its selection (and, through the binding, TemporadaElegida).
                        TemporadasModel =
                            new ObservableCollection<TemporadaDTO>(Model.Temporadas.OrderBy(o => o.Numerotemporada));
                        TemporadaElegida = Model.Temporadas.FirstOrDefault();
                    }
                }
                else
                {
                    // Runs on every appearance, so each return to a film's page records the visit
                    // again.
                    if (Model != null && Model.Guidpelicula != null)
                    {
                        MarcadoresDAO dao = new MarcadoresDAO();
                        await dao.RegistrarPeliculaVisitada(new PeliculaVisitadaDto
                        {
                            guid = Model.Guidpelicula.Value,
                            peliculaid = Model.Peliculaid,
                        });
                        // The transformed download is started without awaiting it, so it overlaps
                        // the plain one; awaiting peliculaTask afterwards still brings its
                        // exceptions to the catch block.
                        var peliculaTask = DataAccess.Utils.DescargarImagen(Model.Urlimagenportada, new List<ITransformation>
                        {
                            new BlurredTransformation(),
                            new ColorSpotTransformation(),
                            new EffectsTransformation()
                        });
                        await DataAccess.Utils.DescargarImagen(Model.Urlimagenportada);
                        await peliculaTask;
                    }
                    
                }
                // The topic subscription happens only when media display is not restricted and
                // App.PermitirPublicidadBuscarWVideos is set, and only if the topic is not already
                // subscribed.
                if (!App.RestringirVisualizacionMedia)
                {
                    if (App.PermitirPublicidadBuscarWVideos && !DataAccess.Utils.EstaSubscrito(Model.Guidpelicula.ToString()))
                    {
                        DataAccess.Utils.Subscribirse(Model.Guidpelicula.ToString());
                    }
                }
            }
            catch (Exception exception)
            {
                btnVerIndicator.IsBusy = btnVerIndicator.IsVisible = false;
                btnVerImagen.IsVisible = true;
                App.MensajeToast(exception.Message);
            }
        }

        /// <summary>
        /// Reads the bookmark state from the DAO and sets the matching icon. It is called on
        /// appearance and after each toggle, so the icon always follows the stored state.
        /// </summary>
        private async Task IconoMarcador()
        {
            var response = await _dao.TieneMarcador(Model.Peliculaid);
            if (response)
            {
                btnMarcador.IconImageSource = "BookmarkActive.png";
                return;
            }
            btnMarcador.IconImageSource = "BookmarkInactive.png";
        }
        

        /// <summary>
        /// Ignored while a video load is in progress; otherwise it opens the options popup.
        /// </summary>
        private void BtnVerPelicula_OnClicked(object sender, EventArgs e)
        {
            if (btnVerIndicator.IsBusy) return;
            popupLayout.Show(false);
        }

        /// <summary>
        /// guid identifies the film or episode whose video is resolved and whose saved position is
        /// read, and titulo is the title passed to the player. Steps: close the popup, get a token,
        /// show the indicator, fetch the video info with retries, read the position, resolve the
        /// playable URLs for that position, then store and start a new App.DataDisplay.
        /// </summary>
        private async Task VerVideo(VerVideoOpcion opcion, Guid guid, string titulo)
        {
            // A second request while one is loading is ignored, before the try, so the finally
            // block below does not reset the indicator of the load still under way.
            if (btnVerIndicator.IsBusy) return;
            try
            {
                popupLayout.IsOpen = false;
                var token = await DataAccess.Utils.ConstruirToken();

                btnVerIndicator.IsBusy = btnVerIndicator.IsVisible = true;
                btnVerImagen.IsVisible = false;
                // For a series, the episode list is swapped for a loading panel during the load,
                // so no other episode can be tapped meanwhile.
                if (Model.Tipo == Tipo.Serie)
                {
                    pCapitulosLoading.IsVisible = true;
                    frameCapitulos.IsVisible = false;
                }
                MarcadoresDAO dao = new MarcadoresDAO();
                WSConstants.HttpClientPelisFree.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", token.Token);
                var client = new PeliculasClient(WSConstants.HttpClientPelisFree);
                var videoinfo = await _retryPolicyUrlVideoResponse.ExecuteAsync(async () => await client.ObtnerUrlVideoPorPeliculaIdAsync(guid));
                // The saved position goes both to ObtenerUrlMp4 and into the content, so playback
                // can resume where it stopped.
                float curpos = await dao.ObtenerPosicionVideo(guid);
                List<DataAccess.Utils.RespuestaProcesoVideo> vurl =
                    await DataAccess.Utils.ObtenerUrlMp4(videoinfo, curpos);
                VideoInfoContent content =
                    new VideoInfoContent {Content = vurl, Posicion = curpos};
                counter++;
                App.DataDisplay = new VideoDataToDisplay(
                    this.Navigation,
                    content,
                    opcion,
                    guid,
                    titulo,
                    Model.Urlimagenportada.ToLower());
                // App.DataDisplay is replaced on every playback, so only the latest request is
                // kept there.
                await App.DataDisplay.VerVideo();
            }
            catch (Exception e)
            {
                // Any failure in the chain, from the token to the player, ends here as a single
                // toast.
                App.MensajeToast("Lo sentimos no se puede cargar el video. \n"+ e.Message);
            }
            finally
            {
                // Runs on success and on failure, so the play button and the episode list always
                // come back.
                btnVerIndicator.IsBusy = btnVerIndicator.IsVisible = false;
                btnVerImagen.IsVisible = true;

                if (Model.Tipo == Tipo.Serie)
                {
                    pCapitulosLoading.IsVisible = false;
                    frameCapitulos.IsVisible = true;

                }
                // Past the third playback attempt on this page, the title's topic is subscribed if
                // it is not already.
                if (counter > 3)
                {
                    if (!DataAccess.Utils.EstaSubscrito(Model.Guidpelicula.ToString()))
                    {
                        DataAccess.Utils.Subscribirse(Model.Guidpelicula.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the bookmark in the DAO, then reads the state back for the icon instead of
        /// flipping the icon directly.
        /// </summary>
        private async void BtnMarcador_OnClicked(object sender, EventArgs e)
        {
            try
            {
                await _dao.AgregarQuitarMarcador(Model.Peliculaid);
                await IconoMarcador();
            }
            catch (Exception exception)
            {
                App.MensajeToast(exception.Message);
            }
        }

        /// <summary>
        /// Reports only a title with a Guidpelicula, and only after the user confirms. The button
        /// is disabled during the request and re-enabled only if an exception occurs. When the
        /// server accepts the report, the button is hidden and the user is thanked.
        /// </summary>
        private async void BtnReportar_OnClicked(object sender, EventArgs e)
        {
            try
            {
                if (Model.Guidpelicula == null) return;
                var response = await this.DisplayAlert("Pelicula no accesible",
                    "¿Seguro de reportar que esta película no se puede ver?", "SI", "NO");
                if (response)
                {
                    btnReportar.IsEnabled = false;
                    var token = await DataAccess.Utils.ConstruirToken();
                    WSConstants.HttpClientPelisFree.DefaultRequestHeaders.Authorization =
                        new AuthenticationHeaderValue("Bearer", token.Token);
                    var client = new PeliculasClient(WSConstants.HttpClientPelisFree);
                    var reportado =
                        await client.ReportarLinkCaidoAsync(new ReportarLinkCaidoCommand
                            {PeliculaId = Model.Guidpelicula.Value});
                    if (reportado)
                    {
                        btnReportar.IsVisible = false;
                        await DisplayAlert("Reportado",
                            "Gracias por reportar esta película lo atenderemos lo antes posible.", "OK");
                        // The topic name joins "LR-", the current local month as two digits
                        // followed by the four-digit year, and the title's Guid, so each month
                        // gets a separate topic.
                        var tema = $"LR-{DateTime.Now:MMyyyy}-{Model.Guidpelicula.Value}";
                        if (!DataAccess.Utils.EstaSubscrito(tema))
                        {
                            DataAccess.Utils.Subscribirse(tema);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                App.MensajeToast(exception.Message);
                btnReportar.IsEnabled = true;
            }
        }

        /// <summary>
        /// Normal, WebVideo and Descargar are the three options; each button passes one of them to
        /// OnVerVideo, which passes it on to VerVideo.
        /// </summary>
        private async void BtnVerAqui_OnClicked(object sender, EventArgs e)
        {
            await OnVerVideo(VerVideoOpcion.Normal);
        }

        private async void BtnVerEnWebVideo_OnClicked(object sender, EventArgs e)
        {
            await OnVerVideo(VerVideoOpcion.WebVideo);
        }

        /// <summary>
        /// For a film, it plays Guidpelicula under Titulooriginal. For a series, it first records
        /// the chosen episode as visited, marks it Visitado in the current list and raises the
        /// list's change notification. It then plays the episode's Guid under "title &gt; episode
        /// name". EpisodioElegido is set by tapping an episode.
        /// </summary>
        private async Task OnVerVideo(VerVideoOpcion opcion)
        {
            try
            {
                if (Model.Tipo == Tipo.Pelicula)
                {
                    await VerVideo(opcion, Model.Guidpelicula.Value, Model.Titulooriginal);
                }

                if (Model.Tipo == Tipo.Serie)
                {
                    MarcadoresDAO dao = new MarcadoresDAO();
                    await dao.RegistrarEpisodioVisitado(new EpisodioVisitadoDto
                    {
                        episodioid = EpisodioElegido.Episodioid,
                        serieid = Model.Peliculaid
                    });
                    // The lookup compares by reference, so only the same object in the current
                    // list is marked.
                    var episodioBuscado = ModelEpisodios.FirstOrDefault(w => w == EpisodioElegido);
                    if (episodioBuscado != null)
                        episodioBuscado.Visitado = true;
                    OnPropertyChanged(nameof(ModelEpisodios));
                    await VerVideo(opcion, EpisodioElegido.Guidepisodio,
                        Model.Titulooriginal + " > " + EpisodioElegido.Nombreepisodio);
                }
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        /// <summary>
        /// The popup is closed first, and the help page is pushed modally on the navigation passed
        /// to the constructor.
        /// </summary>
        private async void BtnAyudaCast_OnClicked(object sender, EventArgs e)
        {
            popupLayout.IsOpen = false;
            var page = new AyudaCast();
            await _nav.PushModalAsync(page);
        }

        /// <summary>
        /// After a short delay, the tapped episode becomes EpisodioElegido, and the extra-servers
        /// option is enabled only if that episode has servers. The popup title is set to the
        /// episode's name before the popup opens.
        /// </summary>
        private async void LvCapitulos_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            try
            {
                await Task.Delay(100);
                EpisodioElegido = (EpisodioDTO) e.ItemData;
                PermiteMasOpciones = EpisodioElegido.Servidoresopcionales?.Count > 0;
                popupLayout.PopupView.HeaderTitle = EpisodioElegido.Nombreepisodio;
                popupLayout.Show(false);
            }
            catch (Exception exception)
            {
                App.MensajeToast(exception.Message);
            }
        }

        /// <summary>
        /// Opens a fixed store link in the external browser.
        /// </summary>
        private async void BtnPromocion_OnClicked(object sender, EventArgs e)
        {
            await Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.galvivik.animecast.app",
                BrowserLaunchMode.External);
        }

        /// <summary>
        /// Subscribirse is called without checking the current state. The toast is then chosen from
        /// the state read afterwards: subscribed gives the new-episode notice, otherwise the
        /// unsubscribe notice. After that, the button is refreshed.
        /// </summary>
        private void BtnSubscripcion_OnClicked(object sender, EventArgs e)
        {
            if (!Model.Guidpelicula.HasValue) return;

            DataAccess.Utils.Subscribirse(Model.Guidpelicula.Value.ToString());

            if (DataAccess.Utils.EstaSubscrito(Model.Guidpelicula.Value.ToString()))
            {
                App.MensajeToast("Se le notificará cuando subamos nuevos capítulos");
            }
            else
            {
                App.MensajeToast("Dejará de recibir notificaciones de esta serie.");
            }

            CheckSubscriptionStatus();
        }

        /// <summary>
        /// A null Permitirsubscripcion disables the button. The icon is set only when the title has
        /// a Guidpelicula.
        /// </summary>
        private void CheckSubscriptionStatus()
        {

            btnSubscripcion.IsEnabled = Model.Permitirsubscripcion.GetValueOrDefault();
            if (Model.Guidpelicula.HasValue)
            {
                btnSubscripcion.IconImageSource = DataAccess.Utils.EstaSubscrito(Model.Guidpelicula.Value.ToString()) ? "reminderon.png" : "reminderoff.png";
            }
        }

        /// <summary>
        /// For a series, the server list is requested for the chosen season's and episode's
        /// Nroitem; for a film, only the Guid is sent. Either way, the result replaces
        /// ServidoresOpcionales and focus moves to the picker so a server can be chosen.
        /// </summary>
        private async void BtnMasOpciones_OnClicked(object sender, EventArgs e)
        {
            try
            {
                if (!Model.Guidpelicula.HasValue) return;
                
                var token = await DataAccess.Utils.ConstruirToken();
                WSConstants.HttpClientPelisFree.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", token.Token);
                var client = new PeliculasClient(WSConstants.HttpClientPelisFree);
                if (Model.Esserie.GetValueOrDefault())
                {
                    var servidoresopcionales = await client.ObtenerServidoresOpcionalesAsync(Model.Guidpelicula.Value,
                        TemporadaElegida.Nroitem,
                        EpisodioElegido.Nroitem);
                    ServidoresOpcionales =
                        new ObservableCollection<ServidoresopcionalDTO>(servidoresopcionales);
                    pickerservidores.Focus();
                }
                else
                {
                    var servidoresopcionales =
                        await client.ObtenerServidoresOpcionalesAsync(Model.Guidpelicula.Value);
                    ServidoresOpcionales =
                        new ObservableCollection<ServidoresopcionalDTO>(servidoresopcionales);
                    pickerservidores.Focus();
                }
            }
            catch (Exception exception)
            {
                App.MensajeToast(exception.Message);
            }
        }

        /// <summary>
        /// A negative index means the selection was cleared and nothing is played. The chosen
        /// server's Url becomes the only field of a VideoUrlResponse. Position, Guid and
        /// Titulolatino come from Model, and the option is always Normal.
        /// </summary>
        private async void Pickerservidores_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pickerservidores.SelectedIndex < 0) return;
                var seleccionado = ServidoresOpcionales[pickerservidores.SelectedIndex];
                MarcadoresDAO dao = new MarcadoresDAO();
                float curpos = await dao.ObtenerPosicionVideo(Model.Guidpelicula.Value);
                List<DataAccess.Utils.RespuestaProcesoVideo> vurl =
                    await DataAccess.Utils.ObtenerUrlMp4(new VideoUrlResponse {UriVideo = new Uri(seleccionado.Url)},
                        curpos);
                VideoInfoContent content =
                    new VideoInfoContent {Content = vurl, Posicion = curpos};
                App.DataDisplay = new VideoDataToDisplay(
                    this.Navigation,
                    content,
                    VerVideoOpcion.Normal,
                    Model.Guidpelicula.Value,
                    Model.Titulolatino,
                    Model.Urlimagenportada.ToLower());
                await App.DataDisplay.VerVideo();
            }
            catch (Exception exception)
            {
                App.MensajeToast(exception.Message);
            }
        }

        /// <summary>
        /// Shows a completion toast each time an item is removed from the observed collection.
        /// </summary>
        private void DownloadManager_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                App.MensajeToast("Descarga completada");
            }
        }

        /// <summary>
        /// Goes through OnVerVideo like the play buttons, so a series download also records the
        /// chosen episode as visited.
        /// </summary>
        private async void btnDescargarVideo_Clicked(object sender, EventArgs e)
        {
            await OnVerVideo(VerVideoOpcion.Descargar);
        }
    }
}
