/*
 * Code-behind for a start page that fills two bound lists, films and series, from REST requests
 * each time the page appears, and loads upcoming films once from TheMovieDB. Selecting a poster
 * opens a browser page chosen by the item's Boton label, with a visual effect set on the list for
 * the duration. The search header keeps the entry's latest text in _busqueda: TextoCambiado stores
 * it and calls MandarBusqueda to refill the NombresPelis suggestions, and CallSearch reads it to
 * open a search page. After a refresh replaces a collection object, the matching view's
 * ItemsSource is reassigned to the new instance.
 */
using FFImageLoading.Forms;
using Newtonsoft.Json;
using ZalviTro.App.Controles;
using ZalviTro.SDK;
using ZalviTro.SDK.Models;
using ZalviTro.SDK.Models.TheMovieDB;
using Plugin.StoreReview;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartPage : ContentPage
    {
        public StartPage()
        {
            // The named views used below are created by this call, so it must come first.
            InitializeComponent();

            // Bindings in the page's markup resolve against the page's own public properties.
            BindingContext = this;

            EjesEstrenos.ItemsSource = DatosMovies;
            // These bindings cover only the first display; ActualizarInformacion later swaps in
            // new collection objects and rebinds the views itself.
            Pelisee.ItemsSource = PeliculasCollection;
            Seriesss.ItemsSource = SeriesCollection;
            NomdPelis.ItemsSource = NombresPelis;
        }

        #region Constantes
        /// <summary>
        /// Title suggestions for the search entry, written only by MandarBusqueda.
        /// </summary>
        private ObservableCollection<string> NombresPelis = new ObservableCollection<string>();
        public Command OpenFlyoutMenu { get; set; }
        /// <summary>
        /// Stays null until LoadCurrentMonthMovies gets a response, and OnAppearing uses that null
        /// to decide whether to load.
        /// </summary>
        public ObservableCollection<IEstreno> DatosMovies { get; set; }
        public ObservableCollection<Pelicula> PeliculasCollection { get; set; } = new ObservableCollection<Pelicula>();
        public ObservableCollection<Serie> SeriesCollection { get; set; } = new ObservableCollection<Serie>();
        #endregion Constantes 

        /// <summary>
        /// Latest text of the search entry; null until the first text change.
        /// </summary>
        private string _busqueda;

        #region Overrides
        /// <summary>
        /// Runs on every appearance, and base.OnAppearing is only reached after both lists have
        /// been reloaded.
        /// </summary>
        protected async override void OnAppearing()
        {
            MensajeHeader.Text = "Bienvenido";
            PaginaAnterior();

            await ActualizarInformacion();
            base.OnAppearing();
            // A failed TheMovieDB request leaves DatosMovies null, so the next appearance tries
            // again.
            if (DatosMovies == null)
            {
                LoadCurrentMonthMovies();
            }
        }
        #endregion Overrides 

        #region Plantillas
        /// <summary>
        /// Each item becomes a 112-high CachedImage, retried up to 3 times and bound to the item's
        /// UrlFoto, inside a frame with 10 corner radius and no padding.
        /// </summary>
        private DataTemplate PlantillaPoster()
        {
            return new DataTemplate(() =>
            {
                var imagen = new CachedImage
                {
                    Aspect = Aspect.AspectFill,
                    RetryCount = 3,
                    HeightRequest = 112
                };
                // FindByName runs inside the factory, so the lookup happens each time an item view
                // is created.
                imagen.SetBinding(CachedImage.TransformationsProperty, new Binding("Transformations", source: FindByName("ParentPage")));
                imagen.SetBinding(CachedImage.SourceProperty, "UrlFoto");

                var contenido = new StackLayout();
                contenido.Children.Add(imagen);

                var marco = new Frame
                {
                    Margin = new Thickness(5),
                    Padding = new Thickness(0),
                    BorderColor = Color.Transparent,
                    CornerRadius = 10,
                    Content = contenido
                };

                var raiz = new StackLayout();
                raiz.Children.Add(marco);
                return raiz;
            });
        }
        #endregion Plantillas

        #region Peticiones
        private async void LoadCurrentMonthMovies()
        {
            var startMonth = DateTime.Now.Date;
            // Window runs from today's date to the same day three months later, e.g. 10 March to
            // 10 June.
            var endMonth = startMonth.AddMonths(3);

            responseMovies response;
            try
            {
                response = await new TheMovieDBClient().GetUpComingMovies(startMonth, endMonth);
            }
            catch (Exception)
            {
                // Offline or a server error: no upcoming films this time; the next appearance asks again.
                return;
            }
            DateTime ModifiedDateMovies = DateTime.UtcNow;
            // A Sunday start gives -6, any other day gives 1; e.g. a Wednesday start gives
            // tomorrow's UTC date.
            var DayOfWeekStartMonth = (int)startMonth.DayOfWeek == 0 ? -6 : 1;
            // A Sunday end gives 0, otherwise 8 minus the day number; e.g. a Friday (5) gives 3,
            // so the second date is today's UTC date plus 2.
            var DayOfWeekEngMonth = (int)endMonth.DayOfWeek == 0 ? 0 : (7 - (int)endMonth.DayOfWeek) + 1;
            var weekendDates = new DateTime[]{ DateTime.UtcNow.Date.AddDays(DayOfWeekStartMonth),
                    DateTime.UtcNow.Date.AddDays(DayOfWeekEngMonth - 1)};

            // Packs month number and both dates separated by '|'; indexes 1 and 2 are the dates,
            // parsed back in the same culture they were written in.
            string currentMonth = $"{ModifiedDateMovies.Month}|{weekendDates[0]}|{weekendDates[1]}";

            var date = DateTime.Parse(currentMonth.Split('|')[1]);
            // From here DatosMovies is non-null, so later appearances skip this load.
            DatosMovies = new ObservableCollection<IEstreno>();
            // Month names come from the current UI culture, e.g. "March" under en-US.
            var dateStringEngmonth = date.ToString("MMMM", CultureInfo.CreateSpecificCulture(CultureInfo.CurrentUICulture.ToString()));
            var StartMonth = DateTime.Parse(currentMonth.Split('|')[1]).ToString("MMMM", CultureInfo.CreateSpecificCulture(CultureInfo.CurrentUICulture.ToString()));
            var EndMonth = DateTime.Parse(currentMonth.Split('|')[2]).ToString("MMMM", CultureInfo.CreateSpecificCulture(CultureInfo.CurrentUICulture.ToString()));
        }
        #endregion Peticiones

        #region Funciones Generales
        private async Task ActualizarInformacion()
        {
            // Emptying the bound instances clears both views while the requests are in flight.
            PeliculasCollection.Clear();
            SeriesCollection.Clear();

            try
            {
                var response = await ClientRESTful.GetAsync("Pixel");
                var stringContent = await response.Content.ReadAsStringAsync();
                // A body of "null" or empty text yields null, which the next check turns into an
                // empty list.
                PeliculasCollection = JsonConvert.DeserializeObject<ObservableCollection<Pelicula>>(stringContent);

                if (PeliculasCollection == null)
                {
                    PeliculasCollection = new ObservableCollection<Pelicula>();
                }

                // The view still holds the old collection object, so it must be pointed at the new
                // one.
                Pelisee.ItemsSource = PeliculasCollection;
            }
            catch (Exception)
            {
                // The client's data is deleted before the view is emptied.
                await ClientDataBase.DeleteAllDatos();

                Pelisee.ItemsSource = null;
                Pelisee.Children.Clear();
                PeliculasCollection.Clear();
            }

            // Runs even when the film request failed, so each list succeeds or fails on its own.
            try
            {
                var response = await ClientRESTful.GetAsync("Pixell");
                var stringContent = await response.Content.ReadAsStringAsync();
                SeriesCollection = JsonConvert.DeserializeObject<ObservableCollection<Serie>>(stringContent);

                if (SeriesCollection == null)
                {
                    SeriesCollection = new ObservableCollection<Serie>();
                }

                Seriesss.ItemsSource = SeriesCollection;
            }
            catch (Exception)
            {
                await ClientDataBase.DeleteAllDatos();

                Seriesss.ItemsSource = null;
                Seriesss.Children.Clear();
                SeriesCollection.Clear();
            }            
        }
        #endregion Funciones Generales 

        #region Clases Seriesss y Pelisee
        /// <summary>
        /// Handler for the film list, so every selected item must be a Pelicula for the cast to
        /// hold.
        /// </summary>
        private async void SeleccionItemCambiado(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection.Any())
            {
                double negativo = -30;
                
                var item = (Pelicula)e.CurrentSelection.First();
                var obj = (BindableObject)sender;

                // Clearing the selection lets the same poster be tapped again; the
                // SelectionChanged this raises has an empty selection and is ignored by the Any
                // check.
                obj.SetValue(SelectableItemsView.SelectedItemProperty, null);
                obj.SetValue(Effects.AcrylicView.BlurAmountProperty, 30.0);
                obj.SetValue(Effects.AcrylicView.TintColorProperty, Color.FromHex("#00c6b7"));
                obj.SetValue(MaximumHeightRequestProperty, negativo);
                // A Boton value that matches no case skips straight to resetting the effect.
                switch (item.Boton)
                {
                    case "Ya Disponible":
                        if (item.UrlEnlace.Equals("robots-traitors"))
                        {
                            await Xamarin.Essentials.Browser.OpenAsync($"https://www.youtube.com/watch?v=yqTGSAuPkV4", BrowserLaunchMode.External);
                        }
                        else
                        {
                            // UrlEnlace is placed in the page name as it stands.
                            await Xamarin.Essentials.Browser.OpenAsync($"https://www.cine-portal.example/update-pelicula-{item.UrlEnlace}.html", BrowserLaunchMode.External);
                        }
                        break;
                    case "Ya Disponible El Tráiler":
                        // OpenUri is not awaited, so the effect below is reset right away in this
                        // case.
                        Device.OpenUri(new Uri($"https://www.youtube.com/watch?v={item.Trailer}"));
                        break;
                    case "Ya en el cine":
                        await Browser.OpenAsync("https://ticketmundo.live/", BrowserLaunchMode.SystemPreferred);
                        break;
                }

                // The effect is reset only after the awaited browser call returns.
                obj.SetValue(Effects.AcrylicView.BlurAmountProperty, 10.0);
                obj.SetValue(Effects.AcrylicView.TintColorProperty, Color.Transparent);
            }
        }

        /// <summary>
        /// Same flow as the film handler, for Serie items with a different tint and no special
        /// UrlEnlace case.
        /// </summary>
        private async void SeriesSeleccion(object sender, SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection.Any())
            {
                var item = (Serie)e.CurrentSelection.First();
                var obj = (BindableObject)sender;
                double negativo = -30;

                obj.SetValue(SelectableItemsView.SelectedItemProperty, null);
                obj.SetValue(Effects.AcrylicView.BlurAmountProperty, 30.0);
                obj.SetValue(Effects.AcrylicView.TintColorProperty, Color.FromHex("#4aced5"));
                obj.SetValue(MaximumHeightRequestProperty, negativo);

                switch (item.Boton)
                {
                    case "Ya Disponible":
                        await Xamarin.Essentials.Browser.OpenAsync($"https://www.cine-portal.example/update-serie-{item.UrlEnlace}.html", BrowserLaunchMode.External);
                        break;
                    case "Ya Disponible El Tráiler":
                        Device.OpenUri(new Uri($"https://www.youtube.com/watch?v={item.Trailer}"));
                        break;
                    case "Ya en el cine":
                        await Browser.OpenAsync("https://ticketmundo.live/", BrowserLaunchMode.SystemPreferred);
                        break;
                }

                obj.SetValue(Effects.AcrylicView.BlurAmountProperty, 10.0);
                obj.SetValue(Effects.AcrylicView.TintColorProperty, Color.Transparent);
            }
        }
        #endregion Clases Seriesss y Pelisee

        #region Funciones Header
        private void CallMenu(object sender, EventArgs e)
        {
            Xamarin.Essentials.Vibration.Vibrate();
            if (MasterFlyout.IsPresented)
                MasterFlyout.IsPresented = false;
            else
                MasterFlyout.IsPresented = true;
        }

        /// <summary>
        /// Moves the indicator line under the tapped Grid, at its X offset and a fixed top of 87;
        /// the sender must be a Grid.
        /// </summary>
        private void Migajas(object sender, EventArgs e) => Linea.Margin = new Thickness(((Grid)sender).X, 87, 0, 0);

        /// <summary>
        /// The very first tap, with SearchActivoSP still false, only stores true; that preference
        /// persists, so later taps with text open the search page.
        /// </summary>
        private async void CallSearch(object sender, EventArgs e)
        {
            Xamarin.Essentials.Vibration.Vibrate();
            if (string.IsNullOrEmpty(EntradaTexto.Text)) EntradaTexto.Placeholder = "Película o Serie A Buscar";
            // Opens the popup only if it was closed, the preference is already true and text
            // exists; in every other case it closes.
            firePopup.IsOpen = !firePopup.IsOpen && Preferences.Get("SearchActivoSP", false) && !(_busqueda == null) ? true : false;

            if (Preferences.Get("SearchActivoSP", false) && _busqueda != null)
            {
                // UrlEncode turns spaces into '+', e.g. "star wars" becomes "star+wars".
                var encodeurl = System.Net.WebUtility.UrlEncode(_busqueda);
                await Xamarin.Essentials.Browser.OpenAsync($"https://www.cine-portal.example/buscar/{encodeurl}", BrowserLaunchMode.External);
            }
            else
                Preferences.Set("SearchActivoSP", true);
        }

        private void TextoCambiado(object sender, TextChangedEventArgs e)
        {
            // Reading the text from the sender keeps _busqueda in step with the entry before any
            // request starts.
            _busqueda = ((Xamarin.Forms.Entry)sender).Text;
            // Clearing the entry makes no request, so the current suggestions stay in place.
            if (string.IsNullOrEmpty(_busqueda)) return;
            MandarBusqueda();
        }

        /// <summary>
        /// Each keystroke starts its own unawaited call, so several requests can overlap.
        /// </summary>
        private async void MandarBusqueda()
        {
            // Queries of three characters or fewer request the fixed "null" path instead of a
            // title search; longer ones go to the search endpoint with the text escaped.
            if (_busqueda.Length <= 3)
            {
                // NombresPelis is an ObservableCollection, so the bound view follows each clear
                // and refill.
                NombresPelis.Clear();
                // Offline or an invalid body ends with an empty suggestion list, as below.
                try
                {
                    // Copied before the await so the staleness check after it can compare against
                    // the field.
                    var busqueda = _busqueda;
                    string url = "null";
                    var response = await ClientRESTful.GetAsync(url);
                    dynamic jsontitle = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    // A newer text was typed meanwhile: its own request fills the list.
                    if (busqueda != _busqueda) return;
                    NombresPelis.Clear();
                    // A "null" body or a body without Pelicula ends with an empty list.
                    if (jsontitle == null || jsontitle.Pelicula == null)
                    {
                        NombresPelis.Clear();
                        return;
                    }

                    foreach (var item in jsontitle.Pelicula)
                    {
                        NombresPelis.Add(item.Titulo);
                    }
                }
                catch (Exception)
                {
                    NombresPelis.Clear();
                }
            }
            else
            {
                NombresPelis.Clear();
                try
                {
                    var busqueda = _busqueda;
                    // Escaped, so spaces, "/", "?" and "#" stay inside the one path segment.
                    string url = $"http://search.cine-api.example/BTitulo/{Uri.EscapeDataString(busqueda)}";
                    var response = await ClientRESTful.GetAsync(url);
                    dynamic jsontitle = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

                    // A newer text was typed meanwhile: its own request fills the list.
                    if (busqueda != _busqueda) return;
                    NombresPelis.Clear();
                    // Unlike the short branch there is no null check; a "null" body or missing
                    // Pelicula throws here and the catch empties the list.
                    foreach (var item in jsontitle.Pelicula)
                    {
                        NombresPelis.Add(item.Titulo);
                    }
                }
                catch (Exception)
                {
                    NombresPelis.Clear();
                }
            }
        }
        #endregion Funciones Header
    }
}
