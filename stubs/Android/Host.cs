// Stands in for the Android system: starts the app, drives activity lifecycles, pumps the main looper, taps views and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;

namespace AndroidHost;

/// <summary>The device: runs the registered app's application and activities on the calling ("main") thread.</summary>
public static class Device
{
    private static readonly List<Activity> stack = [];
    private static readonly List<(Java.Lang.Object Source, View Root, Activity Owner)> overlays = new List<(Java.Lang.Object, View, Activity)>();
    private static readonly List<Intent> intents = [];
    private static readonly MainContext mainContext = new MainContext();
    private static Assembly app;
    private static List<Type> activities = [];
    internal static Application App { get; private set; }
    internal static string PackageName => app?.GetName().Name.ToLowerInvariant();

    /// <summary>How long the looper must stay empty for RunUntilIdle to return.</summary>
    public static TimeSpan IdleTimeout { get; set; } = TimeSpan.FromMilliseconds(300);
    public static IReadOnlyList<Activity> Activities => stack.ToList();
    public static Activity TopActivity => stack.LastOrDefault();
    public static IReadOnlyList<Intent> StartedIntents => intents.ToList();
    public static void Reset()
    {
        stack.Clear();
        overlays.Clear();
        intents.Clear();
        (app, App, activities) = (null, null, new List<Type>());
        ResourceTable.Reset();
        Resources.Instance = new Resources();
        Looper.MainLooper.Clear();
    }

