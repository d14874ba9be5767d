// Stands in for Syncfusion's SfTabView and SfTabItem (Syncfusion.SfTabView.XForms): shows the selected tab's content; a tap on a tab selects it.
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    public enum SelectionIndicatorPosition { Top, Bottom, Fill }

    public class SelectionIndicatorSettings
    {
        public Color Color { get; set; }
        public SelectionIndicatorPosition Position { get; set; } = SelectionIndicatorPosition.Bottom;
        public double StrokeThickness { get; set; } = 2;
    }

    public class SfTabItem : View
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(SfTabItem));
        public static readonly BindableProperty HeaderContentProperty = BindableProperty.Create(nameof(HeaderContent), typeof(View), typeof(SfTabItem));

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public View HeaderContent { get => (View)GetValue(HeaderContentProperty); set => SetValue(HeaderContentProperty, value); }
    }

    public class TabItemCollection : ObservableCollection<SfTabItem> { }

    public class SfTabView : ContentView
    {
        static BindableProperty P<T>(string name, T def = default, BindableProperty.BindingPropertyChangedDelegate changed = null) =>
            BindableProperty.Create(name, typeof(T), typeof(SfTabView), def, propertyChanged: changed);

        public static readonly BindableProperty SelectedIndexProperty = P(nameof(SelectedIndex), 0, (b, o, n) => ((SfTabView)b).ShowSelected(true));
        /// <summary>
        /// VisibleHeaderCount, TabHeight and SelectionIndicatorSettings are only stored in this
        /// stub, which shows the selected tab's content but draws no header strip, unlike
        /// Syncfusion.
        /// </summary>
        public static readonly BindableProperty VisibleHeaderCountProperty = P(nameof(VisibleHeaderCount), -1);
        public static readonly BindableProperty TabHeightProperty = P(nameof(TabHeight), 48d);
        public static readonly BindableProperty SelectionIndicatorSettingsProperty = P<SelectionIndicatorSettings>(nameof(SelectionIndicatorSettings));

        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public int VisibleHeaderCount { get => (int)GetValue(VisibleHeaderCountProperty); set => SetValue(VisibleHeaderCountProperty, value); }
        public double TabHeight { get => (double)GetValue(TabHeightProperty); set => SetValue(TabHeightProperty, value); }
        public SelectionIndicatorSettings SelectionIndicatorSettings { get => (SelectionIndicatorSettings)GetValue(SelectionIndicatorSettingsProperty); set => SetValue(SelectionIndicatorSettingsProperty, value); }
        public TabItemCollection Items { get; } = new TabItemCollection();

        public event EventHandler SelectionChanged;

        public SfTabView() => Items.CollectionChanged += (s, e) =>
        {
            foreach (SfTabItem item in e.NewItems ?? new SfTabItem[0])
                item.PropertyChanged += (o, a) => { if (a.PropertyName == nameof(SfTabItem.Content)) ShowSelected(false); };
            ShowSelected(false);
        };

        /// <summary>The touch on tab `index`: selects it when it exists and is visible; returns whether it did.</summary>
        public bool TapTab(int index)
        {
            if (index < 0 || index >= Items.Count || !Items[index].IsVisible) return false;
            SelectedIndex = index;
            return true;
        }

        void ShowSelected(bool raise)
        {
            var i = SelectedIndex;
            Content = i >= 0 && i < Items.Count ? Items[i].Content : null;
            if (raise) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
