// Stands in for Syncfusion's SfBadgeView (Syncfusion.SfBadgeView.XForms): a content view with badge settings.
using Xamarin.Forms;

namespace Syncfusion.XForms.BadgeView
{
    /// <summary>
    /// Only badge settings are held; no badge is drawn, unlike Syncfusion's SfBadgeView.
    /// </summary>
    public enum BadgeType { None, Primary }
    public enum BadgePosition { TopRight, TopLeft, BottomLeft, BottomRight }
    public enum BadgeIcon { None, Dot }

    public class BadgeSetting
    {
        public BadgeType BadgeType { get; set; } = BadgeType.Primary;
        public BadgePosition BadgePosition { get; set; }
        public BadgeIcon BadgeIcon { get; set; }
        public Point Offset { get; set; }
    }

    public class SfBadgeView : ContentView
    {
        public static readonly BindableProperty BadgeSettingsProperty = BindableProperty.Create(nameof(BadgeSettings), typeof(BadgeSetting), typeof(SfBadgeView), null,
            defaultValueCreator: b => new BadgeSetting());
        public BadgeSetting BadgeSettings { get => (BadgeSetting)GetValue(BadgeSettingsProperty); set => SetValue(BadgeSettingsProperty, value); }
    }
}
