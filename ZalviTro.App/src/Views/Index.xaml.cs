/*
 * Shows a searchable movie list that is loaded in pages from App.PeliculasClient and supports
 * bookmarks. Any new query starts fresh: search text, pull-to-refresh, the filter popup, genre
 * selection, the sort button and each appearance of the page all set PageIndex to 1 and a new
 * empty Model, then call Buscar. Scrolling instead raises PageIndex and calls Buscar again, which
 * appends the next page to the same Model. Buscar reads the shared Filtro, search text and
 * PageIndex at call time, so callers set these first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using FFImageLoading.Work;
using ZalviTro.App.DataAccess;
using ZalviTro.SDK;
using Polly;
using Polly.Retry;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Index
    {
        /// <summary>
        /// Only OperationCanceledException is retried, up to App.RetryTimes times. Any other
        /// exception reaches the catch in Buscar and is shown as a toast.
        /// </summary>
        private readonly AsyncRetryPolicy<PeliculaPreviewDTODataCollection> _retryPolicy;
        private readonly MarcadoresDAO _dao;
        private ObservableCollection<PeliculaPreviewDTO> _model;
        private string _tituloLista;
        private ObservableCollection<GeneroDTO> _modelGeneros;
        /// <summary>
        /// Holds the server's total match count for the current query, not the number loaded so
        /// far. CanLoadMoreItems compares it with Model.Count.
        /// </summary>
        private int _totalItems;
        
        public int TotalItems 
        { 
            set
            {
                _totalItems = value;
                OnPropertyChanged(nameof(TotalItems));
            }
            get
            {
                return _totalItems;
            }
        }       

        public string TituloLista 
        { 
            set
            {
                _tituloLista = value;
                OnPropertyChanged(nameof(TituloLista));
            }
            get
            {
                return _tituloLista;
            }
        }      

        public ObservableCollection<GeneroDTO> ModelGeneros
        { 
            set
            {
                _modelGeneros = value;
                OnPropertyChanged(nameof(ModelGeneros));
            }
            get
            {
                return _modelGeneros;
            }
        }

        public List<ITransformation> Transformations { get; set; } = new List<ITransformation>();
        public Command LoadMoreItemsCommand { get; set; }
        
        public ObservableCollection<PeliculaPreviewDTO> Model
        { 
            set
            {
                _model = value;
                OnPropertyChanged(nameof(Model));
            }
            get
            {
                return _model;
            }
        }

        /// <summary>
        /// One-based page number sent to the server. It is reset to 1 whenever Model is replaced.
        /// </summary>
        public int PageIndex { get; set; } = 1;
        public int PageSize { get; set; } = 25;

        public ViewModels.FiltroBusqueda Filtro { get; set; } = new ViewModels.FiltroBusqueda();

        /// <summary>
        /// Page numbers reached by scrolling that show a popup ad before they are fetched. A reset
        /// sets PageIndex to 1, which is not in this list, so resets never show one. For example,
        /// the fourth scroll load moves PageIndex from 4 to 5 and shows the ad.
        /// </summary>
        private readonly int[] _paginasConAds = new int[] { 5, 15, 27, 38, 50, 70 };
        
        public Index()
        {
            InitializeComponent();
            // The XAML binds to this page's own properties, which raise OnPropertyChanged when
            // set.
            BindingContext = this;
            _retryPolicy = Policy<PeliculaPreviewDTODataCollection>.Handle<OperationCanceledException>().RetryAsync(App.RetryTimes);
            Appearing += Index_Appearing;
            Model = new ObservableCollection<PeliculaPreviewDTO>();
            LoadMoreItemsCommand = new Command(LoadMoreItems, CanLoadMoreItems);
            // With AutoOnScroll, the list runs LoadMoreItemsCommand when the user scrolls to its
            // end, but only while CanLoadMoreItems returns true.
            listView.LoadMoreOption = LoadMoreOption.AutoOnScroll;
            listView.LoadMoreCommand = LoadMoreItemsCommand;
            _dao = new MarcadoresDAO();
        }
        
        /// <summary>
        /// Stops paging once every match is loaded. With 60 total matches, 50 loaded rows give true
        /// and 60 give false. Before the first fetch both values are 0, so it returns false.
        /// </summary>
        private bool CanLoadMoreItems(Object obj)
        {
            if (Model.Count >= TotalItems)
                return false;

            return true;
        }

        private async void LoadMoreItems(Object obj)
        {
            try
            {
                // The command parameter must be the SfListView. For any other value the method
                // returns before PageIndex changes.
                SfListView lv = obj as SfListView;
                if (lv == null) return;

                lv.IsBusy = true;

                // The page number must be raised before Buscar runs, because Buscar reads it.
                // Buscar catches its own errors, so IsBusy is cleared even when the fetch fails.
                PageIndex += 1;
                if (_paginasConAds.Contains(PageIndex))
                {
                    App.ShowPopupAd();
                }

                await Buscar();

                lv.IsBusy = false;
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        private async void Index_Appearing(object sender, EventArgs e)
        {
            try
            {
                // Reloads the genre list each time the page appears, before the movie list is
                // rebuilt.
                ModelGeneros = new ObservableCollection<GeneroDTO>(await App.PeliculasClient.ObtenerGenerosAsync(string.Empty));

                // Appearing fires again on each return to the page; start from page 1 so the results
                // are not appended a second time.
                PageIndex = 1;
                Model = new ObservableCollection<PeliculaPreviewDTO>();
                await Buscar();
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        /// <summary>
        /// Has no try block of its own; errors from the fetch are caught inside Buscar.
        /// </summary>
        private async void TxtBuscar_OnCompleted(object sender, EventArgs e)
        {
            PageIndex = 1;
            Model = new ObservableCollection<PeliculaPreviewDTO>();
            
            await Buscar();
        }
        
        /// <summary>
        /// Fetches one page for the current query and appends it to Model. To start a new result
        /// set, the caller must replace Model and reset PageIndex first.
        /// </summary>
        private async Task Buscar()
        {
            try
            {                

                pullToRefresh.IsRefreshing = true;

                PeliculaPreviewDTODataCollection data = await _retryPolicy.ExecuteAsync(async () => await App.PeliculasClient.ObtenerPeliculasConsultaV2Async(PageIndex, PageSize, txtBuscar.Text, Filtro.Anio, Filtro.Orden, App.Catalogo, Filtro.Generos));
                
                // The list title depends only on the sort order. Any order other than FechaDesc
                // shows the registration wording.
                TituloLista = Filtro.Orden == OrdenPeliculas.FechaDesc ? "Ordenado por estreno" : "Ordenado por registro";

                List<PeliculaPreviewDTO> listado = data.Items.ToList();
                TotalItems = data.Total;
                // Adds the rows one at a time so the observable collection updates the list. The
                // lambda awaits nothing, so each Add completes before ForEach moves on.
                listado.ForEach(async s =>
                {
                    Model.Add(s);

                    return;
                });

                // The frames are chosen from the server total. Once any results exist, a later
                // page with no items still shows the results frame.
                frameResultados.IsVisible = TotalItems > 0;
                frameNotFound.IsVisible = TotalItems == 0;

                // Uses the query-specific message only when nothing matched and the search text is
                // not blank.
                if (frameNotFound.IsVisible && !string.IsNullOrWhiteSpace(txtBuscar.Text))
                    lblNotFound.Text = $"Lo siento no hallamos nada para '{txtBuscar.Text}'";
                else
                    lblNotFound.Text = "Lo siento no hay contenido por el momento";

                OnPropertyChanged(nameof(Model));
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
            finally
            {
                // Clears the refresh spinner whether the fetch succeeded or failed.
                pullToRefresh.IsRefreshing = false;
            }
        }

        private async void ListView_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            try
            {
                // Group header taps are ignored. Any other tapped row's data must be a
                // PeliculaPreviewDTO, or the cast throws and the error is shown as a toast.
                if (e.ItemType != ItemType.GroupHeader)
                {
                    await Task.Delay(200);

                    PeliculaPreviewDTO item = (PeliculaPreviewDTO)e.ItemData;

                    // The detail page is built with this page's Navigation and the movie's Guid.
                    FichaPelicula ficha = new FichaPelicula(Navigation, item.Guid);
                    await Navigation.PushAsync(ficha);
                }
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }
        
        private async void PullToRefresh_OnRefreshing(object sender, EventArgs e)
        {
            try
            {
                PageIndex = 1;
                Model = new ObservableCollection<PeliculaPreviewDTO>();

                await Buscar();
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }
        
        private async void Fp_AplicarFiltroEvent(ViewModels.FiltroBusqueda filtro)
        {
            try
            {
                Model = new ObservableCollection<PeliculaPreviewDTO>();
                
                // Replaces the whole filter with the one returned by the filter popup.
                Filtro = filtro;
                PageIndex = 1;
                await Buscar();
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
            
        }

        private async void BtnMarcar_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // The tapped button's parent is bound to its row's movie. That movie's PeliculaId
                // is passed to the DAO, which adds or removes the bookmark.
                PeliculaPreviewDTO pelicula = (PeliculaPreviewDTO)((SfButton)sender).Parent.BindingContext;

                await _dao.AgregarQuitarMarcador(pelicula.PeliculaId);
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        /// <summary>
        /// Hides the status bar while this page is shown; Page_Disappearing shows it again.
        /// </summary>
        private void Page_Appearing(object sender, EventArgs e)
        {
            DependencyService.Get<Services.IStatusBar>().HideStatusBar();
        }

        private void Page_Disappearing(object sender, EventArgs e)
        {
            DependencyService.Get<Services.IStatusBar>().ShowStatusBar();
        }

        private async void LvCategorias_OnSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            try
            {
                // Builds the genre filter from every selected item. If nothing is selected, the
                // filter is an empty list.
                List<GeneroDTO> generosSeleccionados = lvCategorias.SelectedItems.Select(s => (GeneroDTO)s).ToList();

                Filtro.Generos = generosSeleccionados.Select(s => s.Generoid).ToList();

                Model = new ObservableCollection<PeliculaPreviewDTO>();
                PageIndex = 1;
                await Buscar();
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }

        private async void Btnordernar_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // Switches between FechaDesc and FechaAsc. Any other current value becomes
                // FechaDesc.
                Filtro.Orden = Filtro.Orden == OrdenPeliculas.FechaDesc ? OrdenPeliculas.FechaAsc : OrdenPeliculas.FechaDesc;

                Model = new ObservableCollection<PeliculaPreviewDTO>();
                PageIndex = 1;
                await Buscar();
            }
            catch (Exception ex)
            {
                App.MensajeToast(ex.Message);
            }
        }
    }
}
