// Stands in for Android (Mono.Android): Android.Content (+ .PM, .Res), Android.Net, Android.OS, Android.Provider, Android.Util, Android.Graphics, Android.Runtime.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Util;
using AndroidHost;

namespace Android.Content
{
    /// <summary>Resources, theme and package of a component; StartActivity hands the intent to the host.</summary>
    public abstract class Context : Java.Lang.Object
    {
        internal int themeId;
        internal virtual int ThemeResId => themeId;
        public virtual Resources Resources => Resources.Instance;
        public virtual Resources.Theme Theme => new Resources.Theme(ThemeResId);
        public virtual string PackageName => Device.PackageName;
        public virtual void SetTheme(int resid) => themeId = resid;

        public string GetString(int resId) => Resources.GetString(resId);

        public virtual void StartActivity(Intent intent)
        {
            if ((intent.Flags & ActivityFlags.NewTask) == 0) throw new InvalidOperationException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            Device.Request(intent);
        }
    }

    /// <summary>A context over a base context.</summary>
    public class ContextWrapper(Context @base) : Context
    {
        public Context BaseContext { get; } = @base;
        internal override int ThemeResId => themeId != 0 ? themeId : BaseContext?.ThemeResId ?? 0;
    }

    /// <summary>An operation to start: action, data, target class, flags and extras.</summary>
    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        internal Type target;

        public Intent(string action, Android.Net.Uri uri = null) { (Action, Data) = (action, uri); }
        public Intent(Context packageContext, Java.Lang.Class cls) { target = cls.Type; }
        public Intent(Context packageContext, Type type) { target = type; }

        public string Action { get; }
        public Android.Net.Uri Data { get; }
        public ActivityFlags Flags { get; private set; }
        public Bundle Extras { get; } = new Bundle();

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }

        public Intent PutExtra(string name, string value) { Extras.PutString(name, value); return this; }

        public string GetStringExtra(string name) => Extras.GetString(name);

        public override string ToString() => $"Intent {{ act={Action} dat={Data} cmp={target?.Name} }}";
    }

    /// <summary>Intent flags.</summary>
    [Flags]
    public enum ActivityFlags { ClearTask = 0x8000, ClearTop = 0x4000000, NewTask = 0x10000000 }

    /// <summary>Memory trim levels.</summary>
    public enum TrimMemory { RunningModerate = 5, RunningLow = 10, RunningCritical = 15, UiHidden = 20, Background = 40, Moderate = 60, Complete = 80 }

    /// <summary>The clicked dialog button (-1 positive, -2 negative).</summary>
    public class DialogClickEventArgs(int which) : EventArgs
    {
        public int Which { get; } = which;
    }
}

namespace Android.Content.PM
{
    /// <summary>How an activity is launched.</summary>
    public enum LaunchMode { Multiple, SingleTop, SingleTask, SingleInstance }

    /// <summary>Configuration changes an activity handles itself.</summary>
    [Flags]
    public enum ConfigChanges { Locale = 4, KeyboardHidden = 32, Orientation = 128, UiMode = 512, ScreenSize = 1024 }
}

namespace Android.Content.Res
{
    /// <summary>Screen orientation.</summary>
    public enum Orientation { Undefined, Portrait, Landscape }

    /// <summary>The device configuration.</summary>
    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    /// <summary>The app's colors and strings (from its values XML), display metrics and configuration.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static Resources Instance = new Resources();
        public Configuration Configuration { get; internal set; } = new Configuration();
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public Color GetColor(int id) => new Color(ResourceTable.Color(id));

        public string GetString(int id) => ResourceTable.String(id);

        /// <summary>A style applied to a context; resolves theme attributes from the project's styles.</summary>
        public class Theme : Java.Lang.Object
        {
            private readonly int styleId;

            internal Theme(int styleId) { this.styleId = styleId; }

            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs) => ResourceTable.Resolve(styleId, resid, outValue);
        }
    }
}

namespace Android.Net
{
    /// <summary>A URI that keeps its text as given.</summary>
    public class Uri : Java.Lang.Object
    {
        private readonly string text;
        private readonly System.Uri uri;

        private Uri(string text) { this.text = text; System.Uri.TryCreate(text, UriKind.Absolute, out uri); }

        public string Scheme => uri?.Scheme;
        public string Host => uri?.Host;
        public string Path => uri?.AbsolutePath;

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }
}

namespace Android.OS
{
    /// <summary>A map of saved values.</summary>
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> map = [];

        public bool ContainsKey(string key) => map.ContainsKey(key);

        public void PutString(string key, string value) => map[key] = value;

        public string GetString(string key) => map.GetValueOrDefault(key) as string;
    }

    /// <summary>Posts work to a looper.</summary>
    public class Handler(Looper looper) : Java.Lang.Object
    {
        public bool Post(Action action) { looper.Add(action); return true; }
    }

    /// <summary>The main thread's queue; the host pumps it, so posted work runs on the pumping thread.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        private readonly Queue<Action> queue = [];
        internal Thread thread = Thread.CurrentThread;
        public static Looper MainLooper { get; } = new Looper();
        public bool IsCurrentThread => thread == Thread.CurrentThread;

        internal void Add(Action work)
        {
            lock (queue) { queue.Enqueue(work); Monitor.PulseAll(queue); }
        }

        internal void Clear()
        {
            lock (queue) queue.Clear();
        }

        internal bool RunNext(int waitMs)
        {
            Action work;
            lock (queue)
            {
                if (queue.Count == 0) Monitor.Wait(queue, waitMs);
                if (!queue.TryDequeue(out work)) return false;
            }
            work();
            return true;
        }
    }
}

namespace Android.Provider
{
    /// <summary>System settings actions and extras.</summary>
    public static class Settings
    {
        public const string ActionAppNotificationSettings = "android.settings.APP_NOTIFICATION_SETTINGS";
        public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";
    }
}

namespace Android.Util
{
    /// <summary>A resolved resource value.</summary>
    public class TypedValue : Java.Lang.Object
    {
        public int ResourceId { get; set; }
        public int Data { get; set; }
    }

    /// <summary>Display size and density (a 360 x 640 dp phone).</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2f;
        public int WidthPixels { get; set; } = 720;
        public int HeightPixels { get; set; } = 1280;
    }
}

namespace Android.Graphics
{
    /// <summary>An ARGB color.</summary>
    public readonly struct Color(int argb)
    {
        public override string ToString() => $"#{argb:X8}";
    }

    /// <summary>Blending modes.</summary>
    public static class PorterDuff
    {
        /// <summary>A blending mode.</summary>
        public enum Mode { Src, SrcOver, SrcIn, SrcAtop, Multiply }
    }
}

namespace Android.Runtime
{
    /// <summary>Names the Java class generated for a managed type.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class RegisterAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }

    /// <summary>Fixes up library resource ids at run time; ids are final here.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
