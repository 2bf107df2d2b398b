// Stands in for AndroidX (AndroidX.Fragment.App): fragments, their manager and transactions, fragment pager adapters.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using AndroidHost;
using AndroidX.ViewPager.Widget;

namespace AndroidX.Fragment.App;

/// <summary>An activity hosting fragments; they follow its lifecycle and are saved and restored when it is recreated.</summary>
public class FragmentActivity : Activity
{
    private FragmentManager fragments;
    public FragmentManager SupportFragmentManager => fragments ??= new FragmentManager(this, null);

    public override void OnBackPressed()
    {
        if (SupportFragmentManager.BackStackEntryCount > 0) SupportFragmentManager.PopBackStackImmediate();
        else base.OnBackPressed();
    }

    internal override void Dispatch(int fragmentState) => SupportFragmentManager.SetState(fragmentState);

    internal override void Save(Bundle outState)
    {
        base.Save(outState);
        outState.map["android:fragments"] = SupportFragmentManager.Save();
    }

    internal override void Restore(Bundle savedState)
    {
        if (savedState?.map.GetValueOrDefault("android:fragments") is object s) SupportFragmentManager.Restore(s);
    }
}

/// <summary>A part of a screen with its own lifecycle, moved with its host (activity or parent fragment).</summary>
public class Fragment : Java.Lang.Object
{
    // 0 none, 1 created, 2 view created, 3 started, 4 resumed.
    internal int state;
    internal bool hidden, maxStarted;
    internal FragmentManager manager;
    internal Bundle saved;
    internal FragmentManager child;
    public int Id { get; internal set; }
    public string Tag { get; internal set; }
    public View View { get; private set; }
    public FragmentActivity Activity => manager?.Activity;
    public Context Context => Activity;
    public Resources Resources => Context.Resources;
    public FragmentManager FragmentManager => manager;
    public FragmentManager ChildFragmentManager => child ??= new FragmentManager(null, this) { state = this.state };
    public bool IsAdded => manager?.added.Contains(this) == true;
    public virtual void OnAttach(Context context) { }

    public virtual void OnCreate(Bundle savedInstanceState) { }

    public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

    public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }

    public virtual void OnStart() { }

    public virtual void OnResume() { }

    public virtual void OnPause() { }

    public virtual void OnStop() { }

    public virtual void OnDestroyView() { }

    public virtual void OnDestroy() { }

    public virtual void OnHiddenChanged(bool hidden) { }

    public virtual void OnSaveInstanceState(Bundle outState) { }

    internal void MoveTo(int target)
    {
        while (state != target)
        {
            if (state < target)
            {
                var s = ++state;
                if (s == 1) { OnAttach(Context); OnCreate(saved); }
                else if (s == 2) CreateView();
                else if (s == 3) OnStart();
                else OnResume();
                child?.SetState(s);
            }
            else
            {
                var s = --state;
                child?.SetState(s);
                if (s == 3) OnPause();
                else if (s == 2) OnStop();
                else if (s == 1) { OnDestroyView(); (View?.Parent as ViewGroup)?.RemoveView(View); View = null; }
                else { OnDestroy(); saved = null; }
            }
        }
    }

    private void CreateView()
    {
        var container = Id == 0 ? null : manager.Container(this);
        View = OnCreateView(LayoutInflater.From(Context), container, saved);
        if (View == null) return;
        if (View.Parent == null) container?.AddView(View);
        if (hidden) View.Visibility = ViewStates.Gone;
        OnViewCreated(View, saved);
    }
}

/// <summary>Keeps the added fragments and the back stack; runs transactions on the next looper pump or at once.</summary>
public class FragmentManager : Java.Lang.Object
{
    internal readonly List<Fragment> added = [];
    internal readonly Fragment parent;
    internal int state;
    private readonly FragmentActivity host;
    private readonly List<Entry> stack = [];
    private readonly List<Action> pending = [];
    private bool scheduled;
    private int nextId;

    internal FragmentManager(FragmentActivity host, Fragment parent) { (this.host, this.parent) = (host, parent); }

    /// <summary>A back stack entry.</summary>
    public interface IBackStackEntry
    {
        string Name { get; }
    }

    public event EventHandler BackStackChanged;

    internal FragmentActivity Activity => host ?? parent?.Activity;
    public IList<Fragment> Fragments => added.ToList();
    public int BackStackEntryCount => stack.Count;

    public IBackStackEntry GetBackStackEntryAt(int index) => stack[index];

    public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

