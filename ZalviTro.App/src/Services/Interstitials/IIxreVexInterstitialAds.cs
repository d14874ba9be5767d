/*
 * Shows an IxreVex interstitial ad through the platform implementation.
 */
namespace ZalviTro.App.Services.Interstitials
{
    public interface IIxreVexInterstitialAds
    {
        void Show();
    }
}
