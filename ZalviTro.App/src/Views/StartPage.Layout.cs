/*
 * Builds the start page's whole visual tree in code and places it inside a scroll view. The tree
 * holds two toolbar buttons, a hidden retry button, a running spinner, a hidden content panel and
 * a hidden maintenance frame. The content panel stacks an auto-playing rotator, titled horizontal
 * lists and empty banner containers. Each named element is registered in the page's NameScope
 * under its field name. Each list binds its items to a "Model." path on the page's binding context
 * and gets its item views from a nested loader that calls back into the page.
 */
using FFImageLoading.Forms;
using Syncfusion.ListView.XForms;
using Syncfusion.SfRotator.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    public partial class StartPage : ContentPage
    {
        /// <summary>
        /// Holds this same page instance, registered under the name "ParentPage".
        /// </summary>
        private StartPage ParentPage;
        private ToolbarItem btnInfo;
        private ToolbarItem btnUserInfo;
        private Button btnReintentar;
        private ActivityIndicator pLoading;
        private StackLayout pContenido;
        private SfRotator rotator;
        private SfListView lvRecientes;
        private SfListView lvTopPeliculas;
        private SfListView lvTopSeries;
        private StackLayout AdmobBanner;
        private SfListView lvClasicos;
        private SfListView lvMejorCalificados;
        private SfListView lvAccion;
        private SfListView lvAnimacion;
        private SfListView lvCienciaFiccion;
        private SfListView lvComedia;
        private SfListView lvDocumental;
        private StackLayout AdmobBanner1;
        private SfListView lvDrama;
        private SfListView lvTerror;
        private SfListView lvGuerra;
        private SfListView lvRomance;
        private SfListView lvRandom;
        private StackLayout AdmobBanner2;
        private Frame pMantenimiento;

        /// <summary>
        /// Children appear in the order of the Add calls. pContenido is filled completely before it
        /// is added to mainLayout, after the spinner and before the maintenance area.
        /// </summary>
        private void InitializeComponent()
        {
            var scope = new NameScope();
            NameScope.SetNameScope(this, scope);
            object[] parents = { this };

            ParentPage = Register(scope, "ParentPage", this);
            BackgroundColor = FindColor("ColorFondo");
            Title = "PelisPlus MAX";

            btnInfo = Register(scope, "btnInfo", new ToolbarItem { IconImageSource = "Info.png" });
            btnInfo.Clicked += BtnInfo_OnClicked;
            ToolbarItems.Add(btnInfo);

            btnUserInfo = Register(scope, "btnUserInfo", new ToolbarItem { IconImageSource = "UserProfile.png" });
            btnUserInfo.Clicked += btnUserInfo_Clicked;
            ToolbarItems.Add(btnUserInfo);

            var mainLayout = new StackLayout();
            mainLayout.Children.Add(new BoxView { HeightRequest = 8 });

            btnReintentar = Register(scope, "btnReintentar", new Button
            {
                Text = "Reintentar",
                HorizontalOptions = LayoutOptions.Center,
                IsVisible = false
            });
            btnReintentar.Clicked += BtnReintentar_OnClicked;
            mainLayout.Children.Add(btnReintentar);

            pLoading = Register(scope, "pLoading", new ActivityIndicator
            {
                Margin = new Thickness(100),
                IsRunning = true
            });
            mainLayout.Children.Add(pLoading);

            pContenido = Register(scope, "pContenido", new StackLayout { IsVisible = false });

            rotator = Register(scope, "rotator", new SfRotator
            {
                NavigationDelay = 5000,
                SelectedIndex = 0,
                HeightRequest = 220,
                EnableAutoPlay = true,
                SelectedDotColor = FindColor("NaranjaDarwin"),
                EnableLooping = true,
                NavigationDirection = NavigationDirection.Horizontal,
                NavigationStripMode = NavigationStripMode.Thumbnail,
                BackgroundColor = Color.FromHex("#ECECEC"),
                ItemTemplate = new DataTemplate(new DestacadosTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)
            });
            rotator.SetBinding(SfRotator.ItemsSourceProperty, "Model.Destacados");
            rotator.ItemTapped += Rotator_OnItemTapped;
            pContenido.Children.Add(rotator);

            lvRecientes = Register(scope, "lvRecientes", new SfListView());
            pContenido.Children.Add(CreateSection("Últimas Agregadas:", lvRecientes, "Model.Recientes",
                new DataTemplate(new RecientesTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvTopPeliculas = Register(scope, "lvTopPeliculas", new SfListView());
            pContenido.Children.Add(CreateSection("Películas Top Semana:", lvTopPeliculas, "Model.PelisTop",
                new DataTemplate(new PelisTopTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvTopSeries = Register(scope, "lvTopSeries", new SfListView());
            pContenido.Children.Add(CreateSection("Series Top Semana:", lvTopSeries, "Model.SeriesTop",
                new DataTemplate(new SeriesTopTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            AdmobBanner = Register(scope, "AdmobBanner", new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                HeightRequest = 320
            });
            pContenido.Children.Add(AdmobBanner);

            lvClasicos = Register(scope, "lvClasicos", new SfListView());
            pContenido.Children.Add(CreateSection("Clásicos:", lvClasicos, "Model.Clasicos",
                new DataTemplate(new ClasicosTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvMejorCalificados = Register(scope, "lvMejorCalificados", new SfListView());
            pContenido.Children.Add(CreateSection("Mejor Calificados:", lvMejorCalificados, "Model.MejoresPuntuados",
                new DataTemplate(new MejoresPuntuadosTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvAccion = Register(scope, "lvAccion", new SfListView());
            pContenido.Children.Add(CreateSection("Acción:", lvAccion, "Model.Accion",
                new DataTemplate(new AccionTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvAnimacion = Register(scope, "lvAnimacion", new SfListView());
            pContenido.Children.Add(CreateSection("Animadas:", lvAnimacion, "Model.Animacion",
                new DataTemplate(new AnimacionTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvCienciaFiccion = Register(scope, "lvCienciaFiccion", new SfListView());
            pContenido.Children.Add(CreateSection("Ciencia Ficción:", lvCienciaFiccion, "Model.CienciaFiccion",
                new DataTemplate(new CienciaFiccionTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvComedia = Register(scope, "lvComedia", new SfListView());
            pContenido.Children.Add(CreateSection("Comedia:", lvComedia, "Model.Comedia",
                new DataTemplate(new ComediaTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvDocumental = Register(scope, "lvDocumental", new SfListView());
            pContenido.Children.Add(CreateSection("Documentales:", lvDocumental, "Model.Documental",
                new DataTemplate(new DocumentalTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            AdmobBanner1 = Register(scope, "AdmobBanner1", CreateBottomBanner());
            pContenido.Children.Add(AdmobBanner1);

            lvDrama = Register(scope, "lvDrama", new SfListView());
            pContenido.Children.Add(CreateSection("Drama:", lvDrama, "Model.Drama",
                new DataTemplate(new DramaTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvTerror = Register(scope, "lvTerror", new SfListView());
            pContenido.Children.Add(CreateSection("Terror:", lvTerror, "Model.Terror",
                new DataTemplate(new TerrorTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvGuerra = Register(scope, "lvGuerra", new SfListView());
            pContenido.Children.Add(CreateSection("Guerra:", lvGuerra, "Model.Guerra",
                new DataTemplate(new GuerraTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvRomance = Register(scope, "lvRomance", new SfListView());
            pContenido.Children.Add(CreateSection("Romance:", lvRomance, "Model.Romance",
                new DataTemplate(new RomanceTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            lvRandom = Register(scope, "lvRandom", new SfListView());
            pContenido.Children.Add(CreateSection("Aleatorios:", lvRandom, "Model.Aleatorios",
                new DataTemplate(new AleatoriosTemplateLoader { root = this, parentValues = parents }.LoadDataTemplate)));

            AdmobBanner2 = Register(scope, "AdmobBanner2", CreateBottomBanner());
            pContenido.Children.Add(AdmobBanner2);

            pContenido.Children.Add(new BoxView { HeightRequest = 8 });
            mainLayout.Children.Add(pContenido);

            var maintenanceContent = new StackLayout();
            maintenanceContent.Children.Add(new CachedImage
            {
                HeightRequest = 150,
                Source = ImageSource.FromFile("technicalsupport")
            });
            maintenanceContent.Children.Add(new BoxView { HeightRequest = 15 });
            maintenanceContent.Children.Add(new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = "Estamos en mantenimiento, disculpe las molestias :)"
            });

            pMantenimiento = Register(scope, "pMantenimiento", new Frame
            {
                Padding = new Thickness(15),
                Margin = new Thickness(15),
                IsVisible = false,
                CornerRadius = 10f,
                Content = maintenanceContent
            });

            var maintenanceLayout = new StackLayout();
            maintenanceLayout.Children.Add(pMantenimiento);
            mainLayout.Children.Add(maintenanceLayout);

            Content = new ScrollView { Content = mainLayout };
        }

        /// <summary>
        /// Sets up one list to scroll horizontally with 100-unit items, wires its tap handler,
        /// binding and template, and puts it under a bold title in a stack 155 high.
        /// </summary>
        private StackLayout CreateSection(string title, SfListView listView, string itemsPath, DataTemplate itemTemplate)
        {
            listView.VerticalOptions = LayoutOptions.FillAndExpand;
            listView.SetValue(Grid.RowSpacingProperty, 15d);
            listView.ItemSize = 100;
            listView.Orientation = Syncfusion.ListView.XForms.Orientation.Horizontal;
            listView.ItemSpacing = new Thickness(0);
            listView.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple;
            // Despite the handler's name, every list built here sends its taps to this one
            // handler.
            listView.ItemTapped += ListViewPopulares_OnItemTapped;
            // The path is resolved against the page's BindingContext; "Model.Accion" reads Accion
            // on the context's Model.
            listView.SetBinding(SfListView.ItemsSourceProperty, itemsPath);
            listView.ItemTemplate = itemTemplate;

            var header = new StackLayout { Orientation = StackOrientation.Horizontal };
            header.Children.Add(new Label
            {
                Margin = new Thickness(10, 0),
                FontAttributes = FontAttributes.Bold,
                Text = title,
                TextColor = Color.LightGray,
                HorizontalOptions = LayoutOptions.FillAndExpand
            });

            // The fixed height keeps each row from stretching the vertical page.
            var section = new StackLayout { HeightRequest = 155 };
            section.Children.Add(header);
            section.Children.Add(listView);
            return section;
        }

        private static StackLayout CreateBottomBanner()
        {
            var banner = new StackLayout
            {
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(0)
            };
            Grid.SetRow(banner, 1);
            return banner;
        }

        /// <summary>
        /// Puts the element in the scope under the name and returns it, so calls can be chained
        /// inline. The name is copied into StyleId only when StyleId is still null, so an existing
        /// StyleId is kept.
        /// </summary>
        private static T Register<T>(INameScope scope, string name, T element) where T : Element
        {
            scope.RegisterName(name, element);
            if (element.StyleId == null)
            {
                element.StyleId = name;
            }
            return element;
        }

        /// <summary>
        /// Falls back to Color.Default when there is no current application, the key is missing or
        /// the stored value is not a Color.
        /// </summary>
        private static Color FindColor(string key)
        {
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) && value is Color color)
            {
                return color;
            }
            return Color.Default;
        }

        /// <summary>
        /// DataTemplate calls LoadDataTemplate each time it needs an item view. The base loader
        /// returns a poster view, and subclasses override it to return other views.
        /// </summary>
        private class PosterTemplateLoader
        {
            public StartPage root;
            public object[] parentValues;
            public virtual object LoadDataTemplate() => root.CreatePosterView();
        }
        private class DestacadosTemplateLoader : PosterTemplateLoader { public override object LoadDataTemplate() => root.CreateRotatorItem(); }
        /// <summary>
        /// Creates fresh content from the template that PlantillaTop returns, on every call.
        /// </summary>
        private class PelisTopTemplateLoader : PosterTemplateLoader { public override object LoadDataTemplate() => root.PlantillaTop().CreateContent(); }
        /// <summary>
        /// Has no override of its own, so series top items use the same template as films.
        /// </summary>
        private class SeriesTopTemplateLoader : PelisTopTemplateLoader { }
        /// <summary>
        /// This loader and the ones below it have no override and fall back to CreatePosterView.
        /// </summary>
        private class RecientesTemplateLoader : PosterTemplateLoader { }
        private class ClasicosTemplateLoader : PosterTemplateLoader { }
        private class MejoresPuntuadosTemplateLoader : PosterTemplateLoader { }
        private class AccionTemplateLoader : PosterTemplateLoader { }
        private class AnimacionTemplateLoader : PosterTemplateLoader { }
        private class CienciaFiccionTemplateLoader : PosterTemplateLoader { }
        private class ComediaTemplateLoader : PosterTemplateLoader { }
        private class DocumentalTemplateLoader : PosterTemplateLoader { }
        private class DramaTemplateLoader : PosterTemplateLoader { }
        private class TerrorTemplateLoader : PosterTemplateLoader { }
        private class GuerraTemplateLoader : PosterTemplateLoader { }
        private class RomanceTemplateLoader : PosterTemplateLoader { }
        private class AleatoriosTemplateLoader : PosterTemplateLoader { }
    }
}
