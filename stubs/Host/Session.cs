// Stands in for the Forms renderer's screen and touch: shows the current page as text and turns
// commands into what a person does (tap, type, pick, tab, back).
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZalviTro.Host;

public sealed class HostError(string message) : Exception(message);

public sealed class HostSession : IDisposable
{
    public MainLoop Loop { get; } = new();
    public HostPlatform Platform { get; }
    public Stage Stage { get; private set; }
    public Application App { get; private set; }
    public bool Quitting { get; private set; }
    public TimeSpan Quiet = TimeSpan.FromMilliseconds(300), Cap = TimeSpan.FromSeconds(30);
    public int MaxItems = 10;
    public bool Echo = true;
    public readonly List<Func<string>> Status = new();
    /// <summary>Popups open outside the page's tree (an overlay the stand-in keeps).</summary>
    public Func<IEnumerable<Element>> OpenPopups = Enumerable.Empty<Element>;

    readonly Func<Application> _create;
    readonly Printed _printed = new();
    readonly TextWriter _console = Console.Out;
    readonly List<Dialog> _dialogs = new();
    readonly ConditionalWeakTable<object, Element> _popupViews = new();
    Assembly _appAsm;
    int _seen = -1;

    record Dialog(string Text, string[] Buttons, string Cancel, Action<string> Answer, bool Prompt = false);

