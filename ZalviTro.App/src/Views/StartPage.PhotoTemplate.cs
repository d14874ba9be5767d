/*
 * Builds the template for a photo item: a cached image whose source is bound to the item's
 * UrlFoto, retried up to three times and cropped to fill a 112-unit height. The image sits in a
 * rounded, borderless frame inside a stack layout.
 */
#region Start-ups
using FFImageLoading.Forms;
using ZalviTro.App.Helpers.Constants;
using Plugin.FirebasePushNotification;
using Plugin.StoreReview;
using Syncfusion.ListView.XForms;
using Syncfusion.SfRotator.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml; 
#endregion

namespace ZalviTro.App.Views
{
    public partial class StartPage : ContentPage
    {
        #region Templates
        private DataTemplate CreatePhotoTemplate()
        {
            // The factory runs once for each view the template creates, so every item gets its own
            // image, frame and layouts.
            return new DataTemplate(() =>
            {
                var image = new CachedImage
                {
                    Aspect = Aspect.AspectFill,
                    RetryCount = 3,
                    HeightRequest = 112
                };
                // The binding source is the page itself rather than the item, so all items share
                // the page's Transformations value.
                image.SetBinding(CachedImage.TransformationsProperty, new Binding("Transformations", source: this));
                image.SetBinding(CachedImage.SourceProperty, "UrlFoto");

                var content = new StackLayout();
                content.Children.Add(image);

                var frame = new Frame
                {
                    Margin = new Thickness(5),
                    Padding = new Thickness(0),
                    BorderColor = Color.Transparent,
                    CornerRadius = 10,
                    Content = content
                };

                var root = new StackLayout();
                root.Children.Add(frame);
                return root;
            });
        }
        #endregion
    }
}
