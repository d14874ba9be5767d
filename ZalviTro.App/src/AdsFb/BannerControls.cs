using Xamarin.Forms;

namespace ZalviTro.App.AdsFb
{
    /// <summary>
    /// Ad placeholders; the Android head's renderers draw the ads in them.
    /// </summary>
    public class IxreVexBannerControl : View { }

    public class IxreVexMrecControl : View { }

    public class AppLovinBannerControl : View { }

    public class AppLovinLargeBannerControl : View { }
}
