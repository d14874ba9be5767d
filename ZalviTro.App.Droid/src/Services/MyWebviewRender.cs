using System;
using Android.Content;
using ZalviTro.App.Droid.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Net.Http;
using Android.Webkit;
using Android.App;

namespace ZalviTro.App.Droid.Services
{
    public class MyWebviewRender : WebViewRenderer
    {
        readonly Context _context;

        public MyWebviewRender(Context context) : base(context)
        {
            _context = context;
        }


        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

 
            Control.Settings.JavaScriptEnabled = true;
            // Both the app cache and the HTTP cache are turned off, so each load goes to the
            // network.
            Control.Settings.SetAppCacheEnabled(false);
            Control.Settings.CacheMode = CacheModes.NoCache;
            Control.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            Control.Settings.DomStorageEnabled = true;
            Control.Settings.BlockNetworkImage = false;

            // Setting the client after the base call replaces any client the base renderer
            // installed.
            Control.SetWebViewClient(new MyWebChromeClient(_context));
        }
    }

   


    class MyWebChromeClient : WebViewClient
    {
        AlertDialog _alert;
        private readonly Context context;

        private string[] dominios = new string[]{"yandex.ru",
            "falangerewires.com",
            "pagead2.googlesyndication",
            "www.google.com",
            "outsliggooa.com",
            "cdn.itphanpytor.club",
            "tagcachestaticx.com",
            "offerimage.com"
        };

        public MyWebChromeClient(Context context)
        {
            this.context = context;
        }

        public override void OnLoadResource(Android.Webkit.WebView view, string url)
        {
        }

        /// <summary>
        /// Matching is by substring. For example, a URL whose host is mc.yandex.ru contains
        /// yandex.ru, so it gets an empty text/plain response with a null body stream and the
        /// resource never loads.
        /// </summary>
        public override WebResourceResponse ShouldInterceptRequest(Android.Webkit.WebView view, IWebResourceRequest request)
        {
            // Read once: shared code may set the list to null while this runs.
            var bannedAdDomains = MainActivity.BannedAdDomains;
            if (bannedAdDomains != null)
            {
                foreach (var item in bannedAdDomains)
                {
                    if (request.Url.ToString().Contains(item))
                    {
                        return new WebResourceResponse("text/plain", "UTF-8", null);
                    }
                }
            }

            return base.ShouldInterceptRequest(view, request);
        }

        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, IWebResourceRequest request)
        {
            var url = request.Url.ToString();
            // Returning true cancels navigation, so these two schemes never open; any other URL
            // loads inside this web view.
            if (url.StartsWith("myapp://"))
                return true;
            if (url.StartsWith("intent://"))
                return true;

            return false;
        }


        public override void OnReceivedSslError(Android.Webkit.WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
        {
            // Cancel stops the load instead of proceeding past the certificate error.
            handler.Cancel();
        }

        public override void OnPageFinished(Android.Webkit.WebView view, string url)
        {
        }
    }
}
