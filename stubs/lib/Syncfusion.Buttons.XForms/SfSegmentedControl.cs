// Stands in for Syncfusion's SfSegmentedControl and SfSegmentItem (Syncfusion.Buttons.XForms): segments from ItemsSource; a change of SelectedIndex raises SelectionChanged.
using System;
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    /// <summary>
    /// Draws no segments, unlike Syncfusion's control; TapSegment stands in for a touch. Any change
    /// of SelectedIndex, from code as well, raises SelectionChanged with the item at that index, or
    /// a null Value when it is out of range, as for -1.
    /// </summary>
    public enum SegmentDisplayMode { Text, Image, ImageWithText }

    public class SfSegmentItem
    {
        public string Text { get; set; }
        public string IconFont { get; set; }
        public double FontSize { get; set; }
        public Color FontColor { get; set; }
        public Color FontIconFontColor { get; set; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public int Index { get; set; }
        public object Value { get; set; }
    }

    public class SfSegmentedControl : View
    {
        static BindableProperty P<T>(string name, T def = default, BindableProperty.BindingPropertyChangedDelegate changed = null) =>
            BindableProperty.Create(name, typeof(T), typeof(SfSegmentedControl), def, propertyChanged: changed);

        public static readonly BindableProperty ItemsSourceProperty = P<IList>(nameof(ItemsSource));
        public static readonly BindableProperty SelectedIndexProperty = P(nameof(SelectedIndex), -1, (b, o, n) => ((SfSegmentedControl)b).OnSelected((int)n));
        public static readonly BindableProperty DisplayModeProperty = P(nameof(DisplayMode), SegmentDisplayMode.Text);
        public static readonly BindableProperty FontIconFontFamilyProperty = P<string>(nameof(FontIconFontFamily));
        public static readonly BindableProperty VisibleSegmentsCountProperty = P(nameof(VisibleSegmentsCount), 0);
        public static readonly BindableProperty CornerRadiusProperty = P(nameof(CornerRadius), 0d);
        public static readonly BindableProperty SelectionTextColorProperty = P(nameof(SelectionTextColor), Color.Default);

        public IList ItemsSource { get => (IList)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public SegmentDisplayMode DisplayMode { get => (SegmentDisplayMode)GetValue(DisplayModeProperty); set => SetValue(DisplayModeProperty, value); }
        public string FontIconFontFamily { get => (string)GetValue(FontIconFontFamilyProperty); set => SetValue(FontIconFontFamilyProperty, value); }
        public int VisibleSegmentsCount { get => (int)GetValue(VisibleSegmentsCountProperty); set => SetValue(VisibleSegmentsCountProperty, value); }
        public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Color SelectionTextColor { get => (Color)GetValue(SelectionTextColorProperty); set => SetValue(SelectionTextColorProperty, value); }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>The touch on segment `index`: selects it (SelectionChanged is raised when that changes the selection).</summary>
        public void TapSegment(int index)
        {
            if (ItemsSource != null && index >= 0 && index < ItemsSource.Count) SelectedIndex = index;
        }

        void OnSelected(int index) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs
        {
            Index = index,
            Value = ItemsSource != null && index >= 0 && index < ItemsSource.Count ? ItemsSource[index] : null
        });
    }
}
