// Stands in for the Android head's services (ZalviTro.App.Droid/src/Services): each prints what the phone would do.
using BraintreeXFSample.Models;
using BraintreeXFSample.Services;
using Xamarin.Forms;
using ZalviTro.App.Models;
using ZalviTro.App.Services;
using ZalviTro.App.Services.Interstitials;

namespace ZalviTro.Host;

public static class HostServices
{
    static string Env(string name, string fallback) => Environment.GetEnvironmentVariable(name) is { Length: > 0 } v ? v : fallback;
    public static string DataDir => Path.GetFullPath(Env("ZALVITRO_DATA_DIR", "data"));
    public static readonly StatusBar Bar = new();
    public static string[] BannedAdDomains;
    public static DropIn Pay { get; private set; }

    public static void Register(HostSession s)
    {
        DependencyService.RegisterSingleton<IMessage>(new Toasts());
        DependencyService.RegisterSingleton<IDbInterface>(new Database());
        DependencyService.RegisterSingleton<IChromeCasteVideo>(new Caster());
        DependencyService.RegisterSingleton<IPlayVideoIntentService>(new Player());
        DependencyService.RegisterSingleton<IStatusBar>(Bar);
        DependencyService.RegisterSingleton<IGlobalVariables>(new AdDomains());
        DependencyService.RegisterSingleton<IGoogleManager>(new Google(s.Loop));
        DependencyService.RegisterSingleton<IAppLovinInterstitialAds>(new AppLovin());
        DependencyService.RegisterSingleton<IIxreVexInterstitialAds>(new IxreVex());
        DependencyService.RegisterSingleton<IPayService>(Pay = new DropIn(s.Loop));
        s.Status.Add(() => Bar.Hidden ? "status bar: hidden" : null);
    }

    sealed class Toasts : IMessage
    {
        /// <summary>
        /// Both the long and the short alert print the same line at once, where an Android toast
        /// would show the text on screen for a long or a short time.
        /// </summary>
        public void LongAlert(string message) => Console.WriteLine($"[toast] {message}");
        public void ShortAlert(string message) => Console.WriteLine($"[toast] {message}");
    }

    sealed class Database : IDbInterface
    {
        public string GetLocalFilePath(string fileName) => Path.Combine(Directory.CreateDirectory(DataDir).FullName, fileName);
    }

    sealed class Caster : IChromeCasteVideo
    {
        /// <summary>
        /// This only prints the video, title and poster; nothing is sent to a Cast receiver, and no
        /// device is searched for.
        /// </summary>
        public void Cast(string url, string titulo, string urlposter) => Console.WriteLine($"[cast] {url} title \"{titulo}\" poster {urlposter}");
    }

    sealed class Player : IPlayVideoIntentService
    {
        /// <summary>
        /// The address is only printed, so no player activity starts and nothing plays.
        /// </summary>
        public void Play(string uri) => Console.WriteLine($"[player] {uri}");
    }

    public sealed class StatusBar : IStatusBar
    {
        public bool Hidden;
        public void HideStatusBar() => Hidden = true;
        public void ShowStatusBar() => Hidden = false;
    }

    sealed class AdDomains : IGlobalVariables
    {
        public void SetBannedAdDomains(string[] domains) => BannedAdDomains = domains;
    }

    // Answers a sign-in with the user of the settings, later on the main thread as the sign-in activity would.
    sealed class Google(MainLoop loop) : IGoogleManager
    {
        public void Init() { }
        public void Login(Action<GoogleUser, string> onLoginComplete)
        {
            var user = new GoogleUser
            {
                Email = Env("ZALVITRO_GOOGLE_EMAIL", "ana.demo@example.com"),
                Name = Env("ZALVITRO_GOOGLE_NAME", "Ana Demo"),
                Picture = new Uri(Env("ZALVITRO_GOOGLE_PICTURE", "https://example.com/ana.png")),
            };
            Console.WriteLine($"[google] signed in as {user.Email}");
            loop.Post(_ => onLoginComplete(user, string.Empty), null);
        }
    }

    // The Braintree drop-in UI's result, as its activity would return it on the main thread: a nonce
    // (Finish) or an error (Fail). The payment itself is the server's checkout, which answers unpaid.
    public sealed class DropIn(MainLoop loop) : IPayService
    {
        public event EventHandler<DropUIResult> OnDropUISuccessful;
        public event EventHandler<string> OnDropUIError;
        public void Finish(string nonce, string type) => loop.Post(_ => OnDropUISuccessful?.Invoke(this, new DropUIResult { Nonce = nonce, Type = type }), null);
        public void Fail(string error) => loop.Post(_ => OnDropUIError?.Invoke(this, error), null);
    }

    sealed class AppLovin : IAppLovinInterstitialAds
    {
        /// <summary>
        /// This only prints: no ad is loaded or put on the screen.
        /// </summary>
        public void Show() => Console.WriteLine("[ad] interstitial shown (AppLovin)");
    }

    sealed class IxreVex : IIxreVexInterstitialAds
    {
        public void Show() => Console.WriteLine("[ad] interstitial shown (IxreVex)");
    }
}
