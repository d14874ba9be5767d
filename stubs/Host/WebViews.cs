// Stands in for the Android web view renderer's JavaScript bridge (WebView.EvaluateJavaScriptAsync), for pages given as HTML:
// a <video> plays in real time from the currentTime its page script sets; document.body.innerHTML is the page's body.
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace ZalviTro.Host;

public static class WebViews
{
    static readonly ConditionalWeakTable<WebView, StrongBox<DateTime>> _loaded = new();

    /// <summary>Connects a web view (once) to the bridge.</summary>
    public static void Attach(Element e)
    {
        if (e is WebView w && !_loaded.TryGetValue(w, out _))
        {
            _loaded.Add(w, new StrongBox<DateTime>(DateTime.UtcNow));
            w.PropertyChanged += (_, a) => { if (a.PropertyName == WebView.SourceProperty.PropertyName) _loaded.AddOrUpdate(w, new StrongBox<DateTime>(DateTime.UtcNow)); };
            w.EvaluateJavaScriptRequested += script => Task.FromResult(Evaluate(w, script));
        }
    }

    static double? Start(string html) => html?.Contains("<video") == true && Regex.Match(html, @"currentTime\s*=\s*([0-9]+(?:[.,][0-9]+)?)") is { Success: true } m
        ? double.Parse(m.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture) : null;

    /// <summary>Where the page's video is now, in seconds, or null.</summary>
    public static double? Position(WebView w) => Start((w.Source as HtmlWebViewSource)?.Html) is double t && _loaded.TryGetValue(w, out var at)
        ? Math.Round(t + (DateTime.UtcNow - at.Value).TotalSeconds, 1) : null;

    static string Evaluate(WebView w, string script)
    {
        var html = (w.Source as HtmlWebViewSource)?.Html;
        if (html == null) return null;
        if (script.Contains("document.body.innerHTML")) return Regex.Match(html, @"<body[^>]*>(.*)</body>", RegexOptions.Singleline).Groups[1].Value;
        return script.Contains("currentTime") ? Position(w)?.ToString(CultureInfo.InvariantCulture) : null;
    }
}
