/*
 * Each time the page appears, it loads up to 50 history entries from a local DAO and shows a help
 * panel when the list is empty. Tapping an entry stores it in HistorialDto and opens a popup,
 * whose two buttons play that entry either normally or with the web video option. Playback closes
 * the popup, sets a bearer token on a shared HttpClient, fetches the video info by GUID and reads
 * the saved bookmark position. It then builds an MP4 URL from both and hands the result to
 * App.DataDisplay. Load and playback errors are shown as toasts.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ZalviTro.App.DataAccess;
using ZalviTro.App.Models;
using ZalviTro.App.Services;
using ZalviTro.SDK;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistorialPage : ContentPage
    {
        private readonly INavigation _nav;
        private readonly HistorialDAO _dao;
        private ObservableCollection<HistorialDto> _model;


        /// <summary>
        /// The setter raises PropertyChanged, so bindings refresh when the whole collection is
        /// replaced on each appearance.
        /// </summary>
        public ObservableCollection<HistorialDto> Model
        {
            get => _model;
            set
            {
                _model = value;
                OnPropertyChanged(nameof(Model));
            }
        }

        
        /// <summary>
        /// This is set by the item tap before the popup opens, and OnVerVideo reads it, so both
        /// popup buttons act on the last tapped entry.
        /// </summary>
        public HistorialDto HistorialDto { get; set; }


        public HistorialPage(INavigation nav)
        {
            _nav = nav;

            //se inicializa los componentes
            InitializeComponent();

            //se asigna la vista-modelo
            BindingContext = this;

            _dao = new HistorialDAO();

            // Hooking Appearing means the history is reloaded on every return to the page, not
            // just the first time.
            Appearing += HistorialPage_Appearing;
            Disappearing += HistorialPage_Disappearing;
        }

        private void HistorialPage_Disappearing(object sender, EventArgs e)
        {
            // Closing the popup on leave keeps it from still being open when the page reappears.
            popupLayout.IsOpen = false;
        }

        private async void HistorialPage_Appearing(object sender, EventArgs e)
        {
            try
            {
                // Assigning a new collection goes through the setter, so the bound list updates.
                Model = new ObservableCollection<HistorialDto>(await _dao.ObtenerHistorial(50));
                // The help panel is shown only when zero entries come back.
                pHelp.IsVisible = !Model.Any();
            }
            catch (Exception exception)
            {
                // ToString includes the stack trace, while the playback handlers show only the
                // Message.
                App.MensajeToast(exception.ToString());
            }

            
        }

        private void LvHistorial_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            HistorialDto = (HistorialDto) e.ItemData;
            popupLayout.Show();
        }

        private async void BtnVerAqui_OnClicked(object sender, EventArgs e)
        {
            await OnVerVideo(VerVideoOpcion.Normal);
        }

        private async void BtnVerEnWebVideo_OnClicked(object sender, EventArgs e)
        {

            await OnVerVideo(VerVideoOpcion.WebVideo);
        }

        private async Task OnVerVideo(VerVideoOpcion opcion)
        {
            try
            {
                // The entry's GUID and title come from the entry stored by the last tap.
                await VerVideo(opcion, HistorialDto.videoguid, HistorialDto.titulo);
            }
            catch (Exception exception)
            {
                App.MensajeToast(exception.Message);
            }
        }


        private async Task VerVideo(VerVideoOpcion opcion, Guid guid, string titulo)
        {
            try
            {

                // The popup is closed first, so it is not left open behind the video view.
                popupLayout.IsOpen = false;
                var tokenData = await Utils.ConstruirToken();

                // The header is set on a shared client, so it also applies to any later request
                // sent through that client.
                WSConstants.HttpClientPelisFree.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", tokenData.Token);

                var peliculasClient = new PeliculasClient(WSConstants.HttpClientPelisFree);

                //para obtener la url de la pelicula
                var videoinfo =
                    await peliculasClient.ObtnerUrlVideoPorPeliculaIdAsync(guid);

                //se busca la posicion del marcador actual
                var mc = new MarcadoresDAO();
                // The bookmark position feeds both the URL builder and the content object, so
                // playback can resume there.
                var curpos = await mc.ObtenerPosicionVideo(guid);

                var lsmp4 = await Utils.ObtenerUrlMp4(videoinfo, curpos);

                var content = new VideoInfoContent()
                    { Content = lsmp4, Posicion = curpos };


                // Navigation is passed so that VideoDataToDisplay can push the player from this
                // page.
                App.DataDisplay = new VideoDataToDisplay(Navigation, content, opcion,
                    guid, titulo, null);


                await App.DataDisplay.VerVideo();

            }
            catch (Exception ex)
            {
                // Because errors are caught here, OnVerVideo's catch only sees failures raised
                // before this method runs.
                App.MensajeToast("Lo sentimos no se puede cargar el video. \n" + ex.Message);
            }
        }


        private void Page_Appearing(object sender, EventArgs e)
        {
            // The status bar is hidden while this page is shown, and Page_Disappearing shows it
            // again.
            DependencyService.Get<IStatusBar>().HideStatusBar();
        }


        private void Page_Disappearing(object sender, EventArgs e)
        {
            DependencyService.Get<IStatusBar>().ShowStatusBar();
        }
    }
}
