/*
 * Shows an interstitial through the IxreVex SDK's static ShowAd, using MainActivity's current
 * activity.
 */
using ZalviTro.App.Services.Interstitials;

namespace ZalviTro.App.Droid.Services.IxreVex
{
    public class InterstitialIxreVex : IIxreVexInterstitialAds
    {
        public void Show()
        {
            Com.Ixrevex.Sdk.Adsbase.IxreVexAd.ShowAd(MainActivity.ActivityCurrentActivity);
        }
    }
}