    /// <summary>Registers the app: its activity types, its resource class (ids) and its embedded resource XML.</summary>
    public static void RegisterApp(Assembly appAssembly, Type resourceClass)
    {
        app = appAssembly;
        activities = appAssembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Activity)) && !t.IsAbstract && !t.ContainsGenericParameters).ToList();
        ResourceTable.Load(resourceClass, appAssembly);
    }

    /// <summary>Creates the app's [Application] class (or a plain Application) and calls OnCreate.</summary>
    public static Application StartApplication() => Host(() =>
    {
        var t = app.GetTypes().FirstOrDefault(x => x.IsSubclassOf(typeof(Application)) && x.IsDefined(typeof(ApplicationAttribute))) ?? typeof(Application);
        App = (Application)Activator.CreateInstance(t);
        App.SetTheme(ResourceTable.Style(t.GetCustomAttribute<ApplicationAttribute>()?.Theme));
        App.OnCreate();
        return App;
    });

    /// <summary>Starts the MainLauncher activity with a MAIN intent, or a VIEW intent with the uri as data; pumps until idle.</summary>
    public static Activity Launch(string uri = null) => Host(() =>
    {
        if (App == null) StartApplication();
        var t = activities.First(x => x.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        var intent = uri == null ? new Intent(Intent.ActionMain) : new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri));
        intent.target = t;
        Deliver(intent.AddFlags(ActivityFlags.NewTask));
        return stack.LastOrDefault(a => a.GetType() == t);
    });

    /// <summary>Starts an intent as Context.StartActivity does and pumps until idle.</summary>
    public static void Deliver(Intent intent) => Host(() =>
    {
        Request(intent);
        RunUntilIdle();
    });

    /// <summary>Back key: dismisses a popup or cancelable dialog, else calls the top activity's OnBackPressed.</summary>
    public static void PressBack() => Host(() =>
    {
        var top = overlays.LastOrDefault(o => o.Owner == TopActivity).Source;
        if (top == null) TopActivity?.OnBackPressed();
        else if ((top as AlertDialog)?.cancelable != false) Dismiss(top);
        RunUntilIdle();
    });

    /// <summary>Flips the orientation: activities declaring orientation changes get OnConfigurationChanged, others are recreated.</summary>
    public static void Rotate() => Host(() =>
    {
        var r = Resources.Instance;
        var m = r.DisplayMetrics;
        r.Configuration = new Configuration { Orientation = r.Configuration.Orientation == Orientation.Landscape ? Orientation.Portrait : Orientation.Landscape };
        (m.WidthPixels, m.HeightPixels) = (m.HeightPixels, m.WidthPixels);
        App?.OnConfigurationChanged(r.Configuration);
        foreach (var a in stack.ToList())
        {
            // Only the Orientation flag is checked in this stub. On Android, apps targeting API 13
            // or later must also declare ScreenSize, or the activity is still recreated on
            // rotation.
            if (a.GetType().GetCustomAttribute<ActivityAttribute>()?.ConfigurationChanges.HasFlag(ConfigChanges.Orientation) == true) a.OnConfigurationChanged(r.Configuration);
            else a.Recreate();
        }
        RunUntilIdle();
    });

    /// <summary>Runs posted work here until none arrives for IdleTimeout (10 s at most); work from other threads is queued to this one.</summary>
    public static void RunUntilIdle() => Host(() =>
    {
        for (var end = Environment.TickCount64 + 10000; Environment.TickCount64 < end;)
        {
            if (!Looper.MainLooper.RunNext((int)IdleTimeout.TotalMilliseconds) && ThreadPool.PendingWorkItemCount == 0) break;
        }
    });

    /// <summary>Taps the first shown view with this text (popup items, dialog buttons, tabs, views), or its nearest clickable parent; false if none.</summary>
    public static bool Click(string text) => Tap(v => v is TextView t && t.Text == text);

    public static bool Click(int viewId) => Tap(v => v.Id == viewId);

    /// <summary>The top activity (with its theme) and its popups and dialogs: one line per shown view, indented by depth.</summary>
    public static string PrintScreen()
    {
        var sb = new StringBuilder();
        foreach (var (label, root, _) in Screens())
        {
            sb.AppendLine(label);
            foreach (var (v, depth) in Walk(root, 1)) sb.Append(' ', 2 * depth).AppendLine(Line(v));
        }
        return sb.ToString();
    }

    internal static void Request(Intent intent)
    {
        intents.Add(intent);
        Looper.MainLooper.Add(() => Start(intent));
    }

    internal static void Show(Java.Lang.Object source, View root, Context context)
    {
        while (context is ContextWrapper w && context is not Activity) context = w.BaseContext;
        if (!IsShowing(source)) overlays.Add((source, root, context as Activity ?? TopActivity));
    }

    internal static bool IsShowing(Java.Lang.Object source) => overlays.Any(o => o.Source == source);

    internal static void Dismiss(Java.Lang.Object source) => overlays.RemoveAll(o => o.Source == source || o.Owner == source);

    internal static void Finished(Activity a, bool resumeNext)
    {
        if (a.state < 0) return;
        var wasTop = a == TopActivity;
        a.IsFinishing = true;
        a.MoveTo(Math.Min(a.state, 3));
        stack.Remove(a);
        if (wasTop && resumeNext) TopActivity?.MoveTo(4);
        a.MoveTo(-1);
    }

    internal static void Relaunch(Activity a)
    {
        var i = stack.IndexOf(a);
        if (i < 0 || a.IsFinishing) return;
        var state = a.state;
        a.MoveTo(1);
        var n = Create(a.GetType(), a.Intent);
        a.Save(n.saved = new Bundle());
        a.MoveTo(-1);
        stack[i] = n;
        n.MoveTo(Math.Max(state, 1));
    }

    private static void Start(Intent intent)
    {
        // Implicit intents are matched here by action, scheme and host only. Android also requires
        // each category of the intent to be declared in the filter, including the default category
        // that StartActivity adds.
        var t = activities.FirstOrDefault(x => intent.target != null ? x == intent.target : x.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)
            && (f.DataScheme ?? intent.Data?.Scheme) == intent.Data?.Scheme && (f.DataHost ?? intent.Data?.Host) == intent.Data?.Host));
        // An intent with no matching activity is dropped silently in this stub, though Request has
        // already listed it in StartedIntents. Android's StartActivity throws
        // ActivityNotFoundException instead.
        if (t == null) return;
        if (intent.Flags.HasFlag(ActivityFlags.ClearTask)) stack.AsEnumerable().Reverse().ToList().ForEach(a => Finished(a, false));
        var top = TopActivity;
        var old = stack.LastOrDefault(a => a.GetType() == t && !a.IsFinishing);
        // SingleTop activities are never reused here, while Android delivers OnNewIntent to a
        // SingleTop activity that is already on top. ClearTop here also reuses an activity of the
        // default launch mode, where Android finishes and recreates it unless the intent also
        // carries the SingleTop flag.
        if (old != null && (t.GetCustomAttribute<ActivityAttribute>()?.LaunchMode >= LaunchMode.SingleTask || intent.Flags.HasFlag(ActivityFlags.ClearTop)))
        {
            stack.Skip(stack.IndexOf(old) + 1).Reverse().ToList().ForEach(a => Finished(a, false));
            old.MoveTo(Math.Min(old.state, 3));
            old.NewIntent(intent);
            old.MoveTo(4);
            return;
        }
        var n = Create(t, intent);
        top?.MoveTo(Math.Min(top.state, 3));
        stack.Add(n);
        n.MoveTo(4);
        var translucent = ResourceTable.StyleItem(n.ThemeResId, "windowIsTranslucent") == "true" || ResourceTable.StyleName(n.ThemeResId).Contains("Translucent");
        if (top != null && !top.IsFinishing && !translucent) top.MoveTo(1);
    }

    private static Activity Create(Type t, Intent intent)
    {
        var a = (Activity)Activator.CreateInstance(t);
        a.Intent = intent;
        a.SetTheme(ResourceTable.Style(t.GetCustomAttribute<ActivityAttribute>()?.Theme) is var id && id != 0 ? id : App?.themeId ?? 0);
        return a;
    }

    private static bool Tap(Func<View, bool> match) => Host(() =>
    {
        View hit = null;
        foreach (var (_, root, modal) in Screens().Reverse())
        {
            hit = Walk(root, 0).Select(x => x.View).FirstOrDefault(match);
            if (hit != null || modal) break;
        }
        while (hit != null && !hit.Clickable) hit = hit.Parent as View;
        if (hit?.Enabled != true) return false;
        hit.PerformClick();
        RunUntilIdle();
        return true;
    });

    private static IEnumerable<(string Label, View Root, bool Modal)> Screens()
    {
        var a = TopActivity;
        if (a == null) yield break;
        yield return ($"{a.GetType().Name} ({ResourceTable.StyleName(a.ThemeResId)})", a.content, false);
        foreach (var o in overlays.Where(o => o.Owner == a)) yield return (o.Source.GetType().Name, o.Root, o.Source is AlertDialog);
    }

    private static IEnumerable<(View View, int Depth)> Walk(View v, int depth) => v?.Shown.SelectMany(c => Walk(c, depth + 1).Prepend((c, depth))) ?? [];

    private static string Line(View v)
    {
        var s = v.GetType().Name;
        if (ResourceTable.Name(v.Id) is string id) s += " #" + id;
        if (v is TextView t && !string.IsNullOrEmpty(t.Text)) s += $" \"{t.Text}\"";
        if (v is CompoundButton c) s += c.Checked ? " on" : " off";
        if (v is WebView { Url: string url }) s += " " + url;
        if (v is Guideline g) s += " " + g.Position;
        if (v is AndroidX.RecyclerView.Widget.RecyclerView { ScrolledTo: > 0 } r) s += " scrolled to " + r.ScrolledTo;
        return v.Selected ? s + " selected" : s;
    }

    private static T Host<T>(Func<T> f)
    {
        var old = SynchronizationContext.Current;
        Looper.MainLooper.thread = Thread.CurrentThread;
        SynchronizationContext.SetSynchronizationContext(mainContext);
        try
        {
            return f();
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(old);
        }
    }

    private static void Host(Action a) => Host(() => { a(); return 0; });

    private sealed class MainContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) => Looper.MainLooper.Add(() => d(state));

        public override SynchronizationContext CreateCopy() => this;
    }
}

