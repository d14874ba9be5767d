// Stands in for FFImageLoading (FFImageLoading.Forms and its core): CachedImage, ITransformation, and ImageService downloads into <ZALVITRO_DATA_DIR or ./data>/imagecache.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// Holds the same properties as FFImageLoading's CachedImage but draws and loads nothing,
    /// unlike the real view, which shows its Source; downloads happen only through ImageService,
    /// where FetchAsync lets one download per cache file run at a time and DownloadAsync writes a
    /// temporary file before moving it into place.
    /// </summary>
    public class CachedImage : View
    {
        static BindableProperty P<T>(string name, T def = default) => BindableProperty.Create(name, typeof(T), typeof(CachedImage), def);

        public static readonly BindableProperty SourceProperty = P<ImageSource>(nameof(Source));
        public static readonly BindableProperty AspectProperty = P(nameof(Aspect), Aspect.AspectFit);
        public static readonly BindableProperty TransformationsProperty = BindableProperty.Create(nameof(Transformations), typeof(List<ITransformation>), typeof(CachedImage),
            defaultValueCreator: b => new List<ITransformation>());
        public static readonly BindableProperty RetryCountProperty = P(nameof(RetryCount), 3);
        public static readonly BindableProperty IsOpaqueProperty = P(nameof(IsOpaque), false);
        public static readonly BindableProperty FadeAnimationEnabledProperty = P(nameof(FadeAnimationEnabled), true);
        public static readonly BindableProperty CacheDurationProperty = P<TimeSpan?>(nameof(CacheDuration));

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public Aspect Aspect { get => (Aspect)GetValue(AspectProperty); set => SetValue(AspectProperty, value); }
        public List<ITransformation> Transformations { get => (List<ITransformation>)GetValue(TransformationsProperty); set => SetValue(TransformationsProperty, value); }
        public int RetryCount { get => (int)GetValue(RetryCountProperty); set => SetValue(RetryCountProperty, value); }
        public bool IsOpaque { get => (bool)GetValue(IsOpaqueProperty); set => SetValue(IsOpaqueProperty, value); }
        public bool FadeAnimationEnabled { get => (bool)GetValue(FadeAnimationEnabledProperty); set => SetValue(FadeAnimationEnabledProperty, value); }
        public TimeSpan? CacheDuration { get => (TimeSpan?)GetValue(CacheDurationProperty); set => SetValue(CacheDurationProperty, value); }
    }
}

namespace FFImageLoading.Work
{
    public interface ITransformation
    {
        string Key { get; }
    }

    /// <summary>One image request: where it comes from and the transformations asked for.</summary>
    public class TaskParameter
    {
        internal TaskParameter(string path) => Path = path;

        public string Path { get; }
        public List<ITransformation> Transformations { get; } = new List<ITransformation>();

        public TaskParameter Transform(IEnumerable<ITransformation> transformations)
        {
            Transformations.AddRange(transformations);
            return this;
        }

        /// <summary>Downloads the image into the disk cache (once per URL); the transformations are applied when it is shown.</summary>
        public Task PreloadAsync() => ImageService.Instance.FetchAsync(Path);
    }
}

namespace FFImageLoading
{
    public class ImageService
    {
        static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly Dictionary<string, Task> _running = new Dictionary<string, Task>();

        public static ImageService Instance { get; } = new ImageService();

        public string CacheFolder
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("ZALVITRO_DATA_DIR");
                return Path.Combine(string.IsNullOrEmpty(dir) ? "data" : dir, "imagecache");
            }
        }

        public TaskParameter LoadUrl(string url) => new TaskParameter(url);

        /// <summary>The cache file of a URL (an MD5 of the URL as its name).</summary>
        public string CachePathFor(string url)
        {
            using (var md5 = MD5.Create())
                return Path.Combine(CacheFolder, string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(url)).Select(b => b.ToString("x2"))));
        }

        internal Task FetchAsync(string url)
        {
            if (string.IsNullOrWhiteSpace(url)) return Task.FromException(new ArgumentException("No image URL was given."));
            var path = CachePathFor(url);
            lock (_running)
            {
                if (_running.TryGetValue(path, out var running)) return running;
                var task = DownloadAsync(url, path);
                _running[path] = task;
                task.ContinueWith(t => { lock (_running) _running.Remove(path); });
                return task;
            }
        }

        static async Task DownloadAsync(string url, string path)
        {
            // A cached file is reused however old it is, because CacheDuration is never read here;
            // in FFImageLoading that duration limits how long the disk copy is kept.
            if (File.Exists(path)) return;
            var bytes = await Http.GetByteArrayAsync(url).ConfigureAwait(false);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            var tmp = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
            File.WriteAllBytes(tmp, bytes);
            if (File.Exists(path)) File.Delete(tmp); else File.Move(tmp, path);
        }
    }
}
