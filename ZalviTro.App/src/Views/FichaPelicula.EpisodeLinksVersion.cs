/*
 * Shows one title fetched by Guid and, for a series, lets the user pick a season, an episode and
 * then a server link to play. OnAppearing loads the title through PeliculasClient, fills the
 * season picker and attaches a handler that fills the episode list. Tapping an episode loads its
 * link versions into the server picker and opens a popup, and OnClickIniciarPelicula pushes a
 * player page with the chosen link. For a film, the watch button is shown and VerificarSSC checks
 * the user's last billing record. Other handlers add or remove favourites, set a watching status,
 * turn on notifications and report a broken link, each reading Model, which only OnAppearing sets.
 */
using ZalviTro.SDK;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Syncfusion.ListView.XForms;
using System.Net.Http;
using Newtonsoft.Json;
using FFImageLoading.Forms;
using ZalviTro.App.Helpers;
using Plugin.FirebasePushNotification;
using Newtonsoft.Json.Linq;
using FFImageLoading;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Essentials;
using Acr.UserDialogs;
using System.Collections;
using Syncfusion.ListView.XForms.Helpers;
using ZalviTro.App.Models;
namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FichaPelicula : ContentPage
    {
        /// <summary>
        /// Passed as the argument of ObtenerUltimaFacturacionUsuario in VerificarSSC.
        /// </summary>
        private Guid czone;
        private string admobPublisherId;
        private string admobLoginUnitId;
        private string admobPopupUnitId;
        /// <summary>
        /// Set by OnAppearing on each appearance, and null when the fetch fails or returns nothing.
        /// </summary>
        public PeliculaDTO Model;
       
        private Guid _peli;
        private List<long> userfav;
        PeliculasClient client;
        private int estadoFavorito;
        private int changerMarcador;
        /// <summary>
        /// Holds the season picker handler attached by the last OnAppearing, so the next appearance
        /// can detach it before attaching a new one.
        /// </summary>
        private EventHandler temporadaCambiada;

        /// <summary>
        /// Only builds the client, binds the captura object and sets the starting visibility; the
        /// title itself is fetched in OnAppearing, not here.
        /// </summary>
        public FichaPelicula (Guid peli)
        {
            client = new PeliculasClient(AppConfig._WebUri);
            czone = new Guid("00000000-0000-0000-0000-000000000000");
            admobPublisherId = "YOUR_ADMOB_PUBLISHER_ID";
            admobLoginUnitId = "YOUR_ADMOB_LOGIN_UNIT_ID"; //LOGIN
            admobPopupUnitId = "YOUR_ADMOB_POPUP_UNIT_ID"; //POPUP
            _peli = peli;

            // The named controls below come from the XAML, so they can only be touched after this
            // call.
            InitializeComponent();

            captura _captura = new captura(admobLoginUnitId);
            this.Content.BindingContext = _captura;

            btnVerImagen.IsVisible = true;
            btnVerIndicator.IsVisible = false;
            pCapitulosLoading.IsVisible = false;
            frameCapitulos.IsVisible = false;
         
            // Each episode cell is 60 units tall, and a tap goes to CambiarPelicula, which opens
            // the server popup.
            lvCapitulos.ItemTemplate = CrearPlantillaCapitulo();
            lvCapitulos.ItemSize = 60;
            lvCapitulos.ItemTapped += CambiarPelicula;
            lvCapitulos.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Single;
        }

        /// <summary>
        /// Each cell is a rounded frame holding a one-line, tail-truncated label. The text binds to
        /// the item's Nombreepisodio and the frame background binds one-way to its Color, so both
        /// are resolved by name on each bound episode item.
        /// </summary>
        private DataTemplate CrearPlantillaCapitulo()
        {
            return new DataTemplate(() =>
            {
                var lblNombre = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    MaxLines = 1
                };
                lblNombre.SetBinding(Label.TextProperty, "Nombreepisodio");

                var stackContenido = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                stackContenido.Children.Add(lblNombre);

                var frame = new Frame
                {
                    Margin = new Thickness(2),
                    Padding = new Thickness(5),
                    BorderColor = Color.DarkGray,
                    CornerRadius = 10,
                    Content = stackContenido
                };
                frame.SetBinding(VisualElement.BackgroundColorProperty, "Color", BindingMode.OneWay);

                var stack = new StackLayout();
                stack.Children.Add(frame);
                return stack;
            });
        }
        
        /// <summary>
        /// Runs on every appearance, so returning to the page fetches the title again and refills
        /// both pickers.
        /// </summary>
        protected override async void OnAppearing()
        {
            // Swaps the button for a busy indicator while the fetch runs; each branch below swaps
            // them back.
            btnVerImagen.IsVisible = false;
            btnVerIndicator.IsVisible = true;
            pCapitulosLoading.IsVisible = true;
            frameCapitulos.IsVisible = true;

             btnVerIndicator.IsBusy = true;

            // Any exception from the fetch is folded into the null check below, so a failed call
            // and a missing title get the same alert.
            try
            {
                Model = await client.ObtenerFichaPeliculaPorGuidV2Async(_peli);
            }
            catch (Exception)
            {
                Model = null;
            }
            // Returning here leaves the busy indicator showing and the button hidden.
            if (Model == null)
            {
                UserDialogs.Instance.Alert("No se ha podido obtener la información de este título.");
                return;
            }
            
            ParentPage.Title = Model.Nombrepelicula;

           
            if (Model.EsSerie)
            {


                try
                {
                    // Seasons are fetched by the title's own Guidpelicula rather than by the Guid
                    // the page was opened with.
                    ICollection<TemporadaDTO> temporadas = await client.ObtenerContenidoPorSerieAsync(Model.Guidpelicula);

                    if (temporadas.Count > 0)
                    {
                        var nombresTemporadas = new List<string>();
                        int i = 0;
                        // Seasons are ordered by Nroitem, so the picker lists them in that order:
                        // items with Nroitem 2, 1, 3 appear as 1, 2, 3, and index 0 is the lowest.
                        foreach (TemporadaDTO tem in temporadas.OrderBy(o => o.Nroitem).ToArray())
                        {
                            nombresTemporadas.Add(tem.Nombretemporada);

                            if (i == 0 && tem.Episodios.Count > 0)
                            {
                                // Es la primera, la cargamos...
                                lvCapitulos.SelectedItem = tem.Episodios.FirstOrDefault();
                            }
                            i += 1;
                        }

                        // The handler of an earlier appearance is removed first, so only this
                        // appearance's seasons answer the picker.
                        pickerTemporadas.SelectedIndexChanged -= temporadaCambiada;
                        pickerTemporadas.ItemsSource = nombresTemporadas;
                        // The handler captures this appearance's season collection and matches the
                        // picked name against Nombretemporada; with duplicate names the first
                        // match wins. The matching season's episodes are sorted by Nroitem and
                        // become the list's items.
                        temporadaCambiada = delegate (object sender, EventArgs e)
                        {

                            var picker = (Picker)sender;
                            var selectedTemp = temporadas.Where(o => o.Nombretemporada == picker.SelectedItem.ToString()).FirstOrDefault();
                            lvCapitulos.ItemsSource = selectedTemp.Episodios.OrderBy(o2 => o2.Nroitem).ToArray();

                        };
                        pickerTemporadas.SelectedIndexChanged += temporadaCambiada;

                        // Set after the handler is attached so that the selection change reaches
                        // the new handler.
                        pickerTemporadas.SelectedIndex = 0;
                    } else
                    {
                        // With no seasons the picker is emptied, while the episode list keeps
                        // whatever items it had.
                        pickerTemporadas.ItemsSource = new List<string>();
                    }


                } catch (Exception exg)
                {
                    // A failure anywhere in the season load ends here; the indicator is swapped
                    // back below in either case.
                    UserDialogs.Instance.Alert("No se han podido obtener los capitulos de esta serie.");
                }     

                  btnVerImagen.IsVisible = true;
                  btnVerIndicator.IsVisible = false;
            }
            else
            {
                // Films skip the episode list and show the watch button directly; whether it can
                // be pressed is decided by VerificarSSC.
                btnVerPelicula.IsVisible = true;
                pCapitulosLoading.IsVisible = false;
                frameCapitulos.IsVisible = false;
                btnVerImagen.IsVisible = true;
                btnVerIndicator.IsVisible = false;
                await VerificarSSC();
            }
        }
     
        /// <summary>
        /// Accepts "RRGGBB" or "AARRGGBB", with or without a leading '#'; six digits get an opaque
        /// "FF" alpha. For "#336699": "FF336699" gives a=255, r=51, g=102, b=153. Fewer than eight
        /// digits after padding make Substring throw, non-hex digits make int.Parse throw, and
        /// digits beyond the eighth are ignored.
        /// </summary>
        public static Color HexColor(string hex)
        {
            hex = hex.TrimStart('#');
            if (hex.Length == 6)
                hex = "FF" + hex;
            string a = hex.Substring(0, 2);
            string r = hex.Substring(2, 2);
            string g = hex.Substring(4, 2);
            string b = hex.Substring(6, 2);

            return Color.FromRgba(
              int.Parse(r, System.Globalization.NumberStyles.HexNumber),
              int.Parse(g, System.Globalization.NumberStyles.HexNumber),
              int.Parse(b, System.Globalization.NumberStyles.HexNumber),
              int.Parse(a, System.Globalization.NumberStyles.HexNumber)
            );
            
        }

        /// <summary>
        /// Only episodes with at least one link version open the popup. The header falls back to
        /// "Capitulo" plus Nroitem when the name is empty. A failed cast or a null link collection
        /// is caught and shown as the alert below.
        /// </summary>
        public void CambiarPelicula(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            try
            {
                if (lvCapitulos.ItemsSource != null)
                {
                    var l = (EpisodioDTO)e.ItemData;
                    if (l != null && l.Serielnkversiones.Count > 0)
                    {
                        EnsenarServidoresProcess(l.Serielnkversiones);
                        // popuplayer and popupLayout are two separate members: the first gets the
                        // header text, the second is shown.
                        popuplayer.HeaderTitle = !string.IsNullOrEmpty(l.Nombreepisodio) ? l.Nombreepisodio : string.Format("Capitulo {0}", l.Nroitem);
                        popupLayout.Show();
                    }

                }
            } catch (Exception exg)
            {
                UserDialogs.Instance.Alert("No se han podido obtener los servidores de este episodio.");
            }
        }


        /// <summary>
        /// Enables the watch button only when a last billing record exists and its Fvencimiento is
        /// not earlier than the local current time. Otherwise it shows the plans alert and leaves
        /// the button as it was.
        /// </summary>
        private async System.Threading.Tasks.Task VerificarSSC()
        {
            FacturacionDTO user = await client.ObtenerUltimaFacturacionUsuario(czone);
            if (user == null || user.Fvencimiento < DateTime.Now)
            {
                UserDialogs.Instance.Alert("Disfruta estas películas y series gratis viendo el video o haz una subscripción.", "Planes", "OK");
                return;
            }
            else
            {
                btnVerPelicula.IsEnabled = true;
            }
        }
       

 
        /// <summary>
        /// Toggles the favourite heart. A signed-in user whose Id differs from the default Guid
        /// goes through the server with the value 5. Anyone else goes through
        /// PeliculasLocalService, so favourites end up in two places depending on sign-in.
        /// </summary>
        async void OnClickAgregarSubscripcion(object sender, EventArgs e)
        {
            // estadoFavorito tracks the heart state on this page: 0 means not a favourite, 1 means
            // favourite. It starts at 0 for every new page.
            if (estadoFavorito == 0)
            {
                // The icon and state turn to favourite only after the add succeeds, so a failed
                // add leaves the heart empty.
                btnSubscripcion.IconImageSource = ImageSource.FromFile("icoFavSinLikeH");
                 //Favorito agregar, le ponemos el codigo de las mas valoradas.
                bool result = false;
                if (ZalviTroSDKConfig._user != null && ZalviTroSDKConfig._user.Id != new Guid())
                {
                    result = await client.AddFavoritosByCookiesAsync(ZalviTroSDKConfig._user.Id, Model.Guidpelicula, 5);
                } else
                {
                    result = await PeliculasLocalService.Instance.AddFavoritos(Model);
                }

                if (result)
                {
                    UserDialogs.Instance.Alert("Se agregó a mis favoritos.");
                    btnSubscripcion.IconImageSource = ImageSource.FromFile("icoFavLikeH");
                    estadoFavorito = 1;
                }
                else
                {
                    UserDialogs.Instance.Alert("No se pudo agregar a mis favoritos.");
                }
            }
            else
            {
                //Favorito eliminar
                  btnSubscripcion.IconImageSource = ImageSource.FromFile("icoFavSinLikeH");
                // Removal flips the state and icon before the call, so a failed removal still
                // leaves the page showing not-favourite.
                estadoFavorito = 0;


                bool result = false;
                if (ZalviTroSDKConfig._user != null && ZalviTroSDKConfig._user.Id != new Guid())
                {
                     result = await client.RemoveFavoritosbyCookiesAsync(ZalviTroSDKConfig._user.Id, Model.Guidpelicula);
                } else
                {
                    result = await PeliculasLocalService.Instance.RemoveFavoritos(Model);

                }
                if (result)
                {
                    UserDialogs.Instance.Alert("Se eliminó de mis favoritos.");
                }
                else
                {
                    UserDialogs.Instance.Alert("No se pudo eliminar de mis favoritos.");
                }
            }
           
        }

        /// <summary>
        /// Each command the menu raises is handled by OnMenuCommandAdded, which expects a TextCell
        /// as its sender.
        /// </summary>
        async void OnClickAgregarSeguidores(object sender, EventArgs e)
        {
            PopupMenu menu = new PopupMenu() { HeaderTitle = "Estoy viendo..." };
           
            menu.CommandAdded += OnMenuCommandAdded;
            await menu.ShowAsync();
        }

        /// <summary>
        /// The chosen cell's Text is the status sent to the server, so the displayed label and the
        /// stored value are the same string.
        /// </summary>
        private async void OnMenuCommandAdded(object sender, EventArgs e)
        {            
            string _estado = ((Xamarin.Forms.TextCell)sender).Text;
            string _codigo = ((Xamarin.Forms.TextCell)sender).StyleId;
            // The status is kept on the user's account, so it needs a signed-in user.
            if (ZalviTroSDKConfig._user == null)
            {
                UserDialogs.Instance.Alert("Inicie sesión para marcar lo que está viendo.");
                return;
            }
            var bandera = await client.AddEstadoFavoritosByCookiesAsync(ZalviTroSDKConfig._user.Id, Model.Guidpelicula, _estado);
            if(bandera)
            {
                UserDialogs.Instance.Alert("Pelicula marcado como Vista");
            }
            else
            {
              UserDialogs.Instance.Alert("Error al tratar de marcar la Pelicula, consulte mas tarde");
            }
             
            changerMarcador = 0;
        }


        /// <summary>
        /// Shows the notification icon only after the server confirms.
        /// </summary>
        private async void OnClickSiguiendoMenuCommandAdded(object sender, EventArgs e)
        {
            // The last argument always turns notifications on. This handler never turns them off.
            // They are kept on the user's account, so it needs a signed-in user.
            if (ZalviTroSDKConfig._user == null)
            {
                UserDialogs.Instance.Alert("Inicie sesión para activar las notificaciones.");
                return;
            }
            var bandera = await client.ToggleAppNotificationByCookiesAsync(ZalviTroSDKConfig._user.Id, Model.Guidpelicula, true);
            if(bandera)
            {
                UserDialogs.Instance.Alert("Notificación Activada de este registro");
                btnMarcador.IconImageSource = ImageSource.FromFile("icMenuNotificar");
            }
            else
            {
                UserDialogs.Instance.Alert("Error al tratar de activar las notificaciones, consulte mas tarde");
            }
            changerMarcador = 0;
        }
      
        /// <summary>
        /// Hides the watch button; it is shown again when a server is picked or the page reloads a
        /// film.
        /// </summary>
        void OnClickVerMas(object sender, EventArgs e)
        {
            btnVerPelicula.IsVisible = false;
        }

        /// <summary>
        /// The menu's commands are handled by OnMenuCommandMotivos, which reads the cell's StyleId
        /// as the reason code.
        /// </summary>
        async void OnClickReportar(object sender, EventArgs e)
        {
            PopupMenu menu = new PopupMenu() { HeaderTitle = "Motivo" };
            menu.CommandAdded += OnMenuCommandMotivos;
            await menu.ShowAsync();
        }
        /// <summary>
        /// Reports through the server only when the cell's StyleId parses as an integer and a user
        /// is signed in, so StyleId "3" sends code 3. Otherwise it opens an email with the title
        /// and the reason's text in the subject.
        /// </summary>
        private async void OnMenuCommandMotivos(object sender, EventArgs e)
        {
            string _motivo = ((Xamarin.Forms.TextCell)sender).Text;
            int _codigoMotivo;
            bool succes;
            if (int.TryParse(((Xamarin.Forms.TextCell)sender).StyleId, out _codigoMotivo) && ZalviTroSDKConfig._user != null)
            {
                // Reports by the Guid the page was opened with and by the running platform's name.
                succes = await client.ReportarPeliculaAsync(_peli, Device.RuntimePlatform, _codigoMotivo);
                if (succes)
                {
                    UserDialogs.Instance.Alert("Su reporte de enlace Roto se ha registrado correctamente. Gracias por su ayuda!","Zalvitro");
                } else
                {
                    UserDialogs.Instance.Alert("Ha surgido un error inesperado al intentar realizar el reporte, por favor vuelva a intentarlo mas tarde. Gracias!", "Zalvitro");
                }

            } else
            {
                Uri uri = new Uri(String.Concat("mailto:legal@soporte.example?subject=","Reportar Enlace: ", Model.Nombrepelicula," | ","Motivo: ",_motivo));
                await Launcher.OpenAsync(uri);
            }
            
        }
        /// <summary>
        /// Called on each episode tap. Removing before adding keeps exactly one subscription of the
        /// selection handler however many taps occur. Each link is shown by its Link property. A
        /// null or empty collection leaves nothing selected, so the selection handler is not run
        /// for it.
        /// </summary>
        public async void EnsenarServidoresProcess(ICollection<SerieLnkVersionDTO> enlaces)
        {
            pickerservidores.ItemDisplayBinding = new Binding("Link");

            pickerservidores.ItemsSource = enlaces?.ToList();
            pickerservidores.SelectedIndexChanged -= OnServidorPickerSelectionChanged;
            pickerservidores.SelectedIndexChanged += OnServidorPickerSelectionChanged;
            if (enlaces?.Count > 0) {
                // Picking the first link fires OnServidorPickerSelectionChanged, which reveals the
                // watch button.
                pickerservidores.SelectedItem = enlaces.FirstOrDefault();
            }
         
        }


        /// <summary>
        /// Closes the popup and opens the player with the selected link and the "/controls" string.
        /// A null selection casts to null and is passed on unchanged.
        /// </summary>
        void OnClickIniciarPelicula(object sender, EventArgs e)
        {
            try
            {
                // The picker holds the episode's SerieLnkVersionDTO links (EnsenarServidoresProcess).
                // Anything else throws and is reported as a navigation failure below.
                var l = (SerieLnkVersionDTO)pickerservidores.SelectedItem;
                popupLayout.IsOpen = false;
                if (true)
                {                   
                    var _controls = "/controls";

                    Application.Current.MainPage.Navigation.PushAsync(
                                           new ZalviTro.App.Views.FichaPeliculaPlayer(l, _controls));
                }
            }
            catch (Exception exg)
{
                UserDialogs.Instance.Alert("No se ha podido navegar al servidor sleccionado, intente con otro servidor.");
            }
        }

        /// <summary>
        /// Shows the watch button labelled with the picker's Title, not with the picked link.
        /// </summary>
        private void OnServidorPickerSelectionChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            var epLnk = (SerieLnkVersionDTO)picker.SelectedItem;
            btnVerPelicula.IsVisible = true;
            btnVerPelicula.Text = "▶ Ver " + picker.Title;
        }



    }
}
