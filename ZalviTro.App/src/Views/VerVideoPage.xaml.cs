/*
 * Plays a chosen video link inside a WebView on a full-screen page and saves how far the viewer
 * got. The constructor copies the VideoInfoContent into bindable properties and wires up the
 * WebView, tap and lifecycle handlers. On appearing, the first link is selected, and each quality
 * picker selection calls Init, which either renders an embedded HTML player or loads the URL
 * directly. Playback position is read from the page's video element with JavaScript and stored
 * through MarcadoresDAO when the page disappears or when DisplayTimeEvent fires. Navigation
 * results control the viewer's visibility, retry prompts and the refresh button.
 */
#nullable enable
using ZalviTro.App.DataAccess;
using static ZalviTro.App.DataAccess.Utils;
using ZalviTro.App.Models;
using ZalviTro.App.Services;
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
    public partial class VerVideoPage
    {
        /// <summary>
        /// Each setter raises OnPropertyChanged, so XAML bindings against this page (BindingContext
        /// = this) update when the value is replaced.
        /// </summary>
        public List<RespuestaProcesoVideo>? Videoinfo
        {
            get => _videoinfo;
            set { _videoinfo = value; OnPropertyChanged(); }
        }

        public RespuestaProcesoVideo? UrlSeleccionado
        {
            get => _urlSeleccionado;
            set { _urlSeleccionado = value; OnPropertyChanged(); }
        }

        public string? Titulo
        {
            get => _titulo;
            set { _titulo = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// When true, Init builds an embedded player that resumes from the stored position instead
        /// of loading the URL as a page.
        /// </summary>
        public bool EsMp4 { get; set; }
        public float Position { get; set; }

        private MarcadoresDAO _marcadoresDAO;

        private readonly VideoInfoContent _content;
        private readonly Guid _peliid;
        /// <summary>
        /// Set by the refresh button so that exactly one following Navigated event is ignored, then
        /// cleared by that handler.
        /// </summary>
        private bool _esrefresh;
        /// <summary>
        /// Becomes true after the first navigation that reports Success.
        /// </summary>
        private bool _firstloaddone;
        private List<RespuestaProcesoVideo>? _videoinfo;
        private RespuestaProcesoVideo? _urlSeleccionado;
        private string? _titulo;


        public VerVideoPage(VideoInfoContent content, Guid peliid, string titulo)
        {
            InitializeComponent();

            BindingContext = this;
            Videoinfo = content.Content;
            Position = content.Posicion;
            EsMp4 = content.EsMp4;
            videoviewer.Navigated += WebView_OnNavigated;
            // Focus is posted to the main thread and reuses the same handler as a tap, passing
            // null event args.
            videoviewer.Focused += (i, _) => { Device.BeginInvokeOnMainThread(() => Videoviewer_OnFocused(this, null)); };

            _content = content;
            _peliid = peliid;
            Titulo = titulo;

            Appearing += VerVideoPage_Appearing;
            Disappearing += VerVideoPage_Disappearing;

            _marcadoresDAO = new MarcadoresDAO();

            // Tapping the container grid also shows the control panel, in the same way as focusing
            // the WebView.
            var tagrecon = new TapGestureRecognizer();
            tagrecon.Tapped += (s, e) => { Device.BeginInvokeOnMainThread(() => Videoviewer_OnFocused(this, null)); };
            gridContenedor.GestureRecognizers.Add(tagrecon);
        }

        /// <summary>
        /// Timer Elapsed events arrive off the UI thread, so the save is posted to the main thread,
        /// where the WebView JavaScript call has to run.
        /// </summary>
        public void DisplayTimeEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () => await GuardarPosicion());
        }

        private async Task GuardarPosicion()
        {
            try
            {
                // The value of the script's last expression is returned, so the result is the
                // video's currentTime as text.
                string javascript = "var vid = document.getElementById(\"myVideo\"); vid.currentTime";
                var posvidstring = await videoviewer.EvaluateJavaScriptAsync(javascript);

                // An empty result, for example when no element has that id, skips the save.
                if (string.IsNullOrWhiteSpace(posvidstring))
                    return;

                // Invariant culture keeps "83.4" parsing as 83.4 even on devices whose locale uses
                // a comma decimal separator; text that cannot be parsed is not saved.
                if (float.TryParse(posvidstring, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var posvidfloat))
                    await _marcadoresDAO.GuardarPosicionVideo(_peliid, posvidfloat);
            }
            catch (Exception ex)
            {
                // Errors become a toast because callers are async void handlers, where a thrown
                // exception could not be awaited.
                App.MensajeToast(ex.Message);
            }
        }

        private async void VerVideoPage_Disappearing(object sender, EventArgs e)
        {
            await GuardarPosicion();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The screen stays awake only while the page is shown; OnDisappearing turns this off
            // again.
            DeviceDisplay.KeepScreenOn = true;
            MessagingCenter.Send(this, "allowLandScapePortrait");
        }

        protected override void OnDisappearing()
        {
            DeviceDisplay.KeepScreenOn = false;

            App.DataDisplay.IsSet = false;
            MessagingCenter.Send(this, "preventLandScape");

            base.OnDisappearing();
        }

        /// <summary>
        /// Returning true consumes the back press at once, and the modal is popped later, only if
        /// the user confirms.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                bool isconfirmed = await DisplayAlert("Confirmación", "¿Está seguro de volver atrás?",
                    "Sí", "No");
                if (isconfirmed)
                    await Navigation.PopModalAsync();
            });

            return true;
        }

        async Task Init()
        {
            // When media is restricted, Init returns before any WebView source is set.
            if (App.RestringirVisualizacionMedia)
            {
                App.MensajeToast("Media restricted");
                return;
            }

            string? url = UrlSeleccionado.Url.AbsoluteUri;
            // The download button appears only for URLs that contain both "/e/" and "wish".
            btnDownload.IsVisible = url.Contains("/e/") && url.Contains("wish");
            if (EsMp4)
            {
                // The saved position is passed to ObtenerCodigoEmbebido so the generated player
                // can resume from it.
                var posicion = await _marcadoresDAO.ObtenerPosicionVideo(_peliid);
                var embebido = ObtenerCodigoEmbebido(url, posicion);
                videoviewer.Source = new HtmlWebViewSource { Html = embebido.HtmlInnerText };
            }
            else
            {
                // URLs from the provider in App.UrlCuevana3Provider are also wrapped in embedded
                // HTML, but without a position; any other URL is loaded as a normal page.
                if (url.Contains(App.UrlCuevana3Provider))
                {
                    var embebido = ObtenerCodigoEmbebido(url);
                    videoviewer.Source = new HtmlWebViewSource { Html = embebido.HtmlInnerText };
                }
                else
                {
                    videoviewer.Source = new UrlWebViewSource { Url = url };
                }
            }
        }

        /// <summary>
        /// Selects the first link; with an empty list, an alert is shown and UrlSeleccionado stays
        /// unset.
        /// </summary>
        private async void VerVideoPage_Appearing(object? sender, EventArgs e)
        {
            if (Videoinfo.Any())
                UrlSeleccionado = Videoinfo.FirstOrDefault();
            else
                await DisplayAlert("Error", "No se llegaron a cargar enlaces de video",
                    "OK");
        }

        private async void WebView_OnNavigated(object? sender, WebNavigatedEventArgs e)
        {
            try
            {
                // Skips the navigation caused by BtnRefrescar_OnClicked, clearing the flag so
                // later navigations are handled again.
                if (_esrefresh)
                {
                    _esrefresh = false;
                    return;
                }

                // "ERR_TIMED_OUT" text in the rendered body is handled like a Timeout result,
                // whatever e.Result says: the viewer is hidden and a reload is offered.
                var resftext = await videoviewer.EvaluateJavaScriptAsync("document.body.innerHTML");

                if (resftext.Contains("ERR_TIMED_OUT"))
                {
                    videoviewer.IsVisible = false;
                    
                    if (await DisplayAlert("Error de conexión",
                        "No se pudo conectar, ¿desea reintentar?",
                        "SI", "NO"))
                        videoviewer.Reload();
                    return;
                }

                switch (e.Result)
                {
                    // Only a successful load shows the viewer and hides the refresh button.
                    case WebNavigationResult.Success:
                        videoviewer.IsVisible = true;
                        btnRefrescar.IsVisible = false;
                        _firstloaddone = true;
                        break;
                    case WebNavigationResult.Timeout:
                        videoviewer.IsVisible = false;
                        if (await DisplayAlert("Error de conexión",
                            "No se pudo conectar, ¿desea reintentar?",
                            "SI", "NO"))
                            videoviewer.Reload();
                        break;
                    case WebNavigationResult.Failure:
                        await DisplayAlert("Error",
                            "No se pudo cargar el video",
                            "OK");
                        break;
                    case WebNavigationResult.Cancel:
                        break;
                    default: 
                        return;
                }
            }
            catch (Exception exception)
            {
                App.MensajeToast(exception.Message);
            }
        }

        private void BtnRefrescar_OnClicked(object? sender, EventArgs e)
        {
            _esrefresh = true;
            videoviewer.Reload();
        }

        private void ImageButton_OnClicked(object? sender, EventArgs e)
        {
            calidadPicker.Focus();
        }

        private async void CalidadPicker_OnSelectedIndexChanged(object? sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so only a real choice reloads the
            // video.
            if (calidadPicker.SelectedIndex >= 0)
                await Init();
        }

        private void Videoviewer_OnFocused(object? sender, FocusEventArgs? e)
        {
            if (!frmPanel.IsVisible)
            {
                // The quality button is offered only when there is more than one link to choose
                // from.
                if (Videoinfo.Count() > 1)
                    btnSeleccionCalidad.IsVisible = true;
                frmPanel.IsVisible = true;
                // Returning false makes the timer run once, hiding the panel after 3 seconds; the
                // IsVisible check stops repeated taps from starting more timers while the panel is
                // showing.
                Device.StartTimer(new TimeSpan(0, 0, 3), () =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        btnSeleccionCalidad.IsVisible = false;
                        frmPanel.IsVisible = false;
                    });
                    return false;
                });
            }

            // Unfocusing lets the next touch raise Focused again, so the panel can be shown again.
            videoviewer.Unfocus();
        }

        private void BtnCast_OnClicked(object sender, EventArgs e)
        {
            // Casts the first link in Videoinfo, not UrlSeleccionado.
            App.CastVideo(Videoinfo.FirstOrDefault()?.Url.AbsoluteUri!, Titulo!,
                "https://pic.onlinewebfonts.com/svg/img_278341.png");
        }

        private async void BtnDownload_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // Every "/e/" in the URL is replaced with "/f/", so ".../e/abc" opens as
                // ".../f/abc" in the external browser.
                await Browser.OpenAsync(UrlSeleccionado.Url.AbsoluteUri.Replace("/e/", "/f/"));

            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
                App.MensajeToast(exception.Message);
            }
           
        }
    }
}
