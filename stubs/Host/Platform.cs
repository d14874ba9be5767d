// Stands in for the Forms Android platform: the main thread, timers, Device services, the modal stack and page lifecycle.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZalviTro.Host;

public sealed class MainLoop : SynchronizationContext
{
    readonly object _gate = new();
    readonly Queue<(SendOrPostCallback cb, object st)> _work = new();
    readonly List<(DateTime due, TimeSpan every, Func<bool> cb)> _timers = new();
    public readonly Thread Thread = Thread.CurrentThread;
    int _ops, _http, _stuck;
    public Action<Exception> Crashed;
    public Action AfterWork;

    public bool OnMain => Thread.CurrentThread == Thread;
    // A continuation the main thread hands to the thread pool (an await begun off the main thread) counts until it runs.
    public bool Busy => Volatile.Read(ref _ops) > Volatile.Read(ref _stuck) || Volatile.Read(ref _http) > 0 || ThreadPool.PendingWorkItemCount > 0;
    /// <summary>
    /// Unlike the base SynchronizationContext, whose CreateCopy gives a new instance, every copy
    /// here is this same loop, so queued work and operation counts stay in one place.
    /// </summary>
    public override SynchronizationContext CreateCopy() => this;
    /// <summary>
    /// The base OperationStarted and OperationCompleted do nothing; here they keep a count of
    /// pending async handlers, which Busy reads.
    /// </summary>
    public override void OperationStarted() => Interlocked.Increment(ref _ops);
    public override void OperationCompleted() { if (Interlocked.Decrement(ref _ops) < _stuck) _stuck = _ops; }
    public void Http(int d) => Interlocked.Add(ref _http, d);

    /// <summary>
    /// The base Post queues the callback to the thread pool; this one queues it for the main
    /// thread, where it runs only when Step is called.
    /// </summary>
    public override void Post(SendOrPostCallback d, object state)
    {
        lock (_gate) { _work.Enqueue((d, state)); Monitor.PulseAll(_gate); }
    }

    /// <summary>
    /// The base Send runs the callback on the caller's thread; this one runs it on the main thread,
    /// blocks a caller from another thread until Step has run it, and rethrows its exception to
    /// that caller.
    /// </summary>
    public override void Send(SendOrPostCallback d, object state)
    {
        if (OnMain) { d(state); return; }
        using var done = new ManualResetEventSlim();
        Exception err = null;
        Post(_ => { try { d(state); } catch (Exception e) { err = e; } finally { done.Set(); } }, null);
        done.Wait();
        if (err != null) throw err;
    }

    public void StartTimer(TimeSpan every, Func<bool> cb)
    {
        lock (_gate) { _timers.Add((DateTime.UtcNow + every, every, cb)); Monitor.PulseAll(_gate); }
    }

    // Runs one queued job or due timer; with nothing ready, waits until `until` or new work and returns false.
    public bool Step(DateTime until)
    {
        Action job;
        lock (_gate)
        {
            var now = DateTime.UtcNow;
            int t = _timers.FindIndex(x => x.due <= now);
            if (_work.Count > 0) { var (cb, st) = _work.Dequeue(); job = () => cb(st); }
            else if (t >= 0)
            {
                var x = _timers[t]; _timers.RemoveAt(t);
                job = () => { if (x.cb()) StartTimer(x.every, x.cb); };
            }
            else
            {
                var next = _timers.Count > 0 ? _timers.Min(x => x.due) : DateTime.MaxValue;
                if (next > until) next = until;
                var ms = (next - now).TotalMilliseconds;
                if (ms > 0) Monitor.Wait(_gate, (int)Math.Min(ms + 1, 1000));
                return false;
            }
        }
        try { job(); } catch (Exception e) { Crashed?.Invoke(e); }
        try { AfterWork?.Invoke(); } catch (Exception e) { Crashed?.Invoke(e); }
        return true;
    }

    // Pumps until nothing ran for `quiet` while the app has no async handler or HTTP request pending
    // (or `parked` says it waits on the user), or until `cap`. Returns false when the cap was hit.
    public bool RunUntilIdle(TimeSpan quiet, TimeSpan cap, Func<bool> parked = null)
    {
        var end = DateTime.UtcNow + cap;
        var last = DateTime.UtcNow;
        while (true)
        {
            var now = DateTime.UtcNow;
            if (now >= end) { _stuck = _ops; return false; } // handlers still waiting now count as background work
            bool idle = !Busy || (parked?.Invoke() ?? false);
            if (idle && now - last >= quiet) return true;
            var until = idle ? last + quiet : now + quiet;
            if (Step(until < end ? until : end)) last = DateTime.UtcNow;
        }
    }

    public void RunFor(TimeSpan span)
    {
        var end = DateTime.UtcNow + span;
        while (DateTime.UtcNow < end) Step(end);
    }
}

