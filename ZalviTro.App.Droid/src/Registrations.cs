using ZalviTro.App.AdsFb;
using ZalviTro.App.Droid.Implementations;
using ZalviTro.App.Droid.Services;
using ZalviTro.App.Droid.Services.AppLovin;
using ZalviTro.App.Droid.Services.IxreVex;
using Xamarin.Forms;

[assembly: Dependency(typeof(DatabaseService))]
[assembly: Dependency(typeof(MessageService))]
[assembly: Dependency(typeof(GlobalVariablesService))]
[assembly: Dependency(typeof(CastVideoWithApp))]
[assembly: Dependency(typeof(StatusBarImplementation))]
[assembly: Dependency(typeof(PlayVideoIntentService))]
[assembly: Dependency(typeof(ClearFragmentManagerService))]
[assembly: Dependency(typeof(GoogleManager))]
[assembly: Dependency(typeof(PayService))]
[assembly: Dependency(typeof(AppLovinInterstitialAdsImplementation))]
[assembly: Dependency(typeof(InterstitialIxreVex))]
[assembly: ExportRenderer(typeof(AppLovinBannerControl), typeof(ApLovinBannerAdRender))]
[assembly: ExportRenderer(typeof(AppLovinLargeBannerControl), typeof(ApLovinAdaptativeBannerAdRender))]
[assembly: ExportRenderer(typeof(IxreVexBannerControl), typeof(BannerAdIxreVex))]
[assembly: ExportRenderer(typeof(IxreVexMrecControl), typeof(MrecAdIxreVex))]
[assembly: ExportRenderer(typeof(ZalviTro.App.Services.FullScreenEnabledWebView), typeof(MyWebviewRender))]
