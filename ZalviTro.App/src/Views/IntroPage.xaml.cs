/*
 * Decides at startup which page becomes the app's main page, using a status call to the remote
 * service. The page asks for the service state, retrying the call on cancellation. It then copies
 * the returned settings into static App members. Next it checks in turn for an APK migration, a
 * required update and acceptance of the usage policies. Any exception ends on the maintenance
 * page.
 */
using ZalviTro.App.Helpers.Constants;
using ZalviTro.SDK;
using Polly;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static ZalviTro.SDK.WSConstants;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IntroPage : ContentPage
    {
        public IntroPage()
        {
            InitializeComponent();
            // The startup check is started from every Appearing event, not from the constructor.
            this.Appearing += IntroPage_Appearing;
        }
        /// <summary>
        /// An async void handler has no caller to receive errors; IniciarApp catches everything
        /// itself.
        /// </summary>
        private async void IntroPage_Appearing(object sender, EventArgs e)
        {
            await IniciarApp();
        }

        private async Task IniciarApp()
        {

            try
            {
                // Only OperationCanceledException, which includes HttpClient timeouts, is retried,
                // up to App.RetryTimes more times; any other exception goes straight to the catch
                // block.
                var RetryPolicy = Polly.Policy.Handle<OperationCanceledException>()
                            .RetryAsync(App.RetryTimes, onRetry: (ex, at) => { });
                VersionTracking.Track();
                // Compared part by part, so "1.10" is newer than "1.9"; a version that is not
                // numbers and dots throws and ends in the maintenance page.
                Version versionactual = LeerVersion(VersionTracking.CurrentVersion);
                var cl = new SeguridadClient(HttpClientPelisFree);
                // A null id is sent when nobody is logged in.
                var userguid = App.UserManager.IsUserLogged ? (Guid?)App.UserManager.LoggedUserId : null;
                int version = 9;
                var result = await RetryPolicy.ExecuteAsync(async () =>
                {
                    return await cl.ObtenerEstadoServicioV2Async(version, userguid);
                });
                var estado = result.Estado;

                // A state other than the three handled cases leaves this page in place with
                // nothing applied.
                switch (estado)
                {
                    case AppServiceStatus.Operacional:
                    case AppServiceStatus.OperacionalLite:
                        {
                            #region Setear datos de configuración
                            // Both flags are reset before the result is read, so a stale true
                            // value never survives the migration redirect below.
                            App.DifuminarPortadas = false;
                            App.RestringirVisualizacionMedia = false;
                            // Migration wins over everything else: none of the settings below get
                            // applied.
                            if (result.Requieremigracionapk is true && !string.IsNullOrWhiteSpace(result.Urlnuevaapk))
                            {
                                App.Current.MainPage = new RedireccionamientoPage(result.Urlnuevaapk!);
                                return;
                            }
                            // A missing store version becomes "1" and then "1.0", so no installed
                            // version of 1.0 or later is treated as outdated.
                            Version versionplaystore = LeerVersion((result.Versionplaystore ?? "1").Trim());
                            HttpClient pelisPlusClient = new(new HttpClientHandler());
                            // A null base URL makes the Uri constructor throw, which ends on the
                            // maintenance page.
                            pelisPlusClient.BaseAddress = new Uri(result.Urlbasefembedapi!);
                            App.PelisPlusClient = pelisPlusClient;
                            App.UrlCuevana3Idenfitier = result.Urlbasecuevana3api;
                            App.UrlCuevana3Provider = result.Urlbasecuevana3providerapi;
                            App.DifuminarPortadas = result.Difuminarcaratulas ?? false;
                            // Falls back to 3 when the service sends no value.
                            App.AdUnitReward = result.Adunitsreward ?? 3;
                            App.PermiteSuscripciones = result.PermitirSubscripciones;
                            App.AdProviderId = result.AdProviderId;
                            App.SetBannedDomains(result.BannedAdSources?.ToArray());
                            App.AdFree = result.AdsFree;

                            #endregion                            
                            #region Setear modo cuevana
                            // Only the lite state changes the catalogue; the plain operational
                            // state keeps whatever value App already had.
                            if (result.Estado == AppServiceStatus.OperacionalLite)
                            {
                                App.Catalogo = TipoCatalogo.Zalvitro;
                            }
                            #endregion
                            #region Actualizar app

                            // Both conditions are needed: with the flag set and a store version of
                            // "1.10", an installed "1.9" is sent to update, while an equal version
                            // continues.
                            if (result.Requiereactualizacion is not null && result.Requiereactualizacion is true && versionactual < versionplaystore)
                            {
                                App.MensajeToast("Debe actualizar el aplicativo");
                                await Browser.OpenAsync(AppConstants.UrlTienda);
                                App.Current.MainPage = new UpdatePage();
                                return;
                            }
                            #endregion
                            if (App.PoliticasUso.PoliticasAceptadas())
                                App.Current.MainPage = new AppShell();
                            else
                                App.Current.MainPage = new PolicyPage();
                            return;
                        }
                    case AppServiceStatus.EnMantenimiento:

                        // An empty or whitespace-only message is replaced by the default text.
                        result.Mensajemantenimiento = string.IsNullOrWhiteSpace(result.Mensajemantenimiento) ? "El servicio se encuentra en mantenimiento, por favor intente más tarde" : result.Mensajemantenimiento;
                        App.Current.MainPage = new MantenimientoPage(result.Mensajemantenimiento);
                        return;
                }
            }
            catch (Exception ex)
            {

                // This is also reached when every retry has failed; the exception message goes
                // along as detail.
                App.Current.MainPage = new MantenimientoPage("Al parecer el servidor no se encuentra disponible en este momento. Intente de nuevo más tarde.", ex.Message);
            }
        }

        // A bare major number such as "2" counts as "2.0".
        private static Version LeerVersion(string version) => Version.Parse(version.Contains(".") ? version : version + ".0");
    }


}
