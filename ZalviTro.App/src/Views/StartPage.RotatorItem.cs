/*
 * Builds one rotator slide: a poster image filling a single grid cell with a translucent rounded
 * card layered on top that shows the title, synopsis, score and year. Everything except the image
 * transformations binds to the slide's own BindingContext. The transformations come from the
 * element registered under the name "ParentPage". The method returns an unbound view, so it must
 * be given a data item before it shows anything.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    public partial class StartPage : ContentPage
    {
        private Grid CreateRotatorItem()
        {
            var root = new Grid();

            var poster = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                RetryCount = 3,
                IsOpaque = true,
                FadeAnimationEnabled = true
            };
            // This binding's source is the named element rather than the slide's data item, so
            // every slide shares that element's transformation list.
            poster.SetBinding(CachedImage.TransformationsProperty, new Binding("Transformations", source: this.FindByName("ParentPage")));
            poster.SetBinding(CachedImage.SourceProperty, "UrlFoto");
            // No rows or columns are defined, so the poster and the card share the grid's only
            // cell and the card, added later, is drawn over the poster.
            root.Children.Add(poster);

            var titleLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                MaxLines = 2,
                FontSize = 20
            };
            // A dynamic resource is used so the title colour follows any later change to the
            // "NaranjaCaltanex" resource entry.
            titleLabel.SetDynamicResource(Label.TextColorProperty, "NaranjaCaltanex");
            titleLabel.SetBinding(Label.TextProperty, "Titulo");

            var synopsisLabel = new Label
            {
                TextColor = Color.LightGray,
                MaxLines = 4,
                FontSize = 13,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            synopsisLabel.SetBinding(Label.TextProperty, "Sinopsis");

            var scoreLabel = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                TextColor = Color.LightGray,
                FontAttributes = FontAttributes.Bold,
                FontSize = 13
            };
            // The "0" custom format rounds to a whole number, so a score of 3.6 shows as "4/5".
            scoreLabel.SetBinding(Label.TextProperty, new Binding("PuntajeResumido", stringFormat: "{0:0}/5"));

            var starImage = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                WidthRequest = 15,
                Source = "Star2WF.png"
            };

            var yearLabel = new Label
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                TextColor = Color.LightGray,
                FontAttributes = FontAttributes.Bold,
                FontSize = 13
            };
            // Only the four-digit year of the date is shown, after the literal separator text.
            yearLabel.SetBinding(Label.TextProperty, new Binding("FechaEmision", stringFormat: "| Año: {0:yyyy}"));

            var detailsRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            detailsRow.Children.Add(scoreLabel);
            detailsRow.Children.Add(starImage);
            detailsRow.Children.Add(yearLabel);

            var content = new StackLayout();
            content.Children.Add(titleLabel);
            content.Children.Add(synopsisLabel);
            content.Children.Add(detailsRow);
            // A 5-unit spacer keeps the details row off the card's bottom edge.
            content.Children.Add(new BoxView { HeightRequest = 5 });

            var card = new Frame
            {
                CornerRadius = 25,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(10),
                Margin = new Thickness(5),
                BackgroundColor = new Color(0, 0, 0, 0.4),
                Content = content
            };
            root.Children.Add(card);

            return root;
        }
    }
}