    public HostSession(Func<Application> create)
    {
        _create = create;
        SynchronizationContext.SetSynchronizationContext(Loop);
        Platform = HostPlatform.Init(Loop);
        Platform.Quit = () => Quitting = true;
        // App output stays in Printed until a command or Poll shows it, whereas on an Android
        // device Console output goes to the device log.
        Console.SetOut(_printed);
        Loop.Crashed = e => Console.WriteLine($"[crash] {Inner(e)}");
        MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, a) => Open(new Dialog(
            $"alert {Q(a.Title)} {Q(a.Message)}", new[] { a.Accept, a.Cancel }, a.Cancel, t => a.SetResult(t != null && t == a.Accept))));
        MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (_, a) => Open(new Dialog(
            $"action sheet {Q(a.Title)}", new[] { a.Destruction }.Concat(a.Buttons ?? Array.Empty<string>()).Append(a.Cancel).ToArray(), a.Cancel, a.SetResult)));
        MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (_, a) => Open(new Dialog(
            $"prompt {Q(a.Title)} {Q(a.Message)} (answer TEXT enters it)", new[] { a.Accept, a.Cancel }, null, a.SetResult, true)));
    }

    // Like the Android renderers: a web view answers scripts (WebViews); a picker asked for focus, shown or not, opens its list as a dialog.
    readonly ConditionalWeakTable<Picker, object> _pickers = new();
    void Attach(Element e)
    {
        WebViews.Attach(e);
        if (e is Picker p && !_pickers.TryGetValue(p, out _))
        {
            _pickers.Add(p, null);
            p.FocusChangeRequested += (_, a) => { if (!a.Focus) return; a.Result = true; Open(new Dialog($"picker {Q(p.Title)}", p.Items.Append("Cancelar").ToArray(), "Cancelar",
                t => { if (p.Items.IndexOf(t) is var i && i >= 0) p.SelectedIndex = i; })); };
        }
        foreach (var c in Children(e)) Attach(c);
    }

    static Exception Inner(Exception e) => e is TargetInvocationException { InnerException: { } i } ? Inner(i) : e;

    void Open(Dialog d)
    {
        // Android builds a dialog on the UI thread's looper only: asked from another thread, the request throws.
        if (!Loop.OnMain) throw new InvalidOperationException("Can't create handler inside thread that has not called Looper.prepare()");
        _dialogs.Add(d);
    }

    public void Dispose()
    {
        MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
        MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
        MessagingCenter.Unsubscribe<Page, PromptArguments>(this, Page.PromptSignalName);
        Console.SetOut(_console);
    }

    /// <summary>Creates the app, sends OnStart and the first Appearing, runs until idle; returns the screen.</summary>
    public string Start() => Run(null, () =>
    {
        App = _create();
        _appAsm = App.GetType().Assembly;
        Stage = new Stage(App) { Crashed = Loop.Crashed, Appearing = Attach };
        Loop.AfterWork = Stage.Sync;
        App.SendStart();
        Stage.Sync();
        Console.Write(Screen()); // the first page, before the app moves on
    });

    /// <summary>Runs one command line and returns the echo, what was printed and the screen.</summary>
    public string Execute(string line)
    {
        line = line.Trim();
        var parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0 || line.StartsWith('#')) return "";
        string verb = parts[0].ToLowerInvariant(), rest = parts.Length > 1 ? parts[1].Trim() : "";
        return Poll() + Run(line, verb switch
        {
            "tap" => () => Tap(Unquote(rest)),
            "type" => () => Enter(rest),
            "pick" => () => Pick(rest),
            "tab" => () => Tab(rest),
            "back" => Back,
            "answer" => () => Answer(Unquote(rest)),
            "swipe" => () => Swipe(rest),
            "scroll" => () => Scroll(Unquote(rest)),
            "refresh" => () => Refresh(Unquote(rest)),
            "wait" => () => Loop.RunFor(TimeSpan.FromSeconds(double.TryParse(rest.Length > 0 ? rest : "1", System.Globalization.CultureInfo.InvariantCulture, out var w) ? w : throw new HostError("wait SECONDS"))),
            "show" => rest.Length > 0 ? () => Console.WriteLine(Show(Unquote(rest))) : () => { },
            "quit" or "exit" => () => Quitting = true,
            "help" => () => Console.WriteLine(Help),
            _ => () => throw new HostError($"unknown command '{verb}' (help lists them)"),
        });
    }

    public const string Help = "commands: tap NAME | type NAME TEXT | pick NAME N | tab N|TITLE | back | answer BUTTON|TEXT"
        + " | swipe NAME N | scroll NAME | refresh NAME | show [NAME] | wait SECONDS | quit. NAME: an x:Name, a field name, a visible text or a type name; N counts from 0.";

    string Run(string echo, Action act)
    {
        if (!Echo) echo = null;
        try
        {
            act();
        }
        catch (Exception e) when (Inner(e) is HostError h) { Console.WriteLine($"[host] {h.Message}"); }
        catch (Exception e) { Loop.Crashed(e); }
        if (Quitting || Stage == null) return (echo == null ? "" : $"> {echo}\n") + _printed.Drain() + (Stage == null ? "== (the app did not start) ==\n" : "");
        try { Stage.Sync(); } catch (Exception e) { Loop.Crashed(e); }
        if (!Loop.RunUntilIdle(Quiet, Cap, () => _dialogs.Count > 0))
            Console.WriteLine($"[host] still busy after {Cap.TotalSeconds:0}s");
        return (echo != null ? $"> {echo}\n" : "") + Poll(true);
    }

    /// <summary>What was printed since the last call (toasts, browser, ads...), then the screen if
    /// `always` or if the page or a dialog changed since.</summary>
    public string Poll(bool always = false)
    {
        var text = _printed.Drain();
        int seen = Stage == null ? 0 : Stage.Version * 1000 + _dialogs.Count;
        if (Stage == null || (!always && seen == _seen)) return text;
        _seen = seen;
        return text + Screen();
    }

    // ---------- the screen ----------

    public string Screen()
    {
        var sb = new StringBuilder();
        var chain = Stage.Chain();
        if (chain.Count == 0) return "== (no page) ==\n";
        var leaf = chain[^1];
        var modals = Stage.ModalStack.Count;
        sb.Append("== ").Append(modals > 0 ? $"modal {modals}: " : "").Append(string.Join(" > ", chain.Select(p => p.GetType().Name)));
        if (!string.IsNullOrEmpty(leaf.Title)) sb.Append(' ').Append(Q(leaf.Title));
        sb.Append(" ==\n");
        var scan = new Scan(this, chain);
        var tabs = Tabs(chain);
        if (tabs != null)
            sb.Append("tabs: ").Append(string.Join("  ", tabs.Select((t, i) => $"[{i}] {t.title}{(t.current ? "*" : "")}"))).Append('\n');
        var bar = scan.Toolbar.Where(t => t.IsEnabled).Select(t => scan.Label(t, t.Text)).ToList();
        if (bar.Count > 0) sb.Append("toolbar: ").Append(string.Join(", ", bar)).Append('\n');
        foreach (var c in Children(leaf)) Render(scan, c, 1, sb);
        foreach (var (owner, view) in scan.Popups)
        {
            sb.Append("popup ").Append(scan.Label(owner, null)).Append(":\n");
            Render(scan, view, 1, sb);
        }
        foreach (var d in _dialogs)
            sb.Append("dialog: ").Append(d.Text).Append(' ').Append(string.Join(" ", d.Buttons.Where(b => b != null).Select(b => $"[{b}]"))).Append('\n');
        foreach (var s in Status.Select(f => f()).Where(s => !string.IsNullOrEmpty(s)))
            sb.Append(s).Append('\n');
        return sb.ToString();
    }

    string Show(string name)
    {
        var (scan, e) = Find(name, false);
        var sb = new StringBuilder();
        var max = MaxItems;
        MaxItems = int.MaxValue;
        try { Render(scan, e, 1, sb); } finally { MaxItems = max; }
        return sb.ToString().TrimEnd('\n');
    }

    // inList: the items of the list around e, whose own views are shown as items instead.
    void Render(Scan scan, Element e, int depth, StringBuilder sb, IList inList = null)
    {
        if (e.BindingContext != null && inList?.Contains(e.BindingContext) == true) return;
        scan.Names.TryGetValue(e, out var name);
        if (e is VisualElement { IsVisible: false })
        {
            if (name != null) Line(sb, depth, $"{e.GetType().Name} {name} (hidden)");
            return;
        }
        var val = Value(e);
        var items = e is Picker ? null : Items(e);
        bool show = name != null || (val != null && val != "\"\"") || items != null;
        if (show)
        {
            var flags = e is VisualElement { IsEnabled: false } ? " (disabled)" : "";
            Line(sb, depth, $"{e.GetType().Name}{(name != null ? " " + name : "")}{(val != null ? ": " + val : "")}{flags}");
        }
        int inner = show ? depth + 1 : depth;
        foreach (var c in Children(e)) Render(scan, c, inner, sb, items ?? inList);
        if (items == null) return;
        RenderItems(e, items, inner, sb);
        if (Prop(e, "SwipeView") is Element sw)
        {
            Line(sb, inner, $"swiped [{items.IndexOf(sw.BindingContext)}]:");
            Render(scan, sw, inner + 1, sb);
        }
    }

    void RenderItems(Element owner, IList items, int depth, StringBuilder sb)
    {
        if (items.Count == 0) { Line(sb, depth, "(no items)"); return; }
        var tpl = Prop(owner, "ItemTemplate") as DataTemplate;
        var index = Prop(owner, "SelectedIndex") as int?;
        var one = Prop(owner, "SelectedItem");
        var many = Prop(owner, "SelectedItems") as IList;
        for (int i = 0; i < items.Count && i < MaxItems; i++)
        {
            var nested = new StringBuilder();
            List<string> texts = new(), images = new();
            var view = Instantiate(tpl, items[i], owner);
            if (view != null) Collect(view, texts, images, nested, depth + 1);
            else if (items[i] is Element el) // a tab or segment element: its text, or the views of its header
                foreach (var h in el.GetType().GetProperties().Where(x => x.Name != "Content" && typeof(View).IsAssignableFrom(x.PropertyType)))
                    if (h.GetValue(el) is View hv) Collect(hv, texts, images, nested, depth + 1);
            bool sel = index == i || (one != null && Equals(one, items[i])) || many?.Contains(items[i]) == true;
            if (!texts.Any(x => x.Any(char.IsLetter))) texts.Add(images.FirstOrDefault() ?? Plain(items[i]));
            Line(sb, depth, $"[{i}]{(sel ? "*" : "")} {string.Join(" | ", texts)}{(items[i] is VisualElement { IsVisible: false } ? " (hidden)" : "")}");
            sb.Append(nested);
        }
        if (items.Count > MaxItems) Line(sb, depth, $"(+{items.Count - MaxItems} more)");
    }

    void Collect(Element e, List<string> texts, List<string> images, StringBuilder nested, int depth)
    {
        if (e is VisualElement { IsVisible: false }) return;
        if (Value(e) is { } v) (e is Image || Prop(e, "Source") != null ? images : texts).Add(v);
        var items = e is Picker ? null : Items(e);
        if (items != null) { RenderItems(e, items, depth, nested); return; }
        foreach (var c in Children(e)) Collect(c, texts, images, nested, depth);
    }

    static Element Instantiate(DataTemplate tpl, object item, Element owner)
    {
        try
        {
            if (tpl is DataTemplateSelector sel) tpl = sel.SelectTemplate(item, owner);
            if (tpl == null) return null;
            var content = tpl.CreateContent();
            if (content is BindableObject b) b.BindingContext = item;
            return content is ViewCell vc ? vc.View : content as Element;
        }
        catch { return null; }
    }

    static void Line(StringBuilder sb, int depth, string text) => sb.Append(' ', depth * 2).Append(text).Append('\n');

    internal static IEnumerable<Element> Children(Element e)
    {
        foreach (var c in ((IElementController)e).LogicalChildren.ToList())
            if (c is not Cell && c is not Page) yield return c;
    }

    // A list's items: ItemsSource, or the Items a stand-in control holds (tabs, segments).
    static IList Items(Element e) =>
        (Prop(e, "ItemsSource") ?? (e.GetType().Assembly != typeof(Element).Assembly ? Prop(e, "Items") : null)) is IEnumerable en and not string
            ? en.Cast<object>().ToList() : null;

    internal static object Prop(object o, string name)
    {
        try { return o.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)?.GetValue(o); }
        catch { return null; }
    }

    static string Q(string s) => s == null ? "\"\"" : "\"" + Flat(s) + "\"";

    static string Flat(string s)
    {
        s = s.Replace("\r", "").Replace('\n', ' ').Trim();
        return s.Length > 160 ? s[..157] + "..." : s;
    }

    static string Src(object s) => s switch
    {
        UriImageSource u => u.Uri?.ToString(),
        FileImageSource f => f.File,
        FontImageSource f => "glyph " + f.Glyph,
        UrlWebViewSource u => u.Url,
        HtmlWebViewSource h => "html " + Q(h.Html),
        ImageSource => s.GetType().Name,
        string t => t,
        Uri u => u.ToString(),
        _ => null,
    };

    internal static string Value(Element e)
    {
        switch (e)
        {
            case Label l: return Q(l.FormattedText?.ToString() ?? l.Text);
            case Button b: return Q(b.Text);
            case SearchBar s: return Q(s.Text) + (string.IsNullOrEmpty(s.Text) && s.Placeholder != null ? $" (placeholder {Q(s.Placeholder)})" : "");
            case InputView i when Prop(i, "Text") is var t:
                var ph = Prop(i, "Placeholder") as string;
                return Q(t as string) + (string.IsNullOrEmpty(t as string) && ph != null ? $" (placeholder {Q(ph)})" : "");
            case Picker p: return $"{Q(p.SelectedIndex >= 0 && p.SelectedIndex < p.Items.Count ? p.Items[p.SelectedIndex] : null)} of [{string.Join(", ", p.Items.Select((x, i) => $"{i}:{x}"))}]";
            case Switch s: return s.IsToggled ? "on" : "off";
            case CheckBox c: return c.IsChecked ? "checked" : "unchecked";
            case RadioButton r: return (r.IsChecked ? "(x) " : "( ) ") + Q(r.Content?.ToString());
            case Slider s: return s.Value.ToString();
            case Stepper s: return s.Value.ToString();
            case DatePicker d: return d.Date.ToString("yyyy-MM-dd");
            case ActivityIndicator a: return a.IsRunning ? "running" : null;
            case ProgressBar p: return p.Progress.ToString("0.##");
            case Image i: return Src(i.Source);
            case ImageButton i: return Src(i.Source);
            case WebView w: return Src(w.Source) + (WebViews.Position(w) is double at ? $" (video at {at.ToString(System.Globalization.CultureInfo.InvariantCulture)}s)" : "");
            case MenuItem m: return Q(m.Text);
        }
        if (e.GetType().Assembly == typeof(Element).Assembly) return null;
        var parts = new List<string>();
        if (Prop(e, "Text") is string txt) parts.Add(Q(txt));
        if (Prop(e, "IsBusy") is true) parts.Add("busy");
        if (Prop(e, "IsChecked") is bool ch) parts.Add(ch ? "checked" : "unchecked");
        if (Prop(e, "Value") is double num) parts.Add($"value {num}");
        if (Src(Prop(e, "Source")) is { } src) parts.Add(src);
        return parts.Count > 0 ? string.Join(" ", parts) : null;
    }

    static string Plain(object item)
    {
        if (item == null) return "(null)";
        var t = item.GetType();
        if (t.IsPrimitive || item is string || t.GetMethod("ToString", Type.EmptyTypes)?.DeclaringType != typeof(object))
            return Flat(item.ToString());
        if (new[] { "Title", "Text", "Name" }.Select(n => Prop(item, n) as string).FirstOrDefault(x => !string.IsNullOrEmpty(x)) is { } title)
            return Q(title);
        var s = t.GetProperties().Where(p => p.DeclaringType.Assembly != typeof(Element).Assembly && (p.PropertyType.IsPrimitive || p.PropertyType == typeof(string) || p.PropertyType == typeof(Uri)) && p.GetIndexParameters().Length == 0)
            .Select(p => (p.Name, v: p.GetValue(item)?.ToString())).Where(x => !string.IsNullOrWhiteSpace(x.v)).Take(3)
            .Select(x => $"{x.Name}={Q(x.v.Length > 60 ? x.v[..57] + "..." : x.v)}");
        return t.Name + " " + string.Join(" ", s);
    }

    // ---------- finding things ----------

    sealed class Scan
    {
        public readonly Dictionary<object, string> Names = new(ReferenceEqualityComparer.Instance);
        public readonly List<ToolbarItem> Toolbar = new();
        public readonly List<(Element owner, Element view)> Popups = new();
        public readonly List<Element> All = new();
        readonly HostSession _s;
        readonly HashSet<Assembly> _own; // the app's assemblies, whose fields name their elements

        public Scan(HostSession s, IReadOnlyList<Page> chain)
        {
            _s = s;
            _own = chain.Select(p => p.GetType().Assembly).Append(s._appAsm).Where(a => a != typeof(Page).Assembly).ToHashSet();
            for (int i = chain.Count - 1; i >= 0; i--)
            {
                NamesOf(chain[i]);
                foreach (var t in chain[i].ToolbarItems) if (!Toolbar.Contains(t)) Toolbar.Add(t);
            }
            Walk(chain[^1]);
            foreach (var p in s.OpenPopups())
                if (!Popups.Any(x => x.owner == p) && s.PopupView(p) is { } pv) Popups.Add((p, pv));
            for (int i = 0; i < Popups.Count; i++) Walk(Popups[i].view);
        }

        void Walk(Element e)
        {
            All.Add(e);
            NamesOf(e);
            if (Prop(e, "IsOpen") is true && _s.PopupView(e) is { } pv) Popups.Add((e, pv));
            foreach (var c in Children(e)) Walk(c);
        }

        void NamesOf(Element e)
        {
            if (NameScope.GetNameScope(e) is NameScope ns
                && typeof(NameScope).GetField("_names", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(ns) is Dictionary<string, object> d)
                foreach (var (k, v) in d) Names.TryAdd(v, k);
            for (System.Type t = e.GetType(); t != null && _own.Contains(t.Assembly); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (typeof(BindableObject).IsAssignableFrom(f.FieldType) && f.GetValue(e) is { } v && v != e)
                        Names.TryAdd(v, FieldName(f.Name));
            if (!string.IsNullOrEmpty(e.AutomationId)) Names.TryAdd(e, e.AutomationId);
        }

        static string FieldName(string n) => n.StartsWith('<') ? n[1..n.IndexOf('>')] : n;

        public string Label(Element e, string text) => Names.TryGetValue(e, out var n) ? (text != null ? $"{n} {Q(text)}" : n) : Q(text);

        public Element Find(string name)
        {
            var hit = Names.FirstOrDefault(kv => kv.Value == name).Key ?? Names.FirstOrDefault(kv => string.Equals(kv.Value, name, StringComparison.OrdinalIgnoreCase)).Key;
            if (hit is Element el && (All.Contains(el) || Toolbar.Contains(el))) return el;
            var shown = Toolbar.Cast<Element>().Concat(All).Where(Shown).ToList();
            return shown.FirstOrDefault(x => string.Equals(Prop(x, "Text") as string, name, StringComparison.OrdinalIgnoreCase))
                ?? shown.FirstOrDefault(x => string.Equals(x.GetType().Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    // The open popup's view: the stand-in's content, or one made from its template (kept per popup).
    Element PopupView(Element popup)
    {
        var pv = Prop(popup, "PopupView") ?? popup;
        if (Prop(pv, "Content") is View v) return v;
        if (Prop(pv, "ContentTemplate") is DataTemplate tpl)
        {
            if (_popupViews.TryGetValue(tpl, out var made)) return made;
            made = Instantiate(tpl, popup.BindingContext, popup);
            if (made != null) { made.Parent = popup; _popupViews.Add(tpl, made); }
            return made;
        }
        return null;
    }

    static bool Shown(Element e)
    {
        // An open popup shows over the page (the real overlay), whatever its layout's own visibility.
        for (; e != null && e is not Page && Prop(e, "IsOpen") is not true; e = e.Parent)
            if (e is VisualElement { IsVisible: false }) return false;
        return true;
    }

    (Scan, Element) Find(string name, bool usable = true)
    {
        if (Stage == null) throw new HostError("the app did not start");
        if (name.Length == 0) throw new HostError("which element? give its name");
        var scan = new Scan(this, Stage.Chain());
        var e = scan.Find(name) ?? throw new HostError($"no element '{name}' on this screen");
        if (usable && !Shown(e)) throw new HostError($"'{name}' is hidden");
        if (usable && (e is VisualElement { IsEnabled: false } || e is MenuItem { IsEnabled: false })) throw new HostError($"'{name}' is disabled");
        return (scan, e);
    }

    void NoDialog()
    {
        if (_dialogs.Count > 0) throw new HostError("a dialog is open: answer it (answer BUTTON) or go back");
    }

    // NAME, or "NAME WITH SPACES", then the rest.
    static (string name, string arg) Split(string rest)
    {
        rest = rest.Trim();
        int end = rest.StartsWith('"') ? rest.IndexOf('"', 1) : -1;
        if (end > 0) return (rest[1..end], rest[(end + 1)..].Trim());
        var p = rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        return (p.Length > 0 ? p[0] : "", p.Length > 1 ? p[1].Trim() : "");
    }

    static string Unquote(string s) => s.Length > 1 && s[0] == '"' && s[^1] == '"' ? s[1..^1] : s;

    // A stand-in's gesture method that answers false did nothing (hidden, disabled, nothing to load...).
    static bool Did(object result, MethodInfo m) =>
        result is false ? throw new HostError($"{m.DeclaringType.Name}.{m.Name}: nothing happened") : true;

    // Calls the first public method of these names that takes the item's number or the item itself.
    static bool CallItem(object target, string[] names, int n, object item)
    {
        foreach (var m in names.SelectMany(x => target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == x && m.GetParameters().Length == 1)))
        {
            var t = m.GetParameters()[0].ParameterType;
            if (t == typeof(int) || t == typeof(int?)) return Did(m.Invoke(target, new object[] { n }), m);
            if (!t.IsValueType && (item == null || t.IsInstanceOfType(item))) return Did(m.Invoke(target, new[] { item }), m);
        }
        return false;
    }

    static bool Call(object target, string[] names, params object[] args)
    {
        foreach (var n in names)
        {
            var m = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == n && x.GetParameters().Length == args.Length);
            if (m == null) continue;
            return Did(m.Invoke(target, args), m);
        }
        return false;
    }

    // ---------- commands ----------

    void Tap(string name)
    {
        NoDialog();
        var (_, e) = Find(name);
        switch (e)
        {
            case IButtonController b: b.SendPressed(); b.SendReleased(); b.SendClicked(); return;
            case IMenuItemController m: m.Activate(); return;
            case Switch s: s.IsToggled = !s.IsToggled; return;
            case CheckBox c: c.IsChecked = !c.IsChecked; return;
            case RadioButton r: r.IsChecked = true; return;
        }
        if (Call(e, new[] { "Tap", "SendClicked" })) return;
        // The first TapGestureRecognizer on the view or its nearest ancestor fires whatever its
        // NumberOfTapsRequired is, so a recognizer that needs a double tap answers this single
        // tap.
        for (var x = e; x != null && x is not Page; x = x.Parent)
            if (x is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is { } g)
            {
                typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(g, new object[] { v });
                return;
            }
        throw new HostError($"'{name}' ({e.GetType().Name}) does not react to a tap");
    }

    void Enter(string rest)
    {
        NoDialog();
        var (name, text) = Split(rest);
        var (_, e) = Find(name);
        switch (e)
        {
            // The search always runs, as if the search key were pressed right after typing.
            case SearchBar s: s.Text = text; ((ISearchBarController)s).OnSearchButtonPressed(); return;
            // The whole text is set in one assignment and Completed follows at once. On a phone
            // the text changes with each keystroke, and Completed comes only when the return key
            // is pressed.
            case Entry en: en.Text = text; en.SendCompleted(); return;
            case Editor ed: ed.Text = text; ed.SendCompleted(); return;
        }
        var p = e.GetType().GetProperty("Text");
        if (p?.CanWrite != true) throw new HostError($"'{name}' ({e.GetType().Name}) takes no text");
        p.SetValue(e, text);
        Call(e, new[] { "SendCompleted" });
    }

    void Pick(string rest)
    {
        var (e, items, n) = Item(rest);
        switch (e)
        {
            // The index is set directly, without the list dialog that a tap on the picker opens.
            case Picker p: p.SelectedIndex = n; return;
            case ListView lv: lv.NotifyRowTapped(n, null); return;
            case CarouselView cv: cv.Position = n; cv.CurrentItem = items[n]; return;
            // The item becomes SelectedItem whatever the SelectionMode is. A real tap selects
            // nothing when the mode is None, and adds the item to SelectedItems when the mode is
            // Multiple.
            case SelectableItemsView sv: sv.SelectedItem = items[n]; return;
        }
        if (CallItem(e, new[] { "TapItem", "TapTab", "TapSegment", "SelectItem" }, n, items[n])) return;
        var si = e.GetType().GetProperty("SelectedIndex");
        if (si?.CanWrite == true && si.PropertyType == typeof(int)) { si.SetValue(e, n); return; }
        var sel = e.GetType().GetProperty("SelectedItem");
        if (sel?.CanWrite == true) { sel.SetValue(e, items[n]); return; }
        throw new HostError($"'{e.GetType().Name}' items cannot be picked");
    }

    (Element e, IList items, int n) Item(string rest)
    {
        NoDialog();
        var (name, arg) = Split(rest);
        if (!int.TryParse(arg, out var n)) throw new HostError("give the item's number, from 0: VERB NAME N");
        var (_, e) = Find(name);
        var items = e is Picker pk ? pk.Items.ToList() : Items(e) ?? throw new HostError($"'{name}' ({e.GetType().Name}) has no items");
        if (n < 0 || n >= items.Count) throw new HostError($"'{name}' has {items.Count} items (0..{items.Count - 1})");
        return (e, items, n);
    }

    void Swipe(string rest)
    {
        var (e, items, n) = Item(rest);
        if (!CallItem(e, new[] { "SwipeItem", "SwipeTo" }, n, items[n]))
            throw new HostError($"'{e.GetType().Name}' items cannot be swiped");
    }

    List<(string title, bool current, Action go)> Tabs(IReadOnlyList<Page> chain)
    {
        foreach (var p in chain)
        {
            if (p is Shell sh)
                return sh.Items.Where(i => i.IsVisible).SelectMany(i => i.Items.Where(s => s.IsVisible).Select(s =>
                    (s.Title ?? i.Title, sh.CurrentItem == i && i.CurrentItem == s, (Action)(() => { i.CurrentItem = s; sh.CurrentItem = i; })))).ToList();
            if (p is TabbedPage tp)
                return tp.Children.Select(c => (c.Title, tp.CurrentPage == c, (Action)(() => tp.CurrentPage = c))).ToList();
        }
        return null;
    }

    void Tab(string which)
    {
        NoDialog();
        var tabs = Tabs(Stage.Chain()) ?? throw new HostError("this screen has no tabs");
        int n = int.TryParse(which, out var i) ? i : tabs.FindIndex(t => string.Equals(t.title, which, StringComparison.OrdinalIgnoreCase));
        if (n < 0 || n >= tabs.Count) throw new HostError($"no tab '{which}' (0..{tabs.Count - 1})");
        tabs[n].go();
    }

    void Back()
    {
        if (_dialogs.Count > 0) { var d = _dialogs[^1]; _dialogs.RemoveAt(_dialogs.Count - 1); d.Answer(d.Cancel); return; }
        var scan = new Scan(this, Stage.Chain());
        if (scan.Popups.Count > 0) { scan.Popups[^1].owner.GetType().GetProperty("IsOpen")!.SetValue(scan.Popups[^1].owner, false); return; }
        // At the root, Android would close the app on back, but here the session keeps running and
        // only prints.
        if (!Stage.Back()) Console.WriteLine("[host] back: nothing to go back to (the app would close)");
    }

    void Answer(string text)
    {
        if (_dialogs.Count == 0) throw new HostError("no dialog is open");
        var d = _dialogs[^1];
        var pick = d.Prompt
            ? (string.Equals(text, d.Buttons[1], StringComparison.OrdinalIgnoreCase) ? null : text)
            : d.Buttons.FirstOrDefault(b => b != null && string.Equals(b, text, StringComparison.OrdinalIgnoreCase))
              ?? (int.TryParse(text, out var i) && i >= 0 && i < d.Buttons.Count(b => b != null) ? d.Buttons.Where(b => b != null).ElementAt(i)
              : throw new HostError($"the dialog has no button '{text}'"));
        _dialogs.RemoveAt(_dialogs.Count - 1);
        d.Answer(pick);
    }

    void Scroll(string name)
    {
        NoDialog();
        var (_, e) = Find(name);
        var items = Items(e);
        switch (e)
        {
            case ListView lv when items?.Count > 0:
                var cells = lv.TemplatedItems;
                // Only the last cell gets ItemAppearing, whereas a real ListView raises it for
                // each cell as that cell comes into view while scrolling.
                lv.SendCellAppearing(cells[items.Count - 1]);
                return;
            // The event is raised whatever RemainingItemsThreshold is. In Xamarin.Forms the
            // default of -1 turns this event off, so a real scroll would not raise it in that
            // case.
            case ItemsView iv: iv.SendRemainingItemsThresholdReached(); return;
        }
        if (Call(e, new[] { "LoadMore", "ScrollToEnd" })) return;
        if (Prop(e, "LoadMoreCommand") is ICommand c)
        {
            var arg = Prop(e, "LoadMoreCommandParameter");
            if (c.CanExecute(arg)) c.Execute(arg);
            return;
        }
        throw new HostError($"'{name}' ({e.GetType().Name}) does not scroll");
    }

    void Refresh(string name)
    {
        NoDialog();
        var (_, e) = Find(name);
        switch (e)
        {
            // Refreshing starts even when IsPullToRefreshEnabled is false, though on a phone a
            // person could not pull such a list.
            case ListView lv: lv.BeginRefresh(); return;
            case RefreshView rv: rv.IsRefreshing = true; return;
        }
        if (Call(e, new[] { "Pull", "Refresh" })) return;
        var p = e.GetType().GetProperty("IsRefreshing");
        if (p?.CanWrite == true) { p.SetValue(e, true); return; }
        throw new HostError($"'{name}' ({e.GetType().Name}) cannot be pulled to refresh");
    }
}

// Console output of the app and its stand-ins, kept until the host shows it.
sealed class Printed : TextWriter
{
    readonly StringBuilder _sb = new();
    public override Encoding Encoding => Encoding.UTF8;
    public override void Write(char value) { lock (_sb) _sb.Append(value); }
    public override void Write(string value) { lock (_sb) _sb.Append(value); }
    public string Drain()
    {
        lock (_sb) { var s = _sb.ToString(); _sb.Clear(); return s; }
    }
}