internal static class ResourceTable
{
    private static readonly Dictionary<int, string> names = [];
    private static readonly Dictionary<string, int> ids = [];
    private static readonly Dictionary<string, XElement> xml = [];
    private static readonly Dictionary<string, XElement> values = [];
    private static Dictionary<string, Type> viewTypes;
    private static Assembly app;
    private static int next = 0x7e000000;

    internal static void Reset()
    {
        new System.Collections.IDictionary[] { names, ids, xml, values }.ToList().ForEach(d => d.Clear());
        (viewTypes, app) = (null, null);
    }

    internal static void Load(Type resourceClass, Assembly appAssembly)
    {
        app = appAssembly;
        foreach (var k in resourceClass.GetNestedTypes().Where(k => k.Name != "Styleable"))
        {
            foreach (var f in k.GetFields().Where(f => f.IsStatic && f.FieldType == typeof(int)))
            {
                Add((k.Name == "Attribute" ? "attr" : k.Name.ToLowerInvariant()) + "/" + f.Name, (int)f.GetValue(null));
            }
        }
        foreach (var a in new[] { appAssembly, resourceClass.Assembly }.Distinct())
        {
            foreach (var n in a.GetManifestResourceNames())
            {
                var m = Regex.Match(n, @"Resources\.(\w+)\.(\w+)\.xml$");
                if (!m.Success) continue;
                using var s = a.GetManifestResourceStream(n);
                var doc = XElement.Load(s);
                if (m.Groups[1].Value != "values") xml[m.Groups[1].Value + "/" + m.Groups[2].Value] = doc;
                else foreach (var e in doc.Elements()) values[(e.Name.LocalName == "item" ? Attr(e, "type") : e.Name.LocalName) + "/" + Attr(e, "name")?.Replace('.', '_')] = e;
            }
        }
    }

