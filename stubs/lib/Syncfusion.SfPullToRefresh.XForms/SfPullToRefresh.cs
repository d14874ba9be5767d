// Stands in for Syncfusion's SfPullToRefresh (Syncfusion.SfPullToRefresh.XForms): shows PullableContent; a pull sets IsRefreshing and raises Refreshing.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfPullToRefresh.XForms
{
    public enum TransitionType { Push, SlideOnTop }

    public class SfPullToRefresh : ContentView
    {
        static BindableProperty P<T>(string name, T def = default) => BindableProperty.Create(name, typeof(T), typeof(SfPullToRefresh), def);

        public static readonly BindableProperty IsRefreshingProperty = P(nameof(IsRefreshing), false);
        public static readonly BindableProperty ProgressBackgroundColorProperty = P(nameof(ProgressBackgroundColor), Color.Default);
        public static readonly BindableProperty RefreshContentHeightProperty = P(nameof(RefreshContentHeight), 48d);
        public static readonly BindableProperty RefreshContentWidthProperty = P(nameof(RefreshContentWidth), 48d);
        /// <summary>
        /// These settings are only stored in this stub and change nothing shown, whereas Syncfusion
        /// uses them to size, colour and move the refresh indicator.
        /// </summary>
        public static readonly BindableProperty TransitionModeProperty = P(nameof(TransitionMode), TransitionType.SlideOnTop);

        public bool IsRefreshing { get => (bool)GetValue(IsRefreshingProperty); set => SetValue(IsRefreshingProperty, value); }
        public Color ProgressBackgroundColor { get => (Color)GetValue(ProgressBackgroundColorProperty); set => SetValue(ProgressBackgroundColorProperty, value); }
        public double RefreshContentHeight { get => (double)GetValue(RefreshContentHeightProperty); set => SetValue(RefreshContentHeightProperty, value); }
        public double RefreshContentWidth { get => (double)GetValue(RefreshContentWidthProperty); set => SetValue(RefreshContentWidthProperty, value); }
        public TransitionType TransitionMode { get => (TransitionType)GetValue(TransitionModeProperty); set => SetValue(TransitionModeProperty, value); }
        public View PullableContent { get => Content; set => Content = value; }

        public event EventHandler Refreshing;

        /// <summary>The pull-down gesture: starts a refresh unless one is running; returns whether it did.</summary>
        public bool Pull()
        {
            if (IsRefreshing || !IsEnabled) return false;
            IsRefreshing = true;
            Refreshing?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