    /// <summary>
    /// Only added fragments are searched in this stub. AndroidX also finds fragments that are still
    /// active but not added, such as ones removed by a transaction that is kept on the back stack.
    /// </summary>
    public Fragment FindFragmentByTag(string tag) => tag == null ? null : added.LastOrDefault(f => f.Tag == tag);

    public void PopBackStack() => PopBackStack(null, 0);

    /// <summary>Pops the entries above the named one; flag 1 (inclusive) pops it too. Null name: the top entry, or all with flag 1.</summary>
    public void PopBackStack(string name, int flags) => Enqueue(() => Pop(name, flags));

    public bool PopBackStackImmediate()
    {
        ExecutePendingTransactions();
        return Pop(null, 0);
    }

    public bool ExecutePendingTransactions()
    {
        var any = pending.Count > 0;
        while (pending.Count > 0)
        {
            var next = pending[0];
            pending.RemoveAt(0);
            next();
        }
        return any;
    }

    internal void Enqueue(Action action)
    {
        pending.Add(action);
        if (!scheduled) Looper.MainLooper.Add(() => { scheduled = false; ExecutePendingTransactions(); });
        scheduled = true;
    }

    internal int Run(List<(char, Fragment)> ops, string name, bool toBackStack)
    {
        var done = Apply(ops, false);
        if (!toBackStack) return -1;
        stack.Add(new Entry(name, done));
        BackStackChanged?.Invoke(this, EventArgs.Empty);
        return nextId++;
    }

    private bool Pop(string name, int flags)
    {
        var i = name == null ? ((flags & 1) != 0 ? 0 : stack.Count - 1) : stack.FindLastIndex(e => e.Name == name);
        if (name != null && i >= 0)
        {
            if ((flags & 1) == 0) i++;
            else while (i > 0 && stack[i - 1].Name == name) i--;
        }
        if (i < 0 || i >= stack.Count) return false;
        while (stack.Count > i)
        {
            Apply(Enumerable.Reverse(stack[^1].Ops), true);
            stack.RemoveAt(stack.Count - 1);
        }
        BackStackChanged?.Invoke(this, EventArgs.Empty);
        return true;
    }

    private List<(char, Fragment)> Apply(IEnumerable<(char Op, Fragment F)> ops, bool pop)
    {
        var done = new List<(char, Fragment)>();
        var wasHidden = new Dictionary<Fragment, bool>();
        void Do(char op, Fragment f)
        {
            wasHidden.TryAdd(f, f.hidden);
            done.Add((op, f));
            if (op == 'a') { if (!added.Contains(f)) added.Add(f); f.manager = this; }
            else if (op == 'r') added.Remove(f);
            else f.hidden = op == 'h';
        }
        foreach (var (op, f) in ops)
        {
            if (op != 'p') Do(pop ? "rash"["arhs".IndexOf(op)] : op, f);
            else added.Where(x => x.Id == f.Id && x != f).Append(null).ToList().ForEach(x => Do(x == null ? 'a' : 'r', x ?? f));
        }
        foreach (var (f, hidden) in wasHidden)
        {
            f.MoveTo(Target(f));
            if (f.View != null) f.View.Visibility = f.hidden ? ViewStates.Gone : ViewStates.Visible;
            if (f.IsAdded && f.hidden != hidden) f.OnHiddenChanged(f.hidden);
        }
        return done;
    }

    private int Target(Fragment f) => added.Contains(f) ? Math.Min(state, f.maxStarted ? 3 : 4) : 0;

    internal void SetState(int newState)
    {
        state = newState;
        added.ToList().ForEach(f => f.MoveTo(Target(f)));
    }

    internal ViewGroup Container(Fragment f) => (host != null ? host.FindViewById(f.Id) : parent.View?.FindViewById(f.Id)) as ViewGroup
        ?? throw new InvalidOperationException($"No view found for id 0x{f.Id:x} ({ResourceTable.Name(f.Id)}) for fragment {f.GetType().Name}");

    internal object Save()
    {
        var all = added.Concat(stack.SelectMany(e => e.Ops).Select(o => o.Item2)).Distinct().ToList();
        var fragments = all.Select(f =>
        {
            var b = new Bundle();
            if (f.state > 0) f.OnSaveInstanceState(b);
            return new Saved(f.GetType(), f.Tag, f.Id, f.hidden, f.maxStarted, added.Contains(f), b, f.child?.Save());
        });
        return (fragments.ToList(), stack.Select(e => (e.Name, e.Ops.Select(o => (o.Item1, all.IndexOf(o.Item2))).ToList())).ToList());
    }

