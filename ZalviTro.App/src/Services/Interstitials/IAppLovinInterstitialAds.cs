/*
 * Shows an AppLovin interstitial ad through the platform implementation.
 */
namespace ZalviTro.App.Services.Interstitials
{
    public interface IAppLovinInterstitialAds
    {
        void Show();
    }
}
