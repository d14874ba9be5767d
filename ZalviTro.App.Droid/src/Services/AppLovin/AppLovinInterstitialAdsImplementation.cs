/*
 * Loads and shows a full-screen AppLovin MAX interstitial and reports its lifecycle through OnShow
 * and OnHide. The constructor binds the ad to MainActivity.ActivityCurrentActivity, registers this
 * object as its listener and starts the first load. The listener callbacks keep an ad queued.
 * After the ad is hidden or fails to display, it reloads at once. After a load failure it retries
 * with a growing delay, and the attempt counter resets on success.
 */
using System;
using Android.App;
using Com.Applovin.Mediation;
using Com.Applovin.Mediation.Ads;
using ZalviTro.App.Services.Interstitials;

namespace ZalviTro.App.Droid.Services.AppLovin
{
    public class AppLovinInterstitialAdsImplementation : Activity, IMaxAdListener, IAppLovinInterstitialAds
    {
        public event EventHandler OnShow;
        public event EventHandler OnHide;
        private MaxInterstitialAd interstitialAd;
        /// <summary>
        /// Counts consecutive load failures since the last successful load and drives the retry
        /// delay.
        /// </summary>
        private int retryAttempt;
        public AppLovinInterstitialAdsImplementation()
        {

            interstitialAd = new MaxInterstitialAd("YOUR_APPLOVIN_INTERSTITIAL_AD_UNIT_ID", MainActivity.ActivityCurrentActivity);
            interstitialAd.SetListener(this);
            interstitialAd.LoadAd();
        }

        public void Show()
        {
            // OnShow is raised before ShowAd whether or not an ad is ready, since Show does not
            // check IsLoaded itself.
            OnShow?.Invoke(this, EventArgs.Empty);
            interstitialAd.ShowAd();
        }

        public bool IsLoaded()
        {
            return interstitialAd.IsReady;
        }

        #region ===INTERFAZ===
        public void OnAdClicked(IMaxAd ad)
        {
        }

        public void OnAdDisplayed(IMaxAd ad)
        {
        }

        public void OnAdDisplayFailed(IMaxAd ad, IMaxError error)
        {
            OnHide?.Invoke(this, EventArgs.Empty);
            interstitialAd.LoadAd();
        }

        public void OnAdHidden(IMaxAd ad)
        {
            OnHide?.Invoke(this, EventArgs.Empty);
            interstitialAd.LoadAd();
        }

        public void OnAdLoaded(IMaxAd ad)
        {
            retryAttempt = 0;
        }

        public void OnAdLoadFailed(string adUnitId, IMaxError error)
        {
            OnHide?.Invoke(this, EventArgs.Empty);
            retryAttempt++;
            // The exponent is capped at 6. Attempt 1 waits 2 s, attempt 3 waits 8 s, and attempt
            // 6 or later waits 64 s; PostDelayed takes milliseconds.
            double retryDelay = Math.Pow(2, Math.Min(6, retryAttempt));
            new Android.OS.Handler(Android.OS.Looper.MainLooper).PostDelayed(delegate
            {
                interstitialAd.LoadAd();
            }, (long)TimeSpan.FromSeconds(retryDelay).TotalMilliseconds);
        }
        #endregion
    }
}
