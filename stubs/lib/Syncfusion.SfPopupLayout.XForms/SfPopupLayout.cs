// Stands in for Syncfusion's SfPopupLayout and PopupView (Syncfusion.SfPopupLayout.XForms): Show/Dismiss/IsOpen; an open popup builds its header, content and footer views.
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.XForms.PopupLayout
{
    public enum AnimationMode { Zoom, Fade, None }

    public class SfPopupLayout : ContentView
    {
        static readonly List<SfPopupLayout> _open = new List<SfPopupLayout>();
        /// <summary>The popups open now, oldest first (in a page or not, like the real overlay).</summary>
        public static IReadOnlyList<SfPopupLayout> OpenPopups { get { lock (_open) return _open.ToArray(); } }

        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SfPopupLayout), false,
            propertyChanged: (b, o, n) => ((SfPopupLayout)b).OnIsOpenChanged((bool)n));
        public static readonly BindableProperty PopupViewProperty = BindableProperty.Create(nameof(PopupView), typeof(PopupView), typeof(SfPopupLayout),
            propertyChanged: (b, o, n) => ((SfPopupLayout)b).Adopt((PopupView)n), defaultValueCreator: b => new PopupView { Parent = (Element)b });

        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
        public PopupView PopupView { get => (PopupView)GetValue(PopupViewProperty); set => SetValue(PopupViewProperty, value); }

        /// <summary>
        /// The isFullScreen argument is ignored in this stub, which only opens the popup; in
        /// Syncfusion, true shows the popup over the full screen.
        /// </summary>
        public void Show(bool isFullScreen = false) => IsOpen = true;
        public void Dismiss() => IsOpen = false;

        void Adopt(PopupView view)
        {
            if (view == null) return;
            view.Parent = this;
            SetInheritedBindingContext(view, BindingContext);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (PopupView != null) SetInheritedBindingContext(PopupView, BindingContext);
        }

        void OnIsOpenChanged(bool open)
        {
            lock (_open) { _open.Remove(this); if (open) _open.Add(this); }
            if (open) PopupView?.Build(this); else if (PopupView != null) PopupView.Content = null;
        }
    }

    public class PopupView : ContentView
    {
        static BindableProperty P<T>(string name, T def = default) => BindableProperty.Create(name, typeof(T), typeof(PopupView), def);

        public static readonly BindableProperty HeaderTitleProperty = P<string>(nameof(HeaderTitle));
        public static readonly BindableProperty ShowHeaderProperty = P(nameof(ShowHeader), true);
        public static readonly BindableProperty ShowFooterProperty = P(nameof(ShowFooter), true);
        /// <summary>
        /// AnimationMode is only stored in this stub and no animation runs on open or close,
        /// whereas Syncfusion animates the popup in the chosen mode.
        /// </summary>
        public static readonly BindableProperty AnimationModeProperty = P(nameof(AnimationMode), AnimationMode.Zoom);
        public static readonly BindableProperty ContentTemplateProperty = P<DataTemplate>(nameof(ContentTemplate));
        public static readonly BindableProperty HeaderTemplateProperty = P<DataTemplate>(nameof(HeaderTemplate));
        public static readonly BindableProperty FooterTemplateProperty = P<DataTemplate>(nameof(FooterTemplate));

        public string HeaderTitle { get => (string)GetValue(HeaderTitleProperty); set => SetValue(HeaderTitleProperty, value); }
        public bool ShowHeader { get => (bool)GetValue(ShowHeaderProperty); set => SetValue(ShowHeaderProperty, value); }
        public bool ShowFooter { get => (bool)GetValue(ShowFooterProperty); set => SetValue(ShowFooterProperty, value); }
        public AnimationMode AnimationMode { get => (AnimationMode)GetValue(AnimationModeProperty); set => SetValue(AnimationModeProperty, value); }
        public DataTemplate ContentTemplate { get => (DataTemplate)GetValue(ContentTemplateProperty); set => SetValue(ContentTemplateProperty, value); }
        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }
        public DataTemplate FooterTemplate { get => (DataTemplate)GetValue(FooterTemplateProperty); set => SetValue(FooterTemplateProperty, value); }

        internal void Build(SfPopupLayout layout)
        {
            var root = new StackLayout();
            if (ShowHeader) root.Children.Add(Make(HeaderTemplate) ?? new Label { Text = HeaderTitle ?? "Title", FontAttributes = FontAttributes.Bold });
            if (Make(ContentTemplate) is View body) root.Children.Add(body);
            if (ShowFooter)
            {
                var footer = Make(FooterTemplate);
                if (footer == null)
                {
                    var accept = new Button { Text = "ACCEPT" };
                    accept.Clicked += (s, e) => layout.Dismiss();
                    footer = accept;
                }
                root.Children.Add(footer);
            }
            Content = root;
        }

        static View Make(DataTemplate template)
        {
            var content = template?.CreateContent();
            return (content as ViewCell)?.View ?? content as View;
        }
    }
}
