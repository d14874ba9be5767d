// Stands in for Syncfusion's SfListView (Syncfusion.SfListView.XForms): item views built from the templates, selection, taps, swipe and load-more.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    /// <summary>
    /// Builds a view for every item at once into one stack, with no recycling, and draws nothing
    /// itself; TapItem, SwipeItem and ScrollToEnd stand in for touches. ItemSize, ItemSpacing,
    /// AutoFitMode, SelectionBackgroundColor and LayoutManager are stored but never read, so a
    /// GridLayout's SpanCount arranges nothing here, unlike Syncfusion's control, where it sets the
    /// number of columns.
    /// </summary>
    public enum SelectionMode { None, Single, SingleDeselect, Multiple }
    public enum Orientation { Vertical, Horizontal }
    public enum LoadMoreOption { None, Manual, Auto, AutoOnScroll }
    public enum AutoFitMode { None, Height, DynamicHeight }
    public enum ItemType { Record, GroupHeader }

    public class ItemTappedEventArgs : EventArgs
    {
        public object ItemData { get; set; }
        public ItemType ItemType { get; set; }
    }

    /// <summary>
    /// Empty in this stub, so handlers learn nothing of what changed, unlike Syncfusion's, which
    /// lists AddedItems and RemovedItems.
    /// </summary>
    public class ItemSelectionChangedEventArgs : EventArgs
    {
    }

    public abstract class LayoutBase : BindableObject { }

    public class GridLayout : LayoutBase
    {
        public static readonly BindableProperty SpanCountProperty = BindableProperty.Create(nameof(SpanCount), typeof(int), typeof(GridLayout), 1);
        public int SpanCount { get => (int)GetValue(SpanCountProperty); set => SetValue(SpanCountProperty, value); }
    }

    public class SfListView : Grid
    {
        static BindableProperty P<T>(string name, T def = default, bool rebuild = false) =>
            BindableProperty.Create(name, typeof(T), typeof(SfListView), def, propertyChanged: rebuild ? (b, o, n) => ((SfListView)b).Rebuild() : (BindableProperty.BindingPropertyChangedDelegate)null);

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView),
            propertyChanged: (b, o, n) => ((SfListView)b).OnItemsSourceChanged());
        public static readonly BindableProperty ItemTemplateProperty = P<DataTemplate>(nameof(ItemTemplate), null, true);
        public static readonly BindableProperty SelectedItemTemplateProperty = P<DataTemplate>(nameof(SelectedItemTemplate), null, true);
        public static readonly BindableProperty HeaderTemplateProperty = P<DataTemplate>(nameof(HeaderTemplate), null, true);
        public static readonly BindableProperty LeftSwipeTemplateProperty = P<DataTemplate>(nameof(LeftSwipeTemplate));
        public static readonly BindableProperty OrientationProperty = P(nameof(Orientation), Orientation.Vertical, true);
        public static readonly BindableProperty SelectionModeProperty = P(nameof(SelectionMode), SelectionMode.Single);
        public static readonly BindableProperty AutoFitModeProperty = P(nameof(AutoFitMode), AutoFitMode.None);
        public static readonly BindableProperty ItemSizeProperty = P(nameof(ItemSize), 40d);
        public static readonly BindableProperty ItemSpacingProperty = P(nameof(ItemSpacing), default(Thickness));
        public static readonly BindableProperty AllowSwipingProperty = P(nameof(AllowSwiping), false);
        public static readonly BindableProperty SwipeOffsetProperty = P(nameof(SwipeOffset), 0d);
        public static readonly BindableProperty SwipeThresholdProperty = P(nameof(SwipeThreshold), 0d);
        public static readonly BindableProperty LoadMoreOptionProperty = P(nameof(LoadMoreOption), LoadMoreOption.None);
        public static readonly BindableProperty LoadMoreCommandProperty = P<ICommand>(nameof(LoadMoreCommand));
        public static readonly BindableProperty LoadMoreCommandParameterProperty = P<object>(nameof(LoadMoreCommandParameter));
        public static readonly BindableProperty IsBusyProperty = P(nameof(IsBusy), false);
        public static readonly BindableProperty SelectionBackgroundColorProperty = P(nameof(SelectionBackgroundColor), Color.Default);
        public static readonly BindableProperty LayoutManagerProperty = P<LayoutBase>(nameof(LayoutManager));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public DataTemplate SelectedItemTemplate { get => (DataTemplate)GetValue(SelectedItemTemplateProperty); set => SetValue(SelectedItemTemplateProperty, value); }
        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }
        public DataTemplate LeftSwipeTemplate { get => (DataTemplate)GetValue(LeftSwipeTemplateProperty); set => SetValue(LeftSwipeTemplateProperty, value); }
        public Orientation Orientation { get => (Orientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public AutoFitMode AutoFitMode { get => (AutoFitMode)GetValue(AutoFitModeProperty); set => SetValue(AutoFitModeProperty, value); }
        public double ItemSize { get => (double)GetValue(ItemSizeProperty); set => SetValue(ItemSizeProperty, value); }
        public Thickness ItemSpacing { get => (Thickness)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
        public bool AllowSwiping { get => (bool)GetValue(AllowSwipingProperty); set => SetValue(AllowSwipingProperty, value); }
        public double SwipeOffset { get => (double)GetValue(SwipeOffsetProperty); set => SetValue(SwipeOffsetProperty, value); }
        public double SwipeThreshold { get => (double)GetValue(SwipeThresholdProperty); set => SetValue(SwipeThresholdProperty, value); }
        public LoadMoreOption LoadMoreOption { get => (LoadMoreOption)GetValue(LoadMoreOptionProperty); set => SetValue(LoadMoreOptionProperty, value); }
        public ICommand LoadMoreCommand { get => (ICommand)GetValue(LoadMoreCommandProperty); set => SetValue(LoadMoreCommandProperty, value); }
        public object LoadMoreCommandParameter { get => GetValue(LoadMoreCommandParameterProperty); set => SetValue(LoadMoreCommandParameterProperty, value); }
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public Color SelectionBackgroundColor { get => (Color)GetValue(SelectionBackgroundColorProperty); set => SetValue(SelectionBackgroundColorProperty, value); }
        public LayoutBase LayoutManager { get => (LayoutBase)GetValue(LayoutManagerProperty); set => SetValue(LayoutManagerProperty, value); }

        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

        /// <summary>The items of ItemsSource, in order.</summary>
        public IList<object> Items => ItemsSource?.Cast<object>().ToList() ?? new List<object>();
        /// <summary>The view of the item revealed by the last SwipeItem, or null.</summary>
        public View SwipeView { get; private set; }

        readonly StackLayout _items = new StackLayout { Spacing = 0 };
        INotifyCollectionChanged _observed;

        public SfListView() => Rebuild();

        /// <summary>The touch on an item: selects it as SelectionMode says (raising SelectionChanged), then raises ItemTapped.</summary>
        public void TapItem(object item)
        {
            ResetSwipe();
            var added = new List<object>(); var removed = new List<object>();
            bool selected = SelectedItems.Contains(item);
            switch (SelectionMode)
            {
                case SelectionMode.Single when !selected:
                case SelectionMode.SingleDeselect when !selected:
                    removed.AddRange(SelectedItems); added.Add(item); break;
                case SelectionMode.SingleDeselect:
                case SelectionMode.Multiple when selected:
                    removed.Add(item); break;
                case SelectionMode.Multiple:
                    added.Add(item); break;
            }
            if (added.Count + removed.Count > 0)
            {
                foreach (var r in removed) SelectedItems.Remove(r);
                foreach (var a in added) SelectedItems.Add(a);
                if (SelectedItemTemplate != null) Rebuild();
                SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs());
            }
            ItemTapped?.Invoke(this, new ItemTappedEventArgs { ItemData = item, ItemType = ItemType.Record });
        }

        /// <summary>The swipe on an item: shows LeftSwipeTemplate bound to the item beside its view and returns it.</summary>
        public View SwipeItem(object item)
        {
            ResetSwipe();
            if (!AllowSwiping || LeftSwipeTemplate == null) return null;
            int i = Items.IndexOf(item);
            if (i < 0) return null;
            SwipeView = Create(LeftSwipeTemplate, item);
            // The swipe view goes in as a separate child ahead of the item's view, and SwipeOffset
            // and SwipeThreshold are never read; in Syncfusion's control those set how far the
            // item slides and when a swipe counts.
            _items.Children.Insert(i, SwipeView);
            return SwipeView;
        }

        public void ResetSwipe()
        {
            if (SwipeView != null) _items.Children.Remove(SwipeView);
            SwipeView = null;
        }

        /// <summary>The scroll to the last item: runs LoadMoreCommand when load-more is on, the list is not busy and the command can run.</summary>
        public bool ScrollToEnd()
        {
            var cmd = LoadMoreCommand;
            // LoadMoreOption.Auto and AutoOnScroll run nothing by themselves here; the command
            // runs only when ScrollToEnd is called.
            if (LoadMoreOption == LoadMoreOption.None || IsBusy || cmd == null || !cmd.CanExecute(LoadMoreCommandParameter)) return false;
            cmd.Execute(LoadMoreCommandParameter);
            return true;
        }

        void OnItemsSourceChanged()
        {
            SelectedItems.Clear();
            if (_observed != null) _observed.CollectionChanged -= OnCollectionChanged;
            _observed = ItemsSource as INotifyCollectionChanged;
            if (_observed != null) _observed.CollectionChanged += OnCollectionChanged;
            Rebuild();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && SwipeView == null && e.NewStartingIndex >= 0 && e.NewStartingIndex == _items.Children.Count)
            {
                foreach (var item in e.NewItems) _items.Children.Add(ItemView(item));
                return;
            }
            var items = Items;
            foreach (var r in SelectedItems.Where(s => !items.Contains(s)).ToList()) SelectedItems.Remove(r);
            Rebuild();
        }

        void Rebuild()
        {
            SwipeView = null;
            _items.Orientation = Orientation == Orientation.Horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical;
            _items.Children.Clear();
            foreach (var item in Items) _items.Children.Add(ItemView(item));
            var root = new StackLayout { Spacing = 0 };
            if (HeaderTemplate != null) root.Children.Add(Create(HeaderTemplate, null));
            if (_items.Parent is StackLayout old) old.Children.Remove(_items);
            root.Children.Add(_items);
            Children.Clear();
            Children.Add(root);
        }

        View ItemView(object item) => Create(SelectedItems.Contains(item) && SelectedItemTemplate != null ? SelectedItemTemplate : ItemTemplate, item);

        View Create(DataTemplate template, object item)
        {
            if (template is DataTemplateSelector s) template = s.SelectTemplate(item, this);
            var content = template?.CreateContent();
            var view = (content as ViewCell)?.View ?? content as View ?? new Label { Text = item?.ToString() };
            if (item != null) view.BindingContext = item;
            return view;
        }
    }
}
