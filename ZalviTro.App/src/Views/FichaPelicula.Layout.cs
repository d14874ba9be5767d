/*
 * Builds the movie detail page's whole visual tree in code. It holds a blurred cover header with
 * poster and titles, a data card and a season picker with an episode list, all bound by path to
 * the page's BindingContext, plus a floating play button layered over an AbsoluteLayout. Handlers
 * from the other part of the partial class are attached as each control is created.
 * InitializeComponent must run before OnSizeAllocated, because only it assigns btnVerPelicula and
 * btnVerIndicator. The popup content is generated on demand by CargarPlantillaServidores, which
 * registers its buttons by name through CrearOpcion and Nombrar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.SfBusyIndicator.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using ZalviTro.App.ViewModels;
using Xamarin.Essentials;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.PopupLayout;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;

namespace ZalviTro.App.Views
{
    public partial class FichaPelicula : ContentPage
    {
        /// <summary>
        /// Controls kept as fields so they can be reached after InitializeComponent, which assigns
        /// every one of them once.
        /// </summary>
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

        /// <summary>
        /// Children are built before their parents. In the final AbsoluteLayout, later children
        /// draw above earlier ones, so the play button, popup, hidden server picker and banner sit
        /// over gridPrincipal.
        /// </summary>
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
        /// Row template for lvCapitulos: the episode name fills the width and the "Visto" label
        /// sits to its right.
        /// </summary>
        private object CargarPlantillaCapitulos()
        {
            var nombre = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                MaxLines = 1
            };
            nombre.SetBinding(Label.TextProperty, "Nombreepisodio");
            var visto = new Label
            {
                Text = "Visto",
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = (Color)Application.Current.Resources["NaranjaCaltanex"]
            };
            // Visitado must be a bool; the label appears only for episodes marked as watched.
            visto.SetBinding(IsVisibleProperty, "Visitado");
            return new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 0),
                Children = { nombre, visto }
            };
        }

        /// <summary>
        /// The watch-options popup laid out by FichaPelicula.xaml, with the same names and handlers.
        /// </summary>
        private object CargarPlantillaServidores()
        {
            // Each call gets its own scope, so repeated template inflation never registers the
            // same name twice in one scope.
            INameScope scope = new NameScope();
            var btnAyudaCast = new ImageButton
            {
                BackgroundColor = Color.Transparent,
                WidthRequest = 30,
                Source = "Help.png"
            };
            btnAyudaCast.Clicked += BtnAyudaCast_OnClicked;
            // CrearOpcion returns only the frame, so the button inside it is reached through the
            // scope by the name given here.
            var frameMasOpciones = CrearOpcion(scope, "btnMasOpciones", "Otros Servidores", "otherserver.png", BtnMasOpciones_OnClicked,
                "Busque en otros servidores si no puede verlo en el principal. (Puede incluir publicidad de terceros.)");
            // The same PermiteMasOpciones value hides the frame and disables its button.
            frameMasOpciones.SetBinding(IsVisibleProperty, "PermiteMasOpciones");
            ((View)scope.FindByName("btnMasOpciones")).SetBinding(IsEnabledProperty, "PermiteMasOpciones");
            var frameDownload = CrearOpcion(scope, "btnDescargarVideo", "Descargar", "otherserver.png", btnDescargarVideo_Clicked, "Sólo disponible con wifi y sd card.");
            // Starts hidden but is still registered as frameDownload, so it can be looked up by
            // name.
            frameDownload.IsVisible = false;
            // Option order on screen: Normal, Web Video Caster (with btnAyudaCast beside its help
            // text), Otros Servidores, Descargar, then a 5-unit spacer.
            var contenido = new StackLayout
            {
                Margin = new Thickness(5),
                BackgroundColor = (Color)Application.Current.Resources["ColorSecundario"],
                Spacing = 5,
                Children =
                {
                    CrearOpcion(scope, "btnVerAqui", "Normal", "playbutton.png", BtnVerAqui_OnClicked, "Si desea ver en el celular sin proyectar a una TV u otros."),
                    CrearOpcion(scope, "btnVerEnWebVideo", "Web Video Caster", "webvideocaster.png", BtnVerEnWebVideo_OnClicked,
                        "Si necesita proyectar a un Chromecast o una TV elija esta opción.", Nombrar(scope, "btnAyudaCast", btnAyudaCast)),
                    Nombrar(scope, "frameMasOpciones", frameMasOpciones),
                    Nombrar(scope, "frameDownload", frameDownload),
                    new BoxView { HeightRequest = 5 }
                }
            };
            var raiz = new ScrollView { Content = contenido };
            // Attaching the scope to the returned root lets FindByName on it resolve every name
            // registered above.
            NameScope.SetNameScope(raiz, scope);
            return raiz;
        }

        /// <summary>
        /// Builds one option card: a named SfButton wired to clicked, then a row with micro-size
        /// help text and, when given, one extra view after it.
        /// </summary>
        private static Frame CrearOpcion(INameScope scope, string nombre, string texto, string imagen, EventHandler clicked, string ayuda, View extra = null)
        {
            var boton = Nombrar(scope, nombre, new SfButton
            {
                Text = texto,
                HeightRequest = 50,
                BackgroundColor = Color.SteelBlue,
                Padding = new Thickness(2),
                ShowIcon = true,
                CornerRadius = new Thickness(5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ImageSource = imagen
            });
            boton.Clicked += clicked;
            var fila = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    new Label
                    {
                        Text = ayuda,
                        FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                    }
                }
            };
            if (extra != null) fila.Children.Add(extra);
            return new Frame
            {
                BorderColor = Color.Gray,
                HasShadow = true,
                Margin = new Thickness(1),
                Padding = new Thickness(2),
                Content = new StackLayout { Children = { boton, fila } }
            };
        }

        /// <summary>
        /// Registers the element under nombre, mirrors the name into StyleId and returns it with
        /// its own type, so it can be used inline inside initializers.
        /// </summary>
        private static T Nombrar<T>(INameScope scope, string nombre, T elemento) where T : Element
        {
            scope.RegisterName(nombre, elemento);
            elemento.StyleId = nombre;
            return elemento;
        }

        /// <summary>
        /// Set to this in InitializeComponent.
        /// </summary>
        public Page ParentPage { set; get; }

        /// <summary>
        /// Runs on every size change. The button becomes a square 22% of the page width, for
        /// example 79.2 for a 360-wide page, replacing the 60 set in InitializeComponent.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            btnVerPelicula.WidthRequest = width * 0.22;
            btnVerPelicula.HeightRequest = btnVerPelicula.WidthRequest;

            // Switches the indicator from the Box animation to ZoomingTarget and hides and stops
            // it, so a resize or rotation clears any busy state shown on the button.
            btnVerIndicator.AnimationType = AnimationTypes.ZoomingTarget;
            btnVerIndicator.IsBusy = false;
            btnVerIndicator.IsVisible = false;
        }
    }
}
