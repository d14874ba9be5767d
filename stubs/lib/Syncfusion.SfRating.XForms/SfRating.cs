// Stands in for Syncfusion's SfRating (Syncfusion.SfRating.XForms): holds the rating value shown as stars.
using Xamarin.Forms;

namespace Syncfusion.SfRating.XForms
{
    public enum Precision { Standard, Half, Exact }

    public class SfRating : View
    {
        static BindableProperty P<T>(string name, T def = default) => BindableProperty.Create(name, typeof(T), typeof(SfRating), def);

        public static readonly BindableProperty ValueProperty = P(nameof(Value), 0d);
        public static readonly BindableProperty ItemSizeProperty = P(nameof(ItemSize), 50d);
        public static readonly BindableProperty ReadOnlyProperty = P(nameof(ReadOnly), false);
        /// <summary>
        /// Value is kept exactly as set and Precision is only stored, whereas Syncfusion uses
        /// Precision to round a rating picked by touch.
        /// </summary>
        public static readonly BindableProperty PrecisionProperty = P(nameof(Precision), Precision.Standard);

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public double ItemSize { get => (double)GetValue(ItemSizeProperty); set => SetValue(ItemSizeProperty, value); }
        public bool ReadOnly { get => (bool)GetValue(ReadOnlyProperty); set => SetValue(ReadOnlyProperty, value); }
        public Precision Precision { get => (Precision)GetValue(PrecisionProperty); set => SetValue(PrecisionProperty, value); }
    }
}
