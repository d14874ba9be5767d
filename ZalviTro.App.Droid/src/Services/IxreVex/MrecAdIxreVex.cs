/*
 * Renders a Xamarin.Forms view as a native IxreVex MREC ad created for MainActivity's current
 * activity.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using ZalviTro.App.AdsFb;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZalviTro.App.Droid.Services.IxreVex
{
    public class MrecAdIxreVex : ViewRenderer
    {
        readonly Context context;

        public MrecAdIxreVex(Context context) : base(context)
        {
            this.context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
        {
            base.OnElementChanged(e);

            // A new MREC is created on each element change.
            Com.Ixrevex.Sdk.Ads.Banner.Mrec mrecBanner = new Com.Ixrevex.Sdk.Ads.Banner.Mrec(MainActivity.ActivityCurrentActivity);
            // Wrap content keeps the SDK's own size. The two rules centre the ad horizontally and
            // pin it to the bottom, but they only take effect when the parent is a RelativeLayout.
            Android.Widget.RelativeLayout.LayoutParams layoutParams = new Android.Widget.RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            layoutParams.AddRule(LayoutRules.CenterHorizontal);
            layoutParams.AddRule(LayoutRules.AlignParentBottom);
            mrecBanner.LayoutParameters = layoutParams;

            SetNativeControl(mrecBanner);
        }
    }
}