// Counts HTTP requests in flight, from the runtime's HttpClient diagnostics.
sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
{
    public static MainLoop Loop;
    static HttpWatch _one;
    public static void Start() { if (_one == null) DiagnosticListener.AllListeners.Subscribe(_one = new HttpWatch()); }
    public void OnNext(DiagnosticListener l) { if (l.Name == "HttpHandlerDiagnosticListener") l.Subscribe(this); }
    // A request is counted against the loop that sent it, so one still in flight from an earlier app does not unbalance the next.
    readonly ConcurrentDictionary<object, MainLoop> _sent = new();
    public void OnNext(KeyValuePair<string, object> e)
    {
        var id = e.Value?.GetType().GetProperty("LoggingRequestId")?.GetValue(e.Value);
        if (id == null) return;
        if (e.Key == "System.Net.Http.Request" && Loop is { } l && _sent.TryAdd(id, l)) l.Http(1);
        else if (e.Key == "System.Net.Http.Response" && _sent.TryRemove(id, out var sent)) sent.Http(-1);
    }
    public void OnCompleted() { }
    public void OnError(Exception error) { }
}

sealed class HostTicker : Ticker
{
    readonly MainLoop _loop; bool _on;
    public HostTicker(MainLoop loop) => _loop = loop;
    public override bool SystemEnabled => false; // animations end at once, as with animations off on a phone
    protected override void EnableTimer() { _on = true; _loop.StartTimer(TimeSpan.FromMilliseconds(16), () => { SendSignals(); return _on; }); }
    protected override void DisableTimer() => _on = false;
}

sealed class PhoneInfo : DeviceInfo
{
    /// <summary>
    /// Android reads these from the real display; here the screen is always 1080 by 1920 pixels,
    /// which at a factor of 3 gives 360 by 640.
    /// </summary>
    public override Size PixelScreenSize => new(1080, 1920);
    public override Size ScaledScreenSize => new(360, 640);
    public override double ScalingFactor => 3;
}

// The app's private files (Forms keeps its image cache there), in a folder of the temp directory.
sealed class Store : IIsolatedStorageFile
{
    static readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zalvitro-host-store")).FullName;
    static string P(string path) => Path.Combine(Root, path);
    public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(P(path)));
    public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(P(path)));
    public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(P(path)));
    public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(P(path))));
    public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
    public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(P(path), mode, access, share));
}

sealed class Resources : ISystemResourcesProvider
{
    /// <summary>
    /// Android's provider fills this dictionary with the styles behind Device.Styles; here it is
    /// empty, so those style keys are not found.
    /// </summary>
    public IResourceDictionary GetSystemResources() => new ResourceDictionary();
}

public sealed class HostPlatform : IPlatformServices
{
    readonly MainLoop _loop;
    public Action Quit;
    public HostPlatform(MainLoop loop) => _loop = loop;

    public static HostPlatform Init(MainLoop loop)
    {
        var p = new HostPlatform(loop);
        Device.PlatformServices = p;
        Device.Info = new PhoneInfo();
        Device.SetIdiom(TargetIdiom.Phone);
        Ticker.SetDefault(new HostTicker(loop));
        DependencyService.RegisterSingleton<ISystemResourcesProvider>(new Resources());
        HttpWatch.Loop = loop;
        HttpWatch.Start();
        return p;
    }

    public string RuntimePlatform => Device.Android;
    public bool IsInvokeRequired => !_loop.OnMain;
    /// <summary>
    /// Android reports the system's light or dark setting; here it is always Light.
    /// </summary>
    public OSAppTheme RequestedTheme => OSAppTheme.Light;
    public void BeginInvokeOnMainThread(Action action) => _loop.Post(_ => action(), null);
    public Ticker CreateTicker() => new HostTicker(_loop);
    public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
    public string GetHash(string input) => GetMD5Hash(input);
    public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
    public Color GetNamedColor(string name) => Color.Default;
    /// <summary>
    /// Android opens the URI in another app through an intent; here it is only printed.
    /// </summary>
    public void OpenUriAction(Uri uri) => Console.WriteLine($"[browser] {uri}");
    public void StartTimer(TimeSpan interval, Func<bool> callback) => _loop.StartTimer(interval, callback);
    public void QuitApplication() { Console.WriteLine("[app] quit"); Quit?.Invoke(); }
    /// <summary>
    /// Android measures the native view; here every view gets 40 by 20, whatever the w and h
    /// constraints.
    /// </summary>
    public SizeRequest GetNativeSize(VisualElement view, double w, double h) => new(new Size(40, 20));
    public IIsolatedStorageFile GetUserStoreForApplication() => new Store();
    public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken token)
    {
        using var http = new HttpClient();
        var r = await http.GetAsync(uri, token);
        return r.IsSuccessStatusCode ? await r.Content.ReadAsStreamAsync(token) : null;
    }
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
        NamedSize.Body => 16, NamedSize.Caption => 12, NamedSize.Header => 96, NamedSize.Title => 24,
        NamedSize.Subtitle => 16, _ => 14,
    };
}

