using Xamarin.Forms;

namespace ZalviTro.App.Services
{
    /// <summary>
    /// The player's web view; the Android head's MyWebviewRender draws it.
    /// </summary>
    public class FullScreenEnabledWebView : WebView
    {
    }
}