    private static void Add(string key, int id)
    {
        ids[key] = id;
        names.TryAdd(id, key);
    }

    internal static string Attr(XElement e, string name) => e.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;

    internal static string Key(string reference)
    {
        var m = Regex.Match(reference ?? string.Empty, @"^[@?]\+?(?:android:)?(?:(\w+)/)?([\w.]+)$");
        return m.Success ? (m.Groups[1].Success ? m.Groups[1].Value : "attr") + "/" + m.Groups[2].Value.Replace('.', '_') : null;
    }

    internal static int Id(string key, bool create = false)
    {
        var id = 0;
        if (key == null || ids.TryGetValue(key, out id) || !create) return id;
        Add(key, id = next++);
        return id;
    }

    internal static int Style(string reference) => Id(Key(reference));

    internal static string Name(int id) => id != 0 && names.TryGetValue(id, out var k) ? k.Substring(k.IndexOf('/') + 1) : null;

    internal static string StyleName(int id) => Value(id) is XElement e ? Attr(e, "name") : Name(id) ?? string.Empty;

    private static XElement Value(int id) => values.GetValueOrDefault(names.GetValueOrDefault(id) ?? string.Empty);

    internal static XElement Xml(int id) => xml.GetValueOrDefault(names.GetValueOrDefault(id) ?? string.Empty) ?? throw NotFound(id);

    internal static string Text(string v) => v?.StartsWith('@') == true ? values.GetValueOrDefault(Key(v) ?? string.Empty)?.Value ?? v : v;

    internal static string String(int id) => Value(id)?.Value ?? throw NotFound(id);

    internal static int Color(int id)
    {
        var v = Value(id)?.Value.Trim() ?? throw NotFound(id);
        if (!v.StartsWith('#')) return Color(Id(Key(v)));
        var h = v.Length <= 5 ? string.Concat(v.Skip(1).Select(c => $"{c}{c}")) : v.Substring(1);
        return unchecked((int)Convert.ToUInt32(h.Length == 6 ? "FF" + h : h, 16));
    }

    internal static string StyleItem(int styleId, string attr)
    {
        for (var s = Value(styleId); s != null && attr != null;)
        {
            var item = s.Elements().FirstOrDefault(e => Attr(e, "name")?.Split(':').Last() == attr);
            if (item != null) return item.Value.Trim();
            var name = Attr(s, "name");
            var parent = Attr(s, "parent") ?? (name.Contains('.') ? name.Substring(0, name.LastIndexOf('.')) : string.Empty);
            s = values.GetValueOrDefault("style/" + parent.Split('/').Last().Replace('.', '_'));
        }
        return null;
    }

    internal static bool Resolve(int styleId, int attrId, TypedValue outValue)
    {
        var v = StyleItem(styleId, Name(attrId));
        if (v == null) return false;
        var key = Key(v);
        if (v.StartsWith('?')) return Resolve(styleId, Id(key), outValue);
        if (v.StartsWith('@')) outValue.ResourceId = Id(key);
        outValue.Data = key?.StartsWith("color/") == true ? Color(outValue.ResourceId) : v == "true" ? 1 : int.TryParse(v, out var i) ? i : 0;
        return true;
    }

    internal static Type ViewType(string name)
    {
        viewTypes ??= new[] { typeof(ResourceTable).Assembly, app }.Where(a => a != null).SelectMany(a => a.GetTypes())
            .Where(t => t.IsSubclassOf(typeof(View)) && !t.IsAbstract && !t.ContainsGenericParameters)
            .GroupBy(t => t.FullName.ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First());
        var n = Regex.Replace(name.ToLowerInvariant(), @"^com\.", string.Empty);
        var keys = n.Contains('.') ? [n] : new[] { "widget.", "views.", "webkit." }.Select(p => "android." + p + n);
        return keys.Select(viewTypes.GetValueOrDefault).FirstOrDefault(t => t != null) ?? throw new InvalidOperationException($"Error inflating class {name}");
    }

    private static Exception NotFound(int id) => new InvalidOperationException($"Resources$NotFoundException: Resource ID #0x{id:x} ({Name(id)})");
}
