/*
 * Renders a Xamarin.Forms view as a native IxreVex banner bound to MainActivity's current
 * activity. The banner wraps its content and carries RelativeLayout rules that place it centred at
 * the bottom of its parent.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using ZalviTro.App.Services.Interstitials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZalviTro.App.Droid.Services.IxreVex
{
    public class BannerAdIxreVex : ViewRenderer
    {
        readonly Context context;

        public BannerAdIxreVex(Context context) : base(context)
        {
            this.context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
        {
            base.OnElementChanged(e);

            // A new banner is created on every element change, because no existing Control is
            // checked.
            Com.Ixrevex.Sdk.Ads.Banner.Banner ixreVexBanner = new Com.Ixrevex.Sdk.Ads.Banner.Banner(MainActivity.ActivityCurrentActivity);
            Android.Widget.RelativeLayout.LayoutParams layoutParams = new Android.Widget.RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            layoutParams.AddRule(LayoutRules.CenterHorizontal);
            layoutParams.AddRule(LayoutRules.AlignParentBottom);
            ixreVexBanner.LayoutParameters = layoutParams;

            SetNativeControl(ixreVexBanner);
        }
    }
}
