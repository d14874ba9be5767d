/*
 * Code-behind for a film's detail page that hands almost all work to a FichaPeliculaViewModel held
 * as its BindingContext. The play and server-picker handlers act only after
 * PerformAdAvailabilityCheckAsync returns true, while the Marcador and Subscripcion buttons
 * forward straight to the view model. Tapping a season or episode closes the top modal and asks
 * the nearest HistorialesPelis on the modal stack to navigate. A link report requires the film to
 * be in Globals.ListaMasVotadasPeliculas and is allowed once per UTC day, judged from
 * Globals.ListaControlEnviosWs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.SfBusyIndicator.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZalviTro.App.ViewModels;
using Xamarin.Essentials;
using ZalviTro.App.EventosApp;
using ZalviTro.SDK.Modelo;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.PopupLayout;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using ZalviTro.App.CrossCutting;

namespace ZalviTro.App.Views
{
    // Members of another, view-model version of FichaPelicula; not built.
    public partial class FichaPelicula : ContentPage
    {
        /// <summary>
        /// Builds the view model from the film details and the tap args, then points its
        /// FichaPeliculaRoot back at this page; ParentPage changes only when a root is passed.
        /// </summary>
        public FichaPelicula(DetallesPelicula detallesPelicula, FichaPelicula root,
            NotificacionesTapEventArgs notificacionesTapEventArgs)
        {
            InitializeComponent();
            BindingContext = new FichaPeliculaViewModel(detallesPelicula, notificacionesTapEventArgs);
            ViewModel.FichaPeliculaRoot = this;
            if (root != null)
            {
                ParentPage = root;
            }
        }

        /// <summary>
        /// BindingContext is cast on every access, so setting any other type as BindingContext
        /// makes the handlers that use ViewModel throw InvalidCastException.
        /// </summary>
        public FichaPeliculaViewModel ViewModel { get { return (FichaPeliculaViewModel)BindingContext; } }

        /// <summary>
        /// The play image is swapped for a running busy indicator before VerPelicula is awaited, so
        /// the tap shows progress at once.
        /// </summary>
        private async void BtnVerPelicula_OnClicked(object sender, EventArgs e)
        {
            if (await this.PerformAdAvailabilityCheckAsync())
            {
                btnVerImagen.IsVisible = false;
                btnVerIndicator.IsVisible = true;
                btnVerIndicator.IsBusy = true;

                await ViewModel.VerPelicula();
            }


        }

        private async void Pickerservidores_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (await this.PerformAdAvailabilityCheckAsync())
            {
                Picker p = (Picker)sender;

                int selectedIndex = p.SelectedIndex;
                // -1 means nothing is selected, so no external viewer is opened.
                if (selectedIndex != -1)
                {
                    popuplayer.IsOpen = false;
                    string selectedItem = p.Items[selectedIndex];
                    // The match is on the displayed text: only an item reading exactly Abrir en
                    // Chrome passes true to VerEnExterno, every other item passes false, and
                    // neither call is awaited.
                    if (selectedItem == "Abrir en Chrome")
                    {
                        _ = ViewModel.VerEnExterno(true);
                    }
                    else
                    {
                        _ = ViewModel.VerEnExterno(false);
                    }
                }
            }
        }

        private void BtnMarcador_OnClicked(object sender, EventArgs e)
        {
            ViewModel.OnBotonMarcadorClick();
        }
        private void BtnSubscripcion_OnClicked(object sender, EventArgs e)
        {
            ViewModel.OnBotonSubscripcionClick();
        }

        private void LvCapitulos_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            CapitulosVistaModel capitulosVistaModel = (CapitulosVistaModel)e.ItemData;
            Page page = null;
            // Scans the modal stack from the top down, so the HistorialesPelis nearest the top
            // wins; with a stack of [X, HistorialesPelis, this page], i starts at 2, fails there,
            // and stops at 1.
            for (int i = this.Navigation.ModalStack.Count - 1; i >= 0; i--)
            {
                if (this.Navigation.ModalStack[i] is HistorialesPelis)
                {
                    page = this.Navigation.ModalStack[i];

                    break;
                }
            }

            // The topmost modal is popped before navigating; when no HistorialesPelis was found,
            // this pop is all that happens.
            Navigation.PopModalAsync();
            // A season entry navigates by season number and passes this page, while an episode
            // entry passes the season and episode numbers instead.
            if (capitulosVistaModel.EsTemporada)
            {
                if (page != null)
                {
                    ((HistorialesPelis)page).Navegar(capitulosVistaModel.Temporada.Numero, this);
                }
            }
            else
            {
                if (page != null)
                {
                    ((HistorialesPelis)page).NavegarCapitulos(capitulosVistaModel.Temporada.Numero, capitulosVistaModel.Episodio.Numero);
                }
            }
        }

        private async void BtnReportar_OnClicked(object sender, EventArgs e)
        {
            ZalviTro.App.CrossCutting.DisplayAlert dialog = new DisplayAlert();

            try
            {
                // The report is offered only when some entry's UrlPagina equals this film's
                // UrlPelicula; otherwise the user is asked for a like, Globals.UrlSha is opened
                // and the handler returns.
                if (!Globals.ListaMasVotadasPeliculas.Any(x => x.UrlPagina == ViewModel.UrlPelicula))
                {
                    await this.DisplayAlert("ZalviTro", "Por favor apoyar la aplicación dando like una vez, " +
                                                           "esto nos permite ajustar y generar nuevas versiones con fixes acordes a las necesidades", "Ok");
                    _ = Launcher.OpenAsync(new Uri(ZalviTro.App.Icomponentes.Globals.UrlSha));
                    
                    return;
                }

                bool elRespuesta = await dialog.Display("Reportar un enlace, ¿Seguro?",
                    "Envíenos un correo a " + EnvioSms.CorreoSoporte + " y le enviaremos una corrección en caso de haber encontrado un error, o en caso de que no cargen los enlaces de esta película :)",
                    "Reportar", "Cancelar", false);

                if (elRespuesta)
                {
                    // Allows one report per UTC day: entries whose FechaUltimoEnvio date equals
                    // today's UTC date are counted, and sending needs zero of them; a single entry
                    // from today leads to the already-reported alert instead.
                    if (Globals.ListaControlEnviosWs.Count(x => x.FechaUltimoEnvio.Date == DateTime.UtcNow.Date) < 1)
                    {
                        await new EnvioSms().EnviarCorreoSoporte("Reporte usuario", "Hola esta pelicula no carga enlaces :'(" +
                            "Le envío la url: " + ViewModel.UrlPelicula,
                            "SoporteLinks");
                        await DisplayAlert("ZalviTro", "Correo enviado a soporte, agradecemos tu apoyo! " +
                                                          "Será atendido",
                            "OK");
                        // The send record is stamped with today's UTC year, month and day and with
                        // the ReportarEnlace type.
                        var appMinoNixInfoSend = new List<ControlEnvioModel>
                        {
                            new ControlEnvioModel()
                            {
                                Anio = DateTime.UtcNow.Year,
                                Mes = DateTime.UtcNow.Month,
                                Dia = DateTime.UtcNow.Day,
                                Tipoenvio = (int)TipoEnvio.ReportarEnlace
                            }
                        };
                        if (string.IsNullOrEmpty(Globals.KeyValidaEnvioMovilAppMinoNixInformes))
                        {
                            await Utilidades.ControlEnviosAsync(
                                appMinoNixInfoSend,
                                TipoEnvio.ReportarEnlace,
                                TipoControlEnvio.Usuario);

                        }
                    }
                    else
                    {
                        await DisplayAlert("ZalviTro", "Se realizó el reporte el día de hoy, agradecemos tu apoyo! " +
                                                          "Será atendido",
                            "OK");
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
