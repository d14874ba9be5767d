// Stands in for Syncfusion's SfRotator (Syncfusion.SfRotator.XForms): shows the selected item of ItemsSource through ItemTemplate; a tap raises ItemTapped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfRotator.XForms
{
    public enum NavigationDirection { Horizontal, Vertical }
    public enum NavigationStripMode { Dots, Thumbnail }

    public class SfRotator : ContentView
    {
        static BindableProperty P<T>(string name, T def = default, bool show = false) =>
            BindableProperty.Create(name, typeof(T), typeof(SfRotator), def, propertyChanged: show ? (b, o, n) => ((SfRotator)b).ShowSelected() : (BindableProperty.BindingPropertyChangedDelegate)null);

        public static readonly BindableProperty ItemsSourceProperty = P<IEnumerable>(nameof(ItemsSource), null, true);
        public static readonly BindableProperty ItemTemplateProperty = P<DataTemplate>(nameof(ItemTemplate), null, true);
        public static readonly BindableProperty SelectedIndexProperty = P(nameof(SelectedIndex), 0, true);
        /// <summary>
        /// NavigationDelay and EnableAutoPlay are only stored in this stub, so nothing advances
        /// SelectedIndex on its own; in Syncfusion, auto play moves to the next item after each
        /// NavigationDelay.
        /// </summary>
        public static readonly BindableProperty NavigationDelayProperty = P(nameof(NavigationDelay), 2000);
        public static readonly BindableProperty EnableAutoPlayProperty = P(nameof(EnableAutoPlay), false);
        public static readonly BindableProperty EnableLoopingProperty = P(nameof(EnableLooping), false);
        public static readonly BindableProperty SelectedDotColorProperty = P(nameof(SelectedDotColor), Color.Default);
        public static readonly BindableProperty NavigationDirectionProperty = P(nameof(NavigationDirection), NavigationDirection.Horizontal);
        /// <summary>
        /// The dot colour, direction and strip mode are only stored in this stub and no navigation
        /// strip is drawn, unlike Syncfusion, which shows one below the items.
        /// </summary>
        public static readonly BindableProperty NavigationStripModeProperty = P(nameof(NavigationStripMode), NavigationStripMode.Dots);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public int NavigationDelay { get => (int)GetValue(NavigationDelayProperty); set => SetValue(NavigationDelayProperty, value); }
        public bool EnableAutoPlay { get => (bool)GetValue(EnableAutoPlayProperty); set => SetValue(EnableAutoPlayProperty, value); }
        public bool EnableLooping { get => (bool)GetValue(EnableLoopingProperty); set => SetValue(EnableLoopingProperty, value); }
        public Color SelectedDotColor { get => (Color)GetValue(SelectedDotColorProperty); set => SetValue(SelectedDotColorProperty, value); }
        public NavigationDirection NavigationDirection { get => (NavigationDirection)GetValue(NavigationDirectionProperty); set => SetValue(NavigationDirectionProperty, value); }
        public NavigationStripMode NavigationStripMode { get => (NavigationStripMode)GetValue(NavigationStripModeProperty); set => SetValue(NavigationStripModeProperty, value); }

        public event EventHandler ItemTapped;

        /// <summary>The items of ItemsSource, in order.</summary>
        public IList<object> Items => ItemsSource?.Cast<object>().ToList() ?? new List<object>();

        /// <summary>The touch on the shown item, or on item `index` after moving to it.</summary>
        public void TapItem(int? index = null)
        {
            if (index.HasValue) SelectedIndex = index.Value;
            ItemTapped?.Invoke(this, EventArgs.Empty);
        }

        void ShowSelected()
        {
            var items = Items;
            var i = SelectedIndex;
            if (i < 0 || i >= items.Count) { Content = null; return; }
            var content = ItemTemplate?.CreateContent();
            var view = (content as ViewCell)?.View ?? content as View ?? new Label { Text = items[i]?.ToString() };
            view.BindingContext = items[i];
            Content = view;
        }
    }
}
