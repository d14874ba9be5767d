/*
 * Renders an AppLovinLargeBannerControl as a native AppLovin MAX ad view in MREC format.
 * OnElementChanged builds the view only while the renderer has no native control. It sizes the
 * view to 300 by 250 dp, hands it over with SetNativeControl, then loads one ad and stops auto
 * refresh. Dispose destroys the same view.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Com.Applovin.Mediation;
using Com.Applovin.Mediation.Ads;
using Com.Applovin.Sdk;
using ZalviTro.App.AdsFb;
using Xamarin.Forms.Platform.Android;

namespace ZalviTro.App.Droid.Implementations
{
    public class ApLovinAdaptativeBannerAdRender : ViewRenderer<AppLovinLargeBannerControl, MaxAdView>
    {
        MaxAdView adView;
        readonly Context context;

        public ApLovinAdaptativeBannerAdRender(Context context) : base(context)
        {
            this.context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<AppLovinLargeBannerControl> e)
        {
            try
            {
                base.OnElementChanged(e);

                if (Control == null)
                {
                    // The view is built once per renderer, because later element changes find
                    // Control already set and keep this view.
                    adView = new MaxAdView("YOUR_APPLOVIN_MREC_AD_UNIT_ID", MaxAdFormat.Mrec, this.context);
                    adView.SetLayerType(LayerType.Software, null);
                    adView.SetExtraParameter("allow_pause_auto_refresh_immediately", "true");

                    // DpToPx scales by screen density, so at density 2 the view is 600 by 500
                    // pixels.
                    int width = AppLovinSdkUtils.DpToPx(this.context, 300);
                    int height = AppLovinSdkUtils.DpToPx(this.context, 250);
                    adView.LayoutParameters = new ViewGroup.LayoutParams(new FrameLayout.LayoutParams(width, height));
                    adView.SetBackgroundColor(Color.Transparent);

                    SetNativeControl(adView);

                    // Loading comes after SetNativeControl, and StopAutoRefresh follows at once,
                    // so the view keeps its first ad instead of rotating.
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
