/*
 * Fills the start page's movie and series rows, ad banners and a trending rotator from an
 * App.DataInicio payload, with a maintenance panel shown when no payload is available. On each
 * appearance the page loads configuration once, shows any cached payload read from App.FileName,
 * and then retries the live fetch. A successful live result replaces App.DataInicio, and only then
 * is the page filled from it. App.Inicializo, App.ConfiguracionInicial and App.DataInicio are
 * shared app-wide state, and SessionInfo holds the chosen language, audio and server IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using ZalviTro.App.Assets;
using ZalviTro.App.Helpers;
using ZalviTro.App.Models;
using ZalviTro.SDK;
using ZalviTro.SDK.Dtos;
using Polly;
using ZalviTro.App.Peliculas;
using ZalviTro.App.Series;
using ZalviTro.App.Views; 
using Syncfusion.SfRotator.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZalviTro.App.Views
{
    public partial class StartPage : ContentPage
    {
        #region Construcor

        public StartPage()
        {
            InitializeComponent();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Runs on every appearance, not just the first. Configuration is loaded before the fetch
        /// because the fetch branch below needs App.ConfiguracionInicial to be non-null.
        /// </summary>
        private async void ContentPage_Appearing(object sender, EventArgs e)
        {

            if (App.Inicializo == false)
            {
                await CargarConfiguracionAsync();
            }

            // Goes online only when configuration exists and the current payload is missing,
            // failed or has no recent movies. If configuration could not be loaded, the page uses
            // whatever the offline load left in App.DataInicio.
            if (App.ConfiguracionInicial != null && (App.DataInicio == null || (App.DataInicio != null && (App.DataInicio.IsSuccess == false || App.DataInicio.Peliculas.Recientes.Count == 0 || App.DataInicio.Peliculas.Recientes.Count == 0))))
            {
                // Shows the cached payload straight away, so the rows have content while the
                // retries below run for up to a minute or more.
                await CargarDataOfflineAsync();
               
                // These locals are declared inside the handler, so the onRetry closure starts
                // counting from zero on each appearance.
                var Reintentos = 0;
                var MaxReintentos = 10;
                // Retries every 5 seconds while the fetch returns no data or a failed result; the
                // limit is the throw in onRetry below.
                var _policy = Policy.HandleResult<DataInicioV2Dto>(r => (r == null || r.IsSuccess == false)).WaitAndRetryForeverAsync(Retries => TimeSpan.FromSeconds(5), onRetry: (outcome, timespan) =>
                {
                    Reintentos++;
                    SingletonSDK.Instance.Logs($"Start_CargarData Intento #{Reintentos}", "Intentos", Microsoft.Extensions.Logging.LogLevel.Information);
                    // Without a good result the retry only ends when this throws. The counter
                    // reaches 12 (more than 10 + 1) on the twelfth retry. The exception then
                    // leaves ExecuteAsync and is caught below.
                    if (Reintentos > MaxReintentos + 1)
                    {
                        throw new Exception($"Superó máximo de reintentos {MaxReintentos}");
                    }
                });

                DataInicioV2Dto Consulta = null;
                try
                {
                    // Each attempt restarts the SDK and refreshes App.ConfiguracionInicial before
                    // asking for the start data, so a retry after a dropped connection starts from
                    // a fresh setup. Language ID 0 is always sent.
                    Consulta = await _policy.ExecuteAsync(async () =>
                    {
                        SingletonSDK.Instance.Inicio();
                        App.ConfiguracionInicial = await SingletonSDK.Instance.Config.Obtener();
                        return await SingletonSDK.Instance.Data.Inicio(new DataInicioParamsDto { IdiomaId = 0 });
                    });
                }
                catch (Exception)
                {
                    // Offline, a server error or the retry limit: handled as a failed result below.
                }

                // A failed result keeps successful cached data; with none it is stored as null,
                // which leads to the maintenance panel below.
                if (Consulta != null && Consulta.IsSuccess == true)
                {
                    App.DataInicio = Consulta;
                }
                else if (App.DataInicio == null || App.DataInicio.IsSuccess == false)
                {
                    App.DataInicio = null;
                }
            }

            // Reached with a live result, with kept cached data, or with a payload that skipped
            // the fetch branch. A null payload shows only the maintenance panel.
            if (App.DataInicio != null)
            {
                try
                {
                    pMantenimiento.IsVisible = false;
                    pContenido.IsVisible = true;
                    ParentPage.IconImageSource = new FileImageSource { File = "iconito.png" };
                    lvRecientes.ItemsSource = App.DataInicio.Peliculas.Recientes;
                    lvTopPeliculas.ItemsSource = App.DataInicio.Peliculas.Top;
                    lvTopSeries.ItemsSource = App.DataInicio.Series.Top;
                    lvClasicos.ItemsSource = App.DataInicio.Peliculas.Clasicos;
                    lvMejorCalificados.ItemsSource = App.DataInicio.Peliculas.MasVotadas;
                    lvAccion.ItemsSource = App.DataInicio.Peliculas.Accion;
                    lvAnimacion.ItemsSource = App.DataInicio.Peliculas.Animacion;
                    lvCienciaFiccion.ItemsSource = App.DataInicio.Peliculas.CienciaYFiccion;
                    lvComedia.ItemsSource = App.DataInicio.Peliculas.Comedia;
                    lvDocumental.ItemsSource = App.DataInicio.Peliculas.Documental;
                    lvDrama.ItemsSource = App.DataInicio.Peliculas.Drama;
                    lvTerror.ItemsSource = App.DataInicio.Peliculas.Terror;
                    lvGuerra.ItemsSource = App.DataInicio.Peliculas.Guerra;
                    lvRomance.ItemsSource = App.DataInicio.Peliculas.Romance;
                    lvRandom.ItemsSource = App.DataInicio.Peliculas.Random;
                    // The three banners are shown only when no user is signed in.
                    AdmobBanner.IsVisible = SingletonSDK.Instance.Usuario == null ? true : false;
                    AdmobBanner1.IsVisible = SingletonSDK.Instance.Usuario == null ? true : false;
                    AdmobBanner2.IsVisible = SingletonSDK.Instance.Usuario == null ? true : false;

                    var lista = new List<TendenciaPeliculaDto>();

                    // DayOfWeek runs from Sunday = 0 to Saturday = 6, so this count changes from
                    // day to day.
                    var Cantidad = (int)DateTime.Now.DayOfWeek;

                    // The list is walked backwards from index Cantidad - 1, and at most 5 items
                    // are taken. On Saturday (6) with 8 trends, indexes 5, 4, 3, 2 and 1 are taken
                    // and index 0 is left out.
                    if (App.DataInicio.Peliculas.Tendencias.Count >= Cantidad && App.DataInicio.Peliculas.Tendencias.Count >= 5)
                    {
                        for (var i = Cantidad; i >= 1; i--)
                        {
                            if (lista.Count < 5)
                                lista.Add(App.DataInicio.Peliculas.Tendencias[i - 1]);
                        }
                    }
                    else
                    {

                        // With fewer trends than needed, 5 - Cantidad items are cut from the end.
                        // On Tuesday (2) with 4 trends, 3 are removed and 1 is left. On Saturday
                        // Faltan is -1, so nothing is removed. List.Remove drops the first element
                        // equal to the last one.
                        var list = new List<TendenciaPeliculaDto>(App.DataInicio.Peliculas.Tendencias);
                        var Faltan = 5 - Cantidad;
                        for (var i = Faltan; i >= 1; i--)
                        {
                            list.Remove(list.LastOrDefault());
                        }
                        lista = list;
                    }

                    rotator.ItemsSource = lista;
                    rotator.RotationStart();

                }
                catch (Exception ex)
                {
                    // A failure while binding reloads the cached file into App.DataInicio but does
                    // not rebind the page, so the rows keep whatever was set before the error.
                    SingletonSDK.Instance.Logs($"CargarData: {ex}", "CargarData", Microsoft.Extensions.Logging.LogLevel.Error);

                    App.DataInicio = await SingletonSDK.Instance.Data.Descargar<DataInicioV2Dto>(App.FileName);
                }
            }
            else
            {
                pMantenimiento.IsVisible = true;
                pContenido.IsVisible = false;
            }

       
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Sets the session defaults from the server configuration. It falls back to the cached
        /// payload when the configuration call fails.
        /// </summary>
        async Task CargarConfiguracionAsync()
        {
            // Set before the try, so a failed configuration load is not tried again on later
            // appearances.
            App.Inicializo = true;
            try
            {

                // Skipped when a payload is already loaded and a language is already chosen, which
                // avoids a network call on return visits.
                if (App.DataInicio == null || SessionInfo.IdiomaID == null)
                {
                    App.ConfiguracionInicial = await SingletonSDK.Instance.Config.Obtener();
                    // The null-coalescing keeps any ID already chosen and fills only missing IDs
                    // from the server defaults.
                    SessionInfo.IdiomaID = SessionInfo.IdiomaID ?? App.ConfiguracionInicial.IdiomaIdDefault;
                    SessionInfo.AudioID = SessionInfo.AudioID ?? App.ConfiguracionInicial.AudioIdDefault;
                    SessionInfo.ServidorID = SessionInfo.ServidorID ?? App.ConfiguracionInicial.ServidorIdDefault;
                }


            }
            catch (Exception ex)
            {
                SingletonSDK.Instance.Logs($"CargarConfiguracion: {ex}", "CargarConfiguracion", Microsoft.Extensions.Logging.LogLevel.Error);
                // The offline load also sets the page state, so content or the maintenance panel
                // is shown even without configuration.
                await CargarDataOfflineAsync();
            }
        }

        /// <summary>
        /// Reads the start payload saved under App.FileName and binds it to the page the same way
        /// the appearance handler binds live data. It also hides the retry button.
        /// </summary>
        async Task CargarDataOfflineAsync()
        {
            try
            {
                #region NewHome
                // Overwrites App.DataInicio with the cached copy, replacing any earlier in-memory
                // payload, even a successful one.
                App.DataInicio = await SingletonSDK.Instance.Data.Descargar<DataInicioV2Dto>(App.FileName);

                if (App.DataInicio != null)
                {
                    // The retry button is hidden only when cached content exists. The maintenance
                    // branch below leaves it as it was.
                    btnReintentar.IsVisible = false;
                    pMantenimiento.IsVisible = false;
                    pContenido.IsVisible = true;
                    ParentPage.IconImageSource = new FileImageSource { File = "iconito.png" };
                    lvRecientes.ItemsSource = App.DataInicio.Peliculas.Recientes;
                    lvTopPeliculas.ItemsSource = App.DataInicio.Peliculas.Top;
                    lvTopSeries.ItemsSource = App.DataInicio.Series.Top;
                    lvClasicos.ItemsSource = App.DataInicio.Peliculas.Clasicos;
                    lvMejorCalificados.ItemsSource = App.DataInicio.Peliculas.MasVotadas;
                    lvAccion.ItemsSource = App.DataInicio.Peliculas.Accion;
                    lvAnimacion.ItemsSource = App.DataInicio.Peliculas.Animacion;
                    lvCienciaFiccion.ItemsSource = App.DataInicio.Peliculas.CienciaYFiccion;
                    lvComedia.ItemsSource = App.DataInicio.Peliculas.Comedia;
                    lvDocumental.ItemsSource = App.DataInicio.Peliculas.Documental;
                    lvDrama.ItemsSource = App.DataInicio.Peliculas.Drama;
                    lvTerror.ItemsSource = App.DataInicio.Peliculas.Terror;
                    lvGuerra.ItemsSource = App.DataInicio.Peliculas.Guerra;
                    lvRomance.ItemsSource = App.DataInicio.Peliculas.Romance;
                    lvRandom.ItemsSource = App.DataInicio.Peliculas.Random;
                    AdmobBanner.IsVisible = SingletonSDK.Instance.Usuario == null ? true : false;
                    AdmobBanner1.IsVisible = SingletonSDK.Instance.Usuario == null ? true : false;
                    AdmobBanner2.IsVisible = SingletonSDK.Instance.Usuario == null ? true : false;

                    var lista = new List<TendenciaPeliculaDto>();

                    var Cantidad = (int)DateTime.Now.DayOfWeek;



                    // Same day-of-week trend selection as in the appearance handler. A change to
                    // either copy needs the same change in the other.
                    if (App.DataInicio.Peliculas.Tendencias.Count >= Cantidad && App.DataInicio.Peliculas.Tendencias.Count >= 5)
                    {
                        for (var i = Cantidad; i >= 1; i--)
                        {
                            if (lista.Count < 5)
                                lista.Add(App.DataInicio.Peliculas.Tendencias[i - 1]);
                        }
                    }
                    else
                    {

                        var list = new List<TendenciaPeliculaDto>(App.DataInicio.Peliculas.Tendencias);
                        var Faltan = 5 - Cantidad;
                        for (var i = Faltan; i >= 1; i--)
                        {
                            list.Remove(list.LastOrDefault());
                        }
                        lista = list;
                    }

                    rotator.ItemsSource = lista;
                    rotator.RotationStart();
                }
                else
                {
                    pMantenimiento.IsVisible = true;
                    pContenido.IsVisible = false;
                }
                #endregion


            }
            catch (Exception ex)
            {
                SingletonSDK.Instance.Logs($"CargarDataOfflineAsync: {ex}", "CargarDataOfflineAsync", Microsoft.Extensions.Logging.LogLevel.Error);
                // Clears the payload, which makes the caller's fetch branch run. The visible
                // panels are left as they were before the failure.
                App.DataInicio = null;
            }
        }
        #endregion
    }
}
