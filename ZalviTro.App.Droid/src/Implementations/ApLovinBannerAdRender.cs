/*
 * Renders an AppLovinBannerControl as a native AppLovin MAX banner view. OnElementChanged creates
 * the view only when the renderer has no native control yet. It gives the view a transparent
 * background and a full-width, 75-pixel layout, registers it with SetNativeControl, loads one ad
 * and then stops auto refresh. Dispose destroys the view when the renderer is disposed.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Com.Applovin.Mediation;
using Com.Applovin.Mediation.Ads;
using ZalviTro.App.AdsFb;
using Xamarin.Forms.Platform.Android;

namespace ZalviTro.App.Droid.Implementations
{
    public class ApLovinBannerAdRender : ViewRenderer<AppLovinBannerControl, MaxAdView>
    {
        MaxAdView adView;
        readonly Context context;

        public ApLovinBannerAdRender(Context context) : base(context)
        {
            this.context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<AppLovinBannerControl> e)
        {
            try
            {
                base.OnElementChanged(e);

                if (Control == null)
                {
                    // No ad format is passed here, unlike the MREC renderer. The view is built
                    // only once, since later element changes find Control already set.
                    adView = new MaxAdView("YOUR_APPLOVIN_BANNER_AD_UNIT_ID", this.context);
                    adView.SetLayerType(LayerType.Software, null);
                    // This is set before LoadAd so that the StopAutoRefresh call below can pause
                    // refreshing right away.
                    adView.SetExtraParameter("allow_pause_auto_refresh_immediately", "true");

                    // The layout params take pixels, so the banner gets the screen's full width in
                    // pixels, with a fixed height of 75.
                    int frameLayoutWidth = Resources.DisplayMetrics.WidthPixels;
                    int frameLayoutHeigth = 75;
                    adView.LayoutParameters = new ViewGroup.LayoutParams(new FrameLayout.LayoutParams(frameLayoutWidth, frameLayoutHeigth));
                    adView.SetBackgroundColor(Color.Transparent);

                    SetNativeControl(adView);

                    adView.LoadAd();
                    adView.StopAutoRefresh();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The MAX view holds native ad resources until it is destroyed.
            if (disposing) adView?.Destroy();
            base.Dispose(disposing);
        }
    }
}
