// Stands in for Syncfusion's SfButton (Syncfusion.Buttons.XForms): text or custom content, icon and look; a tap raises Clicked.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    /// <summary>
    /// Holds the look of Syncfusion's SfButton but draws nothing, unlike the real button; Clicked
    /// is raised only by calling Tap, which stands in for a touch.
    /// </summary>
    public class SfButton : ContentView
    {
        static BindableProperty P<T>(string name, T def = default) => BindableProperty.Create(name, typeof(T), typeof(SfButton), def);

        public static readonly BindableProperty TextProperty = P<string>(nameof(Text));
        public static readonly BindableProperty TextColorProperty = P(nameof(TextColor), Color.Default);
        public static readonly BindableProperty FontSizeProperty = P(nameof(FontSize), 14d);
        public static readonly BindableProperty ImageSourceProperty = P<ImageSource>(nameof(ImageSource));
        public static readonly BindableProperty ImageWidthProperty = P(nameof(ImageWidth), 18d);
        public static readonly BindableProperty ShowIconProperty = P(nameof(ShowIcon), false);
        public static readonly BindableProperty CornerRadiusProperty = P(nameof(CornerRadius), default(Thickness));
        public static readonly BindableProperty HasShadowProperty = P(nameof(HasShadow), false);
        public static readonly BindableProperty ShadowColorProperty = P(nameof(ShadowColor), Color.Default);
        public static readonly BindableProperty BorderColorProperty = P(nameof(BorderColor), Color.Default);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        public double ImageWidth { get => (double)GetValue(ImageWidthProperty); set => SetValue(ImageWidthProperty, value); }
        public bool ShowIcon { get => (bool)GetValue(ShowIconProperty); set => SetValue(ShowIconProperty, value); }
        public Thickness CornerRadius { get => (Thickness)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public bool HasShadow { get => (bool)GetValue(HasShadowProperty); set => SetValue(HasShadowProperty, value); }
        public Color ShadowColor { get => (Color)GetValue(ShadowColorProperty); set => SetValue(ShadowColorProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }

        public event EventHandler Clicked;

        /// <summary>The touch: raises Clicked when the button is enabled and visible; returns whether it did.</summary>
        public bool Tap()
        {
            if (!IsEnabled || !IsVisible) return false;
            Clicked?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
