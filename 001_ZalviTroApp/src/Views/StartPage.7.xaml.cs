using FFImageLoading.Forms;
using ZalviTro.App.Interfaces;
using ZalviTro.App.MVVM.View.Images;
using ZalviTro.App.MVVM.View.Images.ImagesEstreno;
using ZalviTro.App.Repositories.Implementations;
using ZalviTro.App.ViewModels;
using ZalviTro.SDK.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    public partial class StartPage : ContentPage
    {
        private DataTemplate CreateFirstPosterTemplate()
        {
            // All three templates build the same poster view; each call gives a separate
            // DataTemplate instance.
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
            // Transformations come from the element named "ParentPage", not from the cell's item,
            // so every poster shares the page's image effects. FindByName runs each time a cell is
            // built; if no element has that name, the source is null.
            image.SetBinding(CachedImage.TransformationsProperty,
                new Binding("Transformations", source: this.FindByName<object>("ParentPage")));
            // Resolved against each cell's BindingContext, so every bound item needs a UrlFoto
            // member.
            image.SetBinding(CachedImage.SourceProperty, new Binding("UrlFoto"));

            var content = new StackLayout();
            content.Children.Add(image);

            // Zero padding lets the image fill the frame up to its 10-unit rounded corners.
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
    }
}
