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
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FichaPelicula : ContentPage
    {
        private ToolbarItem btnSubscripcion;
        private ToolbarItem btnMarcador;
        private ActivityIndicator pCapitulosLoading;
        private Frame frameCapitulos;
        private Picker pickerTemporadas;
        private SfListView lvCapitulos;
        private Button btnReportar;
        private SfButton btnVerPelicula;
        private Image btnVerImagen;
        private SfBusyIndicator btnVerIndicator;
        private SfPopupLayout popupLayout;
        private PopupView popuplayer;
        private Picker pickerservidores;
        private StackLayout AdmobBanner;

        public FichaPelicula(DetallesPelicula detallesPelicula, FichaPelicula root,
            NotificacionesTapEventArgs notificacionesTapEventArgs)
        {
            InitializeComponent();
            BindingContext = new FichaPeliculaViewModel(detallesPelicula, notificacionesTapEventArgs);
            // The view model keeps a back reference to this page, set right after the
            // BindingContext is assigned.
            ViewModel.FichaPeliculaRoot = this;
            // ParentPage defaults to this page inside InitializeComponent and is replaced only
            // when a root page is passed.
            if (root != null)
            {
                ParentPage = root;
            }
        }

        private void InitializeComponent()
        {
            ParentPage = this;
            Title = "Ficha Película";
            BackgroundColor = (Color)Application.Current.Resources["ColorFondo"];

            btnSubscripcion = new ToolbarItem();
            btnSubscripcion.Clicked += BtnSubscripcion_OnClicked;
            ToolbarItems.Add(btnSubscripcion);

            btnMarcador = new ToolbarItem { IconImageSource = "BookmarkInactive.png" };
            btnMarcador.Clicked += BtnMarcador_OnClicked;
            ToolbarItems.Add(btnMarcador);

            var portadaFondo = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                HeightRequest = 300,
                CacheDuration = TimeSpan.FromDays(10),
                FadeAnimationEnabled = true,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            portadaFondo.SetBinding(CachedImage.SourceProperty, "Model.Urlimagenportada");
            portadaFondo.Transformations.Add(new BlurredTransformation());
            Grid.SetColumn(portadaFondo, 0);
            Grid.SetColumnSpan(portadaFondo, 2);
            Grid.SetRowSpan(portadaFondo, 2);

            var lblTop = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = 15,
                TextColor = (Color)Application.Current.Resources["NaranjaCaltanex"]
            };
            lblTop.SetBinding(Label.TextProperty, "Model.Top");

            var frameTop = new Frame
            {
                CornerRadius = 10,
                BackgroundColor = Color.Black,
                Margin = new Thickness(3),
                HasShadow = true,
                BorderColor = Color.Gray,
                Padding = new Thickness(2),
                Content = lblTop
            };
            frameTop.SetBinding(VisualElement.IsVisibleProperty, "EstaEnTop");
            Grid.SetColumn(frameTop, 0);
            Grid.SetRow(frameTop, 0);

            var gridPortada = new Grid
            {
                RowDefinitions = { new RowDefinition { Height = 50 }, new RowDefinition() },
                ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition() }
            };
            gridPortada.Children.Add(portadaFondo);
            gridPortada.Children.Add(frameTop);
            Grid.SetColumnSpan(gridPortada, 2);
            Grid.SetRowSpan(gridPortada, 2);

            var imgPoster = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            imgPoster.SetBinding(CachedImage.SourceProperty, "Model.Urlimagenportada");
            imgPoster.SetBinding(CachedImage.TransformationsProperty, "Transformations");

            var bordePoster = new SfBorder
            {
                BorderColor = Color.Transparent,
                Padding = new Thickness(0),
                WidthRequest = 150,
                HeightRequest = 200,
                CornerRadius = new Thickness(15),
                Margin = new Thickness(20, 10),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = imgPoster
            };
            Grid.SetRow(bordePoster, 0);
            Grid.SetColumn(bordePoster, 1);

            var lblTitulo = new Label
            {
                TextColor = Color.White,
                MaxLines = 2,
                FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label))
            };
            lblTitulo.SetBinding(Label.TextProperty, "Model.Titulooriginal");

            var lblOtroTitulo = new Label
            {
                TextColor = Color.White,
                MaxLines = 1
            };
            lblOtroTitulo.SetBinding(Label.TextProperty, "Model.Otrotitulo");

            var frameTitulos = new Frame
            {
                CornerRadius = 25,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Padding = new Thickness(10),
                Margin = new Thickness(20, 10, 20, 20),
                BackgroundColor = new Color(0, 0, 0, 0.4),
                Content = new StackLayout { Children = { lblTitulo, lblOtroTitulo } }
            };
            Grid.SetRow(frameTitulos, 1);
            Grid.SetColumn(frameTitulos, 0);
            Grid.SetColumnSpan(frameTitulos, 2);

            var gridCabecera = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } },
                RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition() }
            };
            gridCabecera.Children.Add(gridPortada);
            gridCabecera.Children.Add(bordePoster);
            gridCabecera.Children.Add(frameTitulos);

            var bordeCabecera = new SfBorder
            {
                BorderColor = Color.Transparent,
                CornerRadius = new Thickness(0, 0, 0, 50),
                Content = gridCabecera
            };

            var gridDatos = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 100 },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(100, GridUnitType.Star) }
                }
            };

            gridDatos.Children.Add(new Label { Text = "Estreno:" }, 0, 2);
            var lblEstreno = new Label();
            lblEstreno.SetBinding(Label.TextProperty, new Binding("Model.Fechaestreno", stringFormat: "{0:dd/MM/yy}"));
            gridDatos.Children.Add(lblEstreno, 1, 2);

            gridDatos.Children.Add(new Label { Text = "Puntaje IMDB:" }, 0, 3);
            var lblCalificacion = new Label();
            lblCalificacion.SetBinding(Label.TextProperty, new Binding("Model.Calificacion", stringFormat: "{0}/10"));
            gridDatos.Children.Add(lblCalificacion, 1, 3);

            gridDatos.Children.Add(new Label { Text = "Géneros:" }, 0, 4);
            var lblGeneros = new Label();
            lblGeneros.SetBinding(Label.TextProperty, "Model.Generos");
            gridDatos.Children.Add(lblGeneros, 1, 4);

            gridDatos.Children.Add(new Label { Text = "País:" }, 0, 5);
            var lblPais = new Label();
            lblPais.SetBinding(Label.TextProperty, "Model.Pais");
            gridDatos.Children.Add(lblPais, 1, 5);

            gridDatos.Children.Add(new Label { Text = "Sinopsis:", FontAttributes = FontAttributes.Bold }, 0, 6);
            var lblSinopsis = new Label { HorizontalOptions = LayoutOptions.FillAndExpand };
            lblSinopsis.SetBinding(Label.TextProperty, "Model.Sinopsis");
            gridDatos.Children.Add(lblSinopsis, 0, 2, 7, 8);

            var frameDatos = new Frame
            {
                CornerRadius = 10,
                BackgroundColor = (Color)Application.Current.Resources["ColorSecundario"],
                Content = new StackLayout
                {
                    Children =
                    {
                        new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            Children =
                            {
                                new Label
                                {
                                    FontAttributes = FontAttributes.Bold,
                                    Text = "Datos Generales:",
                                    VerticalOptions = LayoutOptions.FillAndExpand,
                                    VerticalTextAlignment = TextAlignment.Center
                                }
                            }
                        },
                        gridDatos
                    }
                }
            };

            pCapitulosLoading = new ActivityIndicator
            {
                IsVisible = false,
                IsRunning = true
            };

            pickerTemporadas = new Picker
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ItemDisplayBinding = new Binding("Nombre")
            };
            pickerTemporadas.SetBinding(Picker.ItemsSourceProperty, "TemporadasModel");
            pickerTemporadas.SetBinding(Picker.SelectedItemProperty, "TemporadaElegida", BindingMode.TwoWay);

            lvCapitulos = new SfListView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                ItemSize = 40,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                ItemTemplate = new DataTemplate(CargarPlantillaCapitulos)
            };
            lvCapitulos.ItemTapped += LvCapitulos_OnItemTapped;
            lvCapitulos.SetBinding(SfListView.ItemsSourceProperty, "ModelEpisodios");

            frameCapitulos = new Frame
            {
                CornerRadius = 10,
                BackgroundColor = (Color)Application.Current.Resources["ColorSecundario"],
                Content = new StackLayout
                {
                    Children =
                    {
                        new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            Children =
                            {
                                new Label
                                {
                                    Text = "Elegir: ",
                                    FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)),
                                    FontAttributes = FontAttributes.Bold,
                                    VerticalOptions = LayoutOptions.Center
                                },
                                pickerTemporadas
                            }
                        },
                        lvCapitulos
                    }
                }
            };

            btnReportar = new Button
            {
                Text = "¿No se puede ver la película?",
                BackgroundColor = (Color)Application.Current.Resources["ColorFondo"],
                TextColor = Color.IndianRed
            };
            btnReportar.Clicked += BtnReportar_OnClicked;

            var stackContenido = new StackLayout
            {
                Padding = new Thickness(15, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { frameDatos, pCapitulosLoading, frameCapitulos, btnReportar }
            };

            var scrollContenido = new ScrollView
            {
                Content = new StackLayout
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children = { bordeCabecera, stackContenido }
                }
            };

            var filaBanner = new RowDefinition();
            filaBanner.SetBinding(RowDefinition.HeightProperty, "AltoBannerAd");

            var gridPrincipal = new Grid
            {
                RowDefinitions = { new RowDefinition { Height = GridLength.Star }, filaBanner },
                Children = { scrollContenido }
            };
            AbsoluteLayout.SetLayoutBounds(gridPrincipal, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(gridPrincipal, AbsoluteLayoutFlags.All);

            btnVerImagen = new Image
            {
                WidthRequest = 25,
                HorizontalOptions = LayoutOptions.Center,
                Source = "play.png"
            };

            btnVerIndicator = new SfBusyIndicator
            {
                AnimationType = AnimationTypes.Box,
                IsBusy = false,
                IsVisible = false,
                Margin = new Thickness(0),
                HeightRequest = 60,
                TextColor = Color.White
            };

            btnVerPelicula = new SfButton
            {
                Padding = new Thickness(0),
                CornerRadius = new Thickness(50),
                VerticalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = 60,
                HeightRequest = 60,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ImageSource = "circlearrowright.png",
                Style = (Style)Application.Current.Resources["BotonPrincipal"],
                Content = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Padding = new Thickness(0),
                    Children = { btnVerImagen, btnVerIndicator }
                }
            };
            btnVerPelicula.Clicked += BtnVerPelicula_OnClicked;
            AbsoluteLayout.SetLayoutBounds(btnVerPelicula,
                new Rectangle(0.93, 0.87, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(btnVerPelicula, AbsoluteLayoutFlags.PositionProportional);

            popuplayer = new PopupView
            {
                AnimationMode = Syncfusion.XForms.PopupLayout.AnimationMode.Zoom,
                BackgroundColor = (Color)Application.Current.Resources["ColorSecundario"],
                HeaderTitle = "Elija una opción",
                HeightRequest = 225,
                ShowFooter = false,
                ContentTemplate = new DataTemplate(CargarPlantillaServidores)
            };

            popupLayout = new SfPopupLayout
            {
                BackgroundColor = (Color)Application.Current.Resources["ColorSecundario"],
                PopupView = popuplayer
            };

            pickerservidores = new Picker
            {
                IsVisible = false,
                Title = "Servidores disponibles",
                ItemDisplayBinding = new Binding("Nombre")
            };
            pickerservidores.SelectedIndexChanged += Pickerservidores_OnSelectedIndexChanged;
            pickerservidores.SetBinding(Picker.ItemsSourceProperty, "ServidoresOpcionales");

            AdmobBanner = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            AbsoluteLayout.SetLayoutBounds(AdmobBanner,
                new Rectangle(0.59, 0.99, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(AdmobBanner, AbsoluteLayoutFlags.PositionProportional);

            Content = new AbsoluteLayout
            {
                Children = { gridPrincipal, btnVerPelicula, popupLayout, pickerservidores, AdmobBanner }
            };
        }

        /// <summary>
        /// Casts BindingContext, so it throws if the context is replaced with another type.
        /// </summary>
        public FichaPeliculaViewModel ViewModel { get { return (FichaPeliculaViewModel)BindingContext; } }

        private async void BtnVerPelicula_OnClicked(object sender, EventArgs e)
        {
            // The icon is swapped for the busy indicator only after the ad check passes, so a
            // failed check leaves the button unchanged.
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
                // SelectedIndex is -1 when the selection is cleared, which also raises this event,
                // so only a real choice closes the popup and opens a player.
                if (selectedIndex != -1)
                {
                    popuplayer.IsOpen = false;
                    string selectedItem = p.Items[selectedIndex];
                    // Only the item text "Abrir en Chrome" selects the Chrome path; every other
                    // server name uses the other external player.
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

        public Page ParentPage { set; get; }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The play button is sized to 22% of the page width and kept square; on a 360-wide
            // page that is 79.2 x 79.2.
            btnVerPelicula.WidthRequest = width * 0.22;
            btnVerPelicula.HeightRequest = btnVerPelicula.WidthRequest;

            // Any size change, including rotation, hides and stops the busy indicator, so the play
            // icon's visibility is not restored here.
            btnVerIndicator.AnimationType = AnimationTypes.ZoomingTarget;
            btnVerIndicator.IsBusy = false;
            btnVerIndicator.IsVisible = false;
        }

        private void LvCapitulos_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            CapitulosVistaModel capitulosVistaModel = (CapitulosVistaModel)e.ItemData;
            Page page = null;
            // Walks the modal stack from the top down so the nearest HistorialesPelis instance is
            // used when more than one is open.
            for (int i = this.Navigation.ModalStack.Count - 1; i >= 0; i--)
            {
                if (this.Navigation.ModalStack[i] is HistorialesPelis)
                {
                    page = this.Navigation.ModalStack[i];

                    break;
                }
            }

            // The modal is popped before navigating, and the HistorialesPelis page is found from
            // the top of the modal stack first, so the reference is captured while it is still
            // reachable.
            Navigation.PopModalAsync();
            // A season row navigates to that season, an episode row to the specific episode; both
            // need Temporada to be set on the tapped item.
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
                // Reporting is only offered once the current page URL appears in
                // ListaMasVotadasPeliculas; otherwise the user is sent to the external UrlSha page
                // and the report flow stops here.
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
                    // At most one report per UTC calendar day: any entry in ListaControlEnviosWs
                    // dated today blocks another e-mail and shows the "already reported" message
                    // instead.
                    if (Globals.ListaControlEnviosWs.Count(x => x.FechaUltimoEnvio.Date == DateTime.UtcNow.Date) < 1)
                    {
                        await new EnvioSms().EnviarCorreoSoporte("Reporte usuario", "Hola esta pelicula no carga enlaces :'(" +
                            "Le envío la url: " + ViewModel.UrlPelicula,
                            "SoporteLinks");
                        await DisplayAlert("ZalviTro", "Correo enviado a soporte, agradecemos tu apoyo! " +
                                                          "Será atendido",
                            "OK");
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
                        // The control record is stored only when this key is null or empty.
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