// The window: holds the modal stack (like the Android platform) and sends Appearing/Disappearing
// to the pages that come into or leave view.
public sealed class Stage : INavigation
{
    readonly Application _app;
    readonly List<Page> _modals = new();
    readonly HashSet<object> _broken = new();
    List<Page> _shown = new();
    bool _syncing, _again;
    public Action<Exception> Crashed;
    public Action<Page> Appearing;
    public int Version { get; private set; }

    public Stage(Application app)
    {
        _app = app;
        var proxy = (NavigationProxy)typeof(Application).GetProperty("NavigationProxy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(app);
        proxy.Inner = this;
        app.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(Application.MainPage)) _modals.Clear(); };
    }

    public Page Top => _modals.Count > 0 ? _modals[^1] : _app.MainPage;
    public IReadOnlyList<Page> Chain() => Descend(Top);

    public List<Page> Descend(Page p)
    {
        var list = new List<Page>();
        for (; p != null && !list.Contains(p); p = Inner(p)) list.Add(p);
        return list;
    }

    Page Inner(Page p) => p switch
    {
        Shell s => ShellPage(s),
        FlyoutPage f => f.Detail,
        IPageContainer<Page> c => c.CurrentPage,
        _ => null,
    };

    // A tab's page is made when first shown; one that fails to build is reported once and stays empty.
    Page ShellPage(Shell s)
    {
        var sec = s.CurrentItem?.CurrentItem;
        if (sec == null) return null;
        if (sec.Stack.Count > 1) return sec.Stack[^1];
        if (sec.CurrentItem is not IShellContentController c || _broken.Contains(c)) return null;
        try { return c.GetOrCreateContent(); }
        catch (Exception e) { _broken.Add(c); Crashed?.Invoke(e); return null; }
    }

    public void Sync()
    {
        if (_syncing) { _again = true; return; }
        _syncing = true;
        try
        {
            do
            {
                _again = false;
                var now = Descend(Top);
                var old = _shown;
                _shown = now;
                if (!now.SequenceEqual(old))
                {
                    Version++;
                    Console.WriteLine($"[page] {(_modals.Count > 0 ? $"modal {_modals.Count}: " : "")}{string.Join(" > ", now.Select(p => p.GetType().Name))}");
                }
                for (int i = old.Count - 1; i >= 0; i--)
                    if (!now.Contains(old[i])) Safe(((IPageController)old[i]).SendDisappearing);
                foreach (var p in now)
                    if (!old.Contains(p)) { p.IsPlatformEnabled = true; Appearing?.Invoke(p); Safe(((IPageController)p).SendAppearing); }
            } while (_again);
        }
        finally { _syncing = false; }
    }

    void Safe(Action a) { try { a(); } catch (Exception e) { Crashed?.Invoke(e); } }

    public bool Back()
    {
        var root = Top;
        return root != null && root.SendBackButtonPressed();
    }

    public IReadOnlyList<Page> ModalStack => _modals;
    public IReadOnlyList<Page> NavigationStack => new List<Page>();
    public Task PushModalAsync(Page page) => PushModalAsync(page, true);
    // As on Android: the page beneath gets Disappearing before the modal is added, so it does not reach
    // the modal (a Shell passes it on to its presented page, the top modal); then the modal appears once.
    public Task PushModalAsync(Page page, bool animated) { Safe(() => (Top as IPageController)?.SendDisappearing()); _modals.Add(page); Sync(); return Task.CompletedTask; }
    public Task<Page> PopModalAsync() => PopModalAsync(true);
    public Task<Page> PopModalAsync(bool animated)
    {
        if (_modals.Count == 0) throw new InvalidOperationException("There is no modal page to pop.");
        var p = _modals[^1];
        _modals.RemoveAt(_modals.Count - 1);
        Sync();
        return Task.FromResult(p);
    }
    static Exception Global(string what) => new InvalidOperationException($"{what} is not supported globally on Android, please use a NavigationPage.");
    public void InsertPageBefore(Page page, Page before) => throw Global("InsertPageBefore");
    public void RemovePage(Page page) => throw Global("RemovePage");
    public Task PushAsync(Page page) => throw Global("PushAsync");
    public Task PushAsync(Page page, bool animated) => throw Global("PushAsync");
    public Task<Page> PopAsync() => throw Global("PopAsync");
    public Task<Page> PopAsync(bool animated) => throw Global("PopAsync");
    public Task PopToRootAsync() => throw Global("PopToRootAsync");
    public Task PopToRootAsync(bool animated) => throw Global("PopToRootAsync");
}