    internal void Restore(object saved)
    {
        var (fragments, entries) = ((List<Saved>, List<(string, List<(char, int)>)>))saved;
        var all = fragments.Select(s =>
        {
            var f = (Fragment)Activator.CreateInstance(s.Type);
            (f.Tag, f.Id, f.hidden, f.maxStarted, f.saved, f.manager) = (s.Tag, s.Id, s.Hidden, s.MaxStarted, s.State, this);
            if (s.Child != null) f.ChildFragmentManager.Restore(s.Child);
            if (s.Added) added.Add(f);
            return f;
        }).ToList();
        entries.ForEach(e => stack.Add(new Entry(e.Item1, e.Item2.Select(o => (o.Item1, all[o.Item2])).ToList())));
    }

    private sealed record Saved(Type Type, string Tag, int Id, bool Hidden, bool MaxStarted, bool Added, Bundle State, object Child);

    private sealed record Entry(string Name, List<(char, Fragment)> Ops) : IBackStackEntry;
}

/// <summary>Fragment operations run together, optionally recorded on the back stack.</summary>
public class FragmentTransaction : Java.Lang.Object
{
    private readonly FragmentManager manager;
    private readonly List<(char, Fragment)> ops = new List<(char, Fragment)>();
    private bool toBackStack;
    private string name;

    internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

    public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag = null) => Op('a', fragment, containerViewId, tag);

    public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag = null) => Op('p', fragment, containerViewId, tag);

    public FragmentTransaction Remove(Fragment fragment) => Op('r', fragment);

    public FragmentTransaction Hide(Fragment fragment) => Op('h', fragment);

    public FragmentTransaction Show(Fragment fragment) => Op('s', fragment);

    public FragmentTransaction AddToBackStack(string name)
    {
        (toBackStack, this.name) = (true, name);
        return this;
    }

    /// <summary>
    /// Commit always returns -1 in this stub. AndroidX returns the identifier of the back stack
    /// entry when AddToBackStack was called, and a negative number only otherwise.
    /// </summary>
    public int Commit()
    {
        manager.Enqueue(() => manager.Run(ops, name, toBackStack));
        return -1;
    }

    /// <summary>
    /// CommitNow after AddToBackStack records a back stack entry in this stub. AndroidX throws an
    /// IllegalStateException for that combination.
    /// </summary>
    public void CommitNow() => manager.Run(ops, name, toBackStack);

    private FragmentTransaction Op(char op, Fragment fragment, int containerViewId = 0, string tag = null)
    {
        if (containerViewId != 0) fragment.Id = containerViewId;
        fragment.Tag = tag ?? fragment.Tag;
        ops.Add((op, fragment));
        return this;
    }
}

/// <summary>Pages of a ViewPager as fragments (tagged android:switcher:pagerId:position); with behavior 1 only the current page is resumed.</summary>
public abstract class FragmentPagerAdapter(FragmentManager fm, int behavior) : PagerAdapter
{
    private FragmentTransaction transaction;
    private Fragment primary;

    public abstract Fragment GetItem(int position);

    public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
    {
        transaction ??= fm.BeginTransaction();
        var tag = $"android:switcher:{container.Id}:{position}";
        var f = fm.FindFragmentByTag(tag);
        if (f == null) transaction.Add(container.Id, f = GetItem(position), tag);
        // Behavior 0 leaves every page free to resume in this stub. AndroidX, with that behavior,
        // calls SetUserVisibleHint and SetMenuVisibility on the pages instead.
        f.maxStarted = f != primary && behavior == 1;
        return f;
    }

    /// <summary>
    /// The page fragment is removed in this stub, for both adapters. AndroidX's
    /// FragmentPagerAdapter detaches it, so the manager keeps it and InstantiateItem reattaches it
    /// by tag. Its FragmentStatePagerAdapter saves the fragment's state on removal and restores it
    /// when the page is rebuilt, which this stub does not do.
    /// </summary>
    public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
    {
        (transaction ??= fm.BeginTransaction()).Remove((Fragment)@object);
        if (@object == primary) primary = null;
    }

    public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
    {
        if (primary != null) primary.maxStarted = behavior == 1;
        primary = (Fragment)@object;
        primary.maxStarted = false;
    }

    public override void FinishUpdate(ViewGroup container)
    {
        transaction?.CommitNow();
        transaction = null;
        fm.SetState(fm.state);
    }

    public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
}

/// <summary>A fragment pager adapter for many pages.</summary>
public abstract class FragmentStatePagerAdapter(FragmentManager fm, int behavior) : FragmentPagerAdapter(fm, behavior);
