using Plugin.FirebasePushNotification;
using Plugin.StoreReview;
using ZalviTro.App.DataAccess;
using ZalviTro.App.Models;
using ZalviTro.App.Services;
using ZalviTro.App.Services.Interstitials;
using ZalviTro.App.Views;
using ZalviTro.SDK;
using SQLite;
using Syncfusion.Licensing;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZalviTro.App
{
    public partial class App : Xamarin.Forms.Application
    {
        public static IAppLovinInterstitialAds appLovinInterstitialAds;
        private static IIxreVexInterstitialAds ixrevexInterstitalAds;

        public static async Task<SQLiteAsyncConnection> GetNewConnection()
        {
            try
            {
                var dbIterface = Xamarin.Forms.DependencyService.Get<IDbInterface>();

                var path = dbIterface.GetLocalFilePath("pelisfree.db");

                if (string.IsNullOrWhiteSpace(path))
                {
                    throw new Exception("No se pudo obtener la ruta de la base de datos, por favor reinicie la aplicación.");
                }

                var sqliteCnx = new SQLiteAsyncConnection(path);

                // This runs on every new connection. SQLite-net creates missing tables and adds
                // new columns, so model changes reach existing databases.
                await sqliteCnx.CreateTableAsync<FavoritoAppDto>();
                await sqliteCnx.CreateTableAsync<EpisodioVisitadoDto>();
                await sqliteCnx.CreateTableAsync<HistorialDto>();
                await sqliteCnx.CreateTableAsync<VideoBookmarksDto>();
                await sqliteCnx.CreateTableAsync<PeliculaVisitadaDto>();

                return sqliteCnx;
            }
            catch (Exception ex)
            {
                // The error is only shown as a toast. Callers receive null and must check for it
                // before use.
                MensajeToast(ex.Message);
                return null;
            }
        }

        #region Ads

        public static int RetryTimes { get; set; } = 5;

        public static int AdUnitReward { get; set; }

        public static event EventHandler EventoSucedido;
        #endregion

        #region Variables Globales

        /// <summary>
        /// Obtiene o Establece el <see cref="PeliculasClient"/> de ZalviTro.SDK
        /// </summary>
        public static PeliculasClient PeliculasClient { get; set; }

        /// <summary>
        /// Obtiene o Establece el <see cref="GenerosClient"/> de ZalviTro.SDK
        /// </summary>
        public static GenerosClient GenerosClient { get; set; }

        /// <summary>
        /// Obtiene o Establece el <see cref="HttpClient"/> de PelisPlus
        /// </summary>
        public static HttpClient PelisPlusClient { get; set; }

        public static string UrlCuevana3Idenfitier { get; set; }

        public static string UrlCuevana3Provider { get; set; }

        /// <summary>
        /// Obtiene o Establece si difuminar portadas 
        /// </summary>
        public static bool DifuminarPortadas { get; set; }

        /// <summary>
        /// Obtiene o Establece si se puede reproducir contenido audiovisual en la app
        /// </summary>
        public static bool RestringirVisualizacionMedia { get; set; }

        /// <summary>
        /// Obtiene o Establece si se muestran opciones de suscripcion en la app  
        /// </summary>
        public static bool PermiteSuscripciones { get; set; }

        /// <summary>
        /// Obtiene o Establece si la app es totalmente gratis 
        /// </summary>
        public static bool AdFree { get; set; }

        /// <summary>
        /// Obtiene o Establece si se suscribe al tema de cada título visto
        /// </summary>
        public static bool PermitirPublicidadBuscarWVideos { get; set; }

        public static VideoDataToDisplay DataDisplay { get; set; }

        public static IGoogleManager GoogleManager { get; set; }

        /// <summary>
        /// Obtiene o Establece el proveedor de anuncios intersticiales. 0 = IxreVex, otro valor = AppLovin
        /// </summary>
        public static int AdProviderId { get; set; }

        /// <summary>
        /// Obtiene o Establece el tipo de catálogo
        /// </summary>
        public static TipoCatalogo Catalogo { get; set; } = TipoCatalogo.Cuevana3;

        /// <summary>
        /// Obtiene o Establece el número de intentos de reconexión
        /// </summary>
        public static int IntentosReconexion = 0;

        #endregion

        #region Utilidades
        public static void SetBannedDomains(string[] domains)
        {
            // A null list is ignored, leaving whatever domains were set before.
            if (domains == null)
                return;

            var globalVar = Xamarin.Forms.DependencyService.Get<IGlobalVariables>();
            globalVar.SetBannedAdDomains(domains);
        }
        public static void MensajeToast(string msgStr)
        {
            // All failures are swallowed, so this can be called from catch blocks without throwing
            // again.
            try
            {
                var serviceDroid = Xamarin.Forms.DependencyService.Get<IMessage>();
                serviceDroid.LongAlert(msgStr);
            }
            catch
            {

            }
        }

        #endregion

        #region Public Methods
        public static async Task CastVideo(string url, string titulo, string urlposter)
        {
            try
            {
                // When playback is restricted, this returns silently with no ad, no cast and no
                // message.
                if (RestringirVisualizacionMedia) return;

                ShowPopupAd();
                // The cast starts five seconds after the ad call, whether or not an ad was
                // actually shown.
                await Task.Delay(TimeSpan.FromSeconds(5));

                Xamarin.Forms.DependencyService.Get<IChromeCasteVideo>().Cast(url, titulo, urlposter);
            }
            catch (Exception ex)
            {
                MensajeToast(ex.Message);
            }
        }

        #endregion

        public App()
        {
            InitializeComponent();

            // This forces the light theme regardless of the system setting.
            Application.Current.UserAppTheme = OSAppTheme.Light;

            // DecompressionMethods.None is zero, so only GZip and Deflate are enabled.
            var handler = new HttpClientHandler()
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate | DecompressionMethods.None,
            };

            // This client must exist before the two SDK clients below, which share it along with
            // its six-second timeout.
            WSConstants.HttpClientPelisFree = new System.Net.Http.HttpClient(handler)
            {
                BaseAddress = new Uri(WSConstants.UrlEndPoint),
                Timeout = TimeSpan.FromSeconds(6)
            };

            appLovinInterstitialAds = DependencyService.Get<IAppLovinInterstitialAds>();
            ixrevexInterstitalAds = DependencyService.Get<IIxreVexInterstitialAds>();

            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");

            if (Device.RuntimePlatform == "Android")
            {
                // GoogleManager is set only on Android and stays null on other platforms.
                GoogleManager = DependencyService.Get<IGoogleManager>();
                GoogleManager.Init();
            }

            PeliculasClient = new PeliculasClient(WSConstants.HttpClientPelisFree);
            GenerosClient = new GenerosClient(WSConstants.HttpClientPelisFree);

            MainPage = new NavigationPage(new IntroPage());
        }

        private void AppLovinRewardedAds_RewardSuccess(object sender, System.EventArgs e)
        {
            // The balance is updated before subscribers are notified, so handlers already read the
            // new amount.
            RewardManager.AsignarSaldo(AdUnitReward);
            EventoSucedido?.Invoke(sender, e);
        }

        #region AppLovinADs

        public static void ShowPopupAd()
        {
            // Both providers are skipped when the IxreVex service is missing, even when AppLovin
            // is the selected provider.
            if (AdFree || RestringirVisualizacionMedia
                || ixrevexInterstitalAds == null)
                return;

            // A provider id of 0 shows IxreVex on every call. Any other value goes through the
            // one-minute pacing.
            if (AdProviderId == 0)
            {
                ixrevexInterstitalAds.Show();
                return;
            }

            if (AdController.ProcedeAd())
            {
                appLovinInterstitialAds.Show();
                // The time is stored only after an AppLovin ad. The IxreVex branch above is never
                // paced and never updates this value.
                AdController.SetHoraUltimoAd();
                return;
            }
        }

        #endregion

        #region Ciclo de vida

        protected async override void OnStart()
        {
            try
            {
                PelisPlusClient = new HttpClient(new HttpClientHandler())
                {
                    BaseAddress = new Uri("https://embedsito.com/api/source/")
                };

                await SecureStorage.SetAsync("TokenKey", WSConstants.TokenKey);

                if (!Preferences.Get("application_rated", false) && CrossStoreReview.IsSupported)
                {
                    // The stored default is 1, so the first counted start saves 2. Counting stops
                    // once the app is marked as rated or reviews are unsupported.
                    var appOpenCounter = Preferences.Get("application_counter", 1);

                    appOpenCounter++;
                    Preferences.Set("application_counter", appOpenCounter);
                }

                #region SSL Manegement
                //Para corregir errores en peticiones de Xamarin.Essentials.Launcher.OpenAsync en Android 7.0 y Android 7.1.1
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                #endregion

                //Punto de entrada, cuando el usuario abre la app
                var appLoginCounter = Preferences.Get("application_login_counter", 1);

                // This uses the same default of 1, so the first start stores 2.
                appLoginCounter++;
                Preferences.Set("application_login_counter", appLoginCounter);

                // Checking the subscribed topics first keeps the subscribe call from repeating on
                // every start.
                if (CrossFirebasePushNotification.IsSupported && !CrossFirebasePushNotification.Current.SubscribedTopics.Contains("all"))
                {
                    CrossFirebasePushNotification.Current.Subscribe("all");
                }
            }
            catch (Exception ex)
            {
                MensajeToast(ex.Message);
            }
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        #endregion

        /// <summary>
        /// Punto de acceso para el controlador de AppLovin ADS
        /// </summary>
        public static class AdController
        {
            private const string _adcontrollerkey = "UltimoAdKey";

            /// <summary>
            /// Obtiene la hora del ultimo ad
            /// </summary>
            /// <returns>La fecha y hora del ultimo ad mostrado</returns>
            public static DateTime ObtenerHoraUltimoAd()
            {
                // With no stored value this falls back to midnight today. A first check is then
                // blocked only within the first minute after midnight.
                return Preferences.Get(_adcontrollerkey, DateTime.Now.Date);
            }

            /// <summary>
            /// Establece la hora del ultimo ad como la hora actual
            /// </summary>
            public static void SetHoraUltimoAd()
            {
                Preferences.Set(_adcontrollerkey, DateTime.Now);
            }

            public static bool ProcedeAd()
            {
                var ultimoAd = ObtenerHoraUltimoAd();
                var difMin = (DateTime.Now - ultimoAd).TotalMinutes;
                // Ads are allowed only when more than one whole minute has passed since the stored
                // time. For example, a last ad at 10:00:00 gives 0.75 at 10:00:45, which blocks,
                // and 1.5 at 10:01:30, which allows.
                return difMin > 1;
            }

        }

        /// <summary>
        /// Punto de acceso para el <see cref="App.UserManager"/>.
        /// </summary>
        public static class UserManager
        {
            private static string _userStorageKey = "user_keyId";

            /// <summary>
            /// Obtiene si hay un usuario logueado en la aplicacion
            /// </summary>
            public static bool IsUserLogged
            {
                get
                {
                    try
                    {
                        // Any non-empty stored value counts as logged in. A value that is not a
                        // valid Guid still reports true here, while LoggedUserId gives Guid.Empty.
                        return !string.IsNullOrEmpty(Preferences.Get(_userStorageKey, string.Empty));
                    }
                    catch (System.Exception)
                    {
                        return false;
                    }
                }
            }

            /// <summary>
            /// Obtiene el usuario logueado actualmente en la aplicación.
            /// </summary>
            /// <returns>El guid del usuario logueado</returns>
            public static System.Guid LoggedUserId
            {
                get
                {
                    try
                    {
                        var id = Preferences.Get(_userStorageKey, string.Empty);
                        // An empty or malformed stored value makes the Guid constructor throw,
                        // which becomes Guid.Empty below.
                        return new System.Guid(id);
                    }
                    catch (System.Exception)
                    {
                        return System.Guid.Empty;
                    }
                }
            }

            /// <summary>
            /// Establece el usuario que se encuentra logueado
            /// </summary>
            /// <param name="id">El guid del usuario logueado</param>
            public static void SetLoggedUserId(System.Guid id)
            {
                try
                {
                    Preferences.Set(_userStorageKey, id.ToString());
                }
                catch (System.Exception ex)
                {
                    MensajeToast(ex.Message);
                }
            }

            public static void ClearSession()
            {
                try
                {
                    // The key is kept with an empty value, which IsUserLogged treats the same as
                    // no session.
                    Preferences.Set(_userStorageKey, string.Empty);
                }
                catch (System.Exception ex)
                {
                    MensajeToast(ex.Message);
                }
            }
        }

        public static class PoliticasUso
        {
            public static bool PoliticasAceptadas()
            {
                return Xamarin.Essentials.Preferences.Get("policy_accepted", false);
            }

            public static void AceptarPoliticas()
            {
                Xamarin.Essentials.Preferences.Set("policy_accepted", true);
            }
        }

        public static class VideoDefaultOption
        {
            private static string selectionKey = "video_default_index";

            /// <summary>
            /// Obtiene el index default guardado
            /// </summary>
            /// <returns>El index</returns>
            public static int ObtenerIndexDefault()
            {
                // Returns 0 when nothing has been saved yet.
                return Xamarin.Essentials.Preferences.Get(selectionKey, default(int));
            }

            /// <summary>
            /// Establece el index default guardado
            /// </summary>
            /// <param name="i">El index</param>
            public static void SetIndexDefault(int i)
            {
                Xamarin.Essentials.Preferences.Set(selectionKey, i);
            }
        }

        /// <summary>
        /// Punto de acceso para RewardManager
        /// </summary>
        public static class RewardManager
        {
            private static string key = "app_reward_saldo";

            public static void AsignarSaldo(int unidades)
            {
                // Zero and negative amounts are ignored, so a reward of 0 leaves the balance and
                // the stored value unchanged.
                if (unidades <= 0) return;

                var saldoActual = Preferences.Get(key, 0);

                Preferences.Set(key, saldoActual + unidades);
            }

            public static int ObtenerSaldo()
            {
                return Preferences.Get(key, 0);
            }

            public static void DescontarUnidad()
            {
                var saldo = Preferences.Get(key, 0);

                // Nothing checks the balance here, so a balance of 0 is stored as -1.
                Preferences.Set(key, saldo - 1);
            }
        }
    }
}
