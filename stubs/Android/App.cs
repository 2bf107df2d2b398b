// Stands in for Android (Mono.Android): Android.App.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidHost;

namespace Android.App;

/// <summary>Manifest entry of the application class.</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ApplicationAttribute : Attribute
{
    public string Label { get; set; }
    public string Theme { get; set; }
}

/// <summary>Manifest entry of an activity.</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ActivityAttribute : Attribute
{
    public string Name { get; set; }
    public string Label { get; set; }
    public string Theme { get; set; }
    public bool MainLauncher { get; set; }
    public bool ExcludeFromRecents { get; set; }
    public LaunchMode LaunchMode { get; set; }
    public ConfigChanges ConfigurationChanges { get; set; }
    public SoftInput WindowSoftInputMode { get; set; }
}

/// <summary>Intents an activity accepts: actions and data scheme/host.</summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class IntentFilterAttribute(string[] actions) : Attribute
{
    public string[] Actions { get; } = actions;
    public string[] Categories { get; set; }
    public string DataScheme { get; set; }
    public string DataHost { get; set; }
}

/// <summary>The app's process-wide context; the host creates the [Application] class and calls OnCreate.</summary>
public class Application() : ContextWrapper(null)
{
    public static Context Context => Device.App;

    public virtual void OnCreate() { }

    public virtual void OnConfigurationChanged(Configuration newConfig) { }

    public virtual void OnTrimMemory(TrimMemory level) { }
}

/// <summary>A screen of the app, moved through its lifecycle by the host.</summary>
public class Activity() : ContextThemeWrapper(null, 0)
{
    // 0 new, 1 created (or stopped), 3 started, 4 resumed, -1 destroyed.
    internal int state;
    internal Bundle saved;
    internal FrameLayout content;
    public Intent Intent { get; set; }
    public Application Application => Device.App;
    public bool IsFinishing { get; internal set; }
    public bool IsDestroyed => state < 0;
    public LayoutInflater LayoutInflater => LayoutInflater.From(this);

    /// <summary>
    /// This stub does not check that an override calls base.OnCreate, whereas Android throws
    /// SuperNotCalledException when an activity's OnCreate, OnStart, OnResume, OnPause, OnStop or
    /// OnDestroy skips the base call.
    /// </summary>
    protected virtual void OnCreate(Bundle savedInstanceState) { }

    protected virtual void OnStart() { }

    protected virtual void OnResume() { }

    protected virtual void OnPause() { }

    protected virtual void OnStop() { }

    protected virtual void OnDestroy() { }

    protected virtual void OnNewIntent(Intent intent) { }

    protected virtual void OnSaveInstanceState(Bundle outState) { }

    public virtual void OnBackPressed() => Finish();

    public virtual void OnConfigurationChanged(Configuration newConfig) { }

    public virtual void OnTrimMemory(TrimMemory level) { }

    public virtual void Finish()
    {
        if (!IsFinishing) Looper.MainLooper.Add(() => Device.Finished(this, true));
        IsFinishing = true;
    }

    public virtual void Recreate() => Looper.MainLooper.Add(() => Device.Relaunch(this));

    public void SetContentView(int layoutResID) => LayoutInflater.Inflate(layoutResID, content = new FrameLayout(this), true);

    public View FindViewById(int id) => content?.FindViewById(id);

    public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

    public void RunOnUiThread(Action action)
    {
        if (Looper.MainLooper.IsCurrentThread) action();
        else Looper.MainLooper.Add(action);
    }

    public override void StartActivity(Intent intent) => Device.Request(intent);

    internal virtual void Dispatch(int fragmentState) { }

    internal virtual void Save(Bundle outState) => OnSaveInstanceState(outState);

    internal virtual void Restore(Bundle savedState) { }

    internal void NewIntent(Intent intent) => OnNewIntent(intent);

    internal void MoveTo(int target)
    {
        while (state != target && state >= 0)
        {
            if (state < target)
            {
                if (IsFinishing && state > 0) return;
                if (state == 0) { Restore(saved); state = 1; OnCreate(saved); Dispatch(1); }
                else if (state == 1) { state = 3; OnStart(); Dispatch(3); }
                else { state = 4; OnResume(); Dispatch(4); }
            }
            else if (state == 4) { state = 3; OnPause(); Dispatch(3); }
            else if (state == 3) { state = 1; OnStop(); Dispatch(2); }
            else { state = -1; OnDestroy(); Dispatch(0); Device.Dismiss(this); }
        }
    }
}

/// <summary>A modal dialog of a title, a message and up to two buttons, shown over its activity.</summary>
public class AlertDialog : Java.Lang.Object
{
    internal readonly LinearLayout root;
    internal bool cancelable = true;
    private readonly Context context;

    private AlertDialog(Context context) { this.context = context; root = new LinearLayout(context); }

    public bool IsShowing => Device.IsShowing(this);

    public void Show() => Device.Show(this, root, context);

    public void Dismiss() => Device.Dismiss(this);

    private void Add(string text, EventHandler<DialogClickEventArgs> handler, int which)
    {
        if (text == null) return;
        var view = which == 0 ? new TextView(context) : new Button(context);
        view.Text = text;
        if (which != 0) view.Click += (s, e) => { handler?.Invoke(this, new DialogClickEventArgs(which)); Dismiss(); };
        root.AddView(view);
    }

    /// <summary>Collects a dialog's texts and buttons.</summary>
    public class Builder(Context context) : Java.Lang.Object
    {
        private string title, message, positive, negative;
        private EventHandler<DialogClickEventArgs> onPositive, onNegative;
        private bool cancelable = true;

        public Builder SetTitle(string title) { this.title = title; return this; }

        public Builder SetMessage(string message) { this.message = message; return this; }

        public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { (positive, onPositive) = (text, handler); return this; }

        public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { (negative, onNegative) = (text, handler); return this; }

        public Builder SetCancelable(bool cancelable) { this.cancelable = cancelable; return this; }

        public AlertDialog Create()
        {
            var dialog = new AlertDialog(context) { cancelable = cancelable };
            dialog.Add(title, null, 0);
            dialog.Add(message, null, 0);
            dialog.Add(negative, onNegative, -2);
            dialog.Add(positive, onPositive, -1);
            return dialog;
        }

        public AlertDialog Show()
        {
            var dialog = Create();
            dialog.Show();
            return dialog;
        }
    }
}
