/*
 * Builds the item templates for the start page's poster lists in code. Each template wraps a
 * cached image in a rounded, borderless frame. The image gets its source from the item's UrlFoto
 * and its transformations from the element named "ParentPage". The three poster template methods
 * share one view factory, so their items look identical. The top template lays the image under a
 * grid that puts a bold rank label in a black frame at its top-right corner. A DataTemplate runs
 * its factory for each item view it creates, so items never share controls.
 */
using FFImageLoading.Forms;
using ZalviTro.App.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    public partial class StartPage : ContentPage
    {
        private DataTemplate CreateFirstPosterTemplate()
        {
            // Passing the method group means every item view is built from scratch by
            // CreatePosterView.
            return new DataTemplate(CreatePosterView);
        }

        private DataTemplate CreateSecondPosterTemplate()
        {
            return new DataTemplate(CreatePosterView);
        }

        private DataTemplate CreateThirdPosterTemplate()
        {
            return new DataTemplate(CreatePosterView);
        }

        private object CreatePosterView()
        {
            var image = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                RetryCount = 3,
                HeightRequest = 112d
            };
            // Transformations come from the element registered as "ParentPage", not from the item.
            // That lets all posters share the page's settings.
            image.SetBinding(CachedImage.TransformationsProperty,
                new Binding("Transformations", source: this.FindByName("ParentPage")));
            // This binding has no explicit source, so it resolves against the list item set as the
            // view's binding context.
            image.SetBinding(CachedImage.SourceProperty, new Binding("UrlFoto"));

            var content = new StackLayout();
            content.Children.Add(image);

            // With zero padding the image sits right against the frame's border. The 5-unit margin
            // leaves a gap between neighbouring posters.
            var frame = new Frame
            {
                Margin = new Thickness(5d),
                Padding = new Thickness(0d),
                BorderColor = Color.Transparent,
                CornerRadius = 10f,
                Content = content
            };

            var container = new StackLayout();
            container.Children.Add(frame);
            return container;
        }

        private DataTemplate PlantillaTop()
        {
            return new DataTemplate(() =>
            {
                // A fixed 40-unit top row and a fixed 36-unit right column form a 36 by 40 corner
                // cell for the rank badge. The star row and column take the rest.
                var rejilla = new Grid();
                rejilla.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
                rejilla.RowDefinitions.Add(new RowDefinition());
                rejilla.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                rejilla.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(36) });

                var imagen = new CachedImage
                {
                    Aspect = Aspect.AspectFill,
                    RetryCount = 3,
                    HeightRequest = 112
                };
                // The image spans both rows and both columns, so it fills the whole grid. The
                // badge is added after it and draws on top.
                Grid.SetRowSpan(imagen, 2);
                Grid.SetColumnSpan(imagen, 2);
                imagen.SetBinding(CachedImage.TransformationsProperty, new Binding("Transformations", source: FindByName("ParentPage")));
                imagen.SetBinding(CachedImage.SourceProperty, "UrlFoto");
                rejilla.Children.Add(imagen);

                object colorNaranja;
                // The page's own resources are checked first, then the application's. The Color
                // cast below unboxes whichever value was found.
                if (!Resources.TryGetValue("NaranjaCaltanex", out colorNaranja))
                    Application.Current.Resources.TryGetValue("NaranjaCaltanex", out colorNaranja);

                var indice = new Label
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 18,
                    HeightRequest = 30,
                    TextColor = (Color)colorNaranja
                };
                // TopIndex comes from the list item and holds the number shown in the badge.
                indice.SetBinding(Label.TextProperty, "TopIndex");

                var marcoIndice = new Frame
                {
                    BackgroundColor = Color.Black,
                    HeightRequest = 30,
                    CornerRadius = 10,
                    HasShadow = true,
                    Padding = new Thickness(5),
                    BorderColor = Color.Gray,
                    Content = indice
                };
                // Row 0, column 1 places the badge in the fixed top-right cell.
                Grid.SetRow(marcoIndice, 0);
                Grid.SetColumn(marcoIndice, 1);
                rejilla.Children.Add(marcoIndice);

                var contenido = new StackLayout();
                contenido.Children.Add(rejilla);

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
    }
}
