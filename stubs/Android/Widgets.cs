// Stands in for AndroidX (AppCompat, ViewPager, RecyclerView, ConstraintLayout) and Google.Android.Material (TabLayout).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;

namespace AndroidX.AppCompat.App
{
    /// <summary>Base activity of the app's screens.</summary>
    public class AppCompatActivity : FragmentActivity;
}

namespace AndroidX.ViewPager.Widget
{
    /// <summary>Supplies the pages of a ViewPager.</summary>
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;
        internal readonly List<ViewPager> pagers = [];
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException();

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) { }

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }

        public virtual void FinishUpdate(ViewGroup container) { }

        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;

        public void NotifyDataSetChanged() => pagers.ToList().ForEach(p => p.DataSetChanged());
    }

    /// <summary>Pages side by side; holds the current page and its neighbours and shows only the current one.</summary>
    public class ViewPager(Context context) : ViewGroup(context)
    {
        private readonly Dictionary<int, Java.Lang.Object> items = [];
        private PagerAdapter adapter;
        private int current;

        internal event Action Changed;

        internal event Action<int> PageChosen;

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public event EventHandler<PageScrolledEventArgs> PageScrolled;

        public event EventHandler<PageScrollStateChangedEventArgs> PageScrollStateChanged;

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter?.pagers.Remove(this);
                if (adapter != null) Drop(items.Keys.ToList());
                current = 0;
                adapter = value;
                adapter?.pagers.Add(this);
                Populate();
                Changed?.Invoke();
            }
        }

        public int CurrentItem
        {
            get => current;
            set => SetCurrentItem(value, false);
        }

        internal override IEnumerable<View> Shown => items.TryGetValue(current, out var o) ? base.Shown.Where(v => adapter.IsViewFromObject(v, o)) : [];

        /// <summary>Moves to a page: settling (when smooth), selected, scrolled, idle.</summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if ((adapter?.Count ?? 0) == 0) return;
            item = Math.Clamp(item, 0, adapter.Count - 1);
            if (item == current && items.ContainsKey(item)) return;
            current = item;
            // Both scroll-state changes are raised within this call with no animation, while
            // Android's ViewPager settles over later frames before going idle.
            if (smoothScroll) PageScrollStateChanged?.Invoke(this, new PageScrollStateChangedEventArgs(2));
            Populate();
            PageChosen?.Invoke(item);
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
            PageScrolled?.Invoke(this, new PageScrolledEventArgs(item));
            if (smoothScroll) PageScrollStateChanged?.Invoke(this, new PageScrollStateChangedEventArgs(0));
        }

        internal void DataSetChanged()
        {
            Drop(items.Where(i => adapter.GetItemPosition(i.Value) == PagerAdapter.PositionNone).Select(i => i.Key).ToList());
            Populate();
            Changed?.Invoke();
        }

        private void Drop(List<int> positions)
        {
            positions.ForEach(p => adapter.DestroyItem(this, p, items[p]));
            positions.ForEach(p => items.Remove(p));
            adapter.FinishUpdate(this);
        }

        private void Populate()
        {
            if (adapter != null)
            {
                var n = adapter.Count;
                current = Math.Max(0, Math.Min(current, n - 1));
                Drop(items.Keys.Where(p => p >= n).ToList());
                for (var p = Math.Max(0, current - 1); p <= Math.Min(n - 1, current + 1); p++)
                {
                    if (!items.ContainsKey(p)) items[p] = adapter.InstantiateItem(this, p);
                }
                if (items.TryGetValue(current, out var o)) adapter.SetPrimaryItem(this, current, o);
                adapter.FinishUpdate(this);
            }
        }

        /// <summary>The selected page.</summary>
        public class PageSelectedEventArgs(int position) : EventArgs
        {
            public int Position { get; } = position;
        }

        /// <summary>The page scrolled to.</summary>
        public class PageScrolledEventArgs(int position) : EventArgs
        {
            public int Position { get; } = position;
        }

        /// <summary>The scroll state (0 idle, 1 dragging, 2 settling).</summary>
        public class PageScrollStateChangedEventArgs(int state) : EventArgs
        {
            public int State { get; } = state;
        }
    }
}

namespace Google.Android.Material.Tabs
{
    /// <summary>A row of tabs; SetupWithViewPager makes one tab per page, titled by the adapter, and keeps selection in sync both ways.</summary>
    public class TabLayout(Context context) : ViewGroup(context)
    {
        private readonly List<Tab> tabs = [];
        private Tab selected;
        private ViewPager pager;
        public int TabCount => tabs.Count;
        public int SelectedTabIndicatorHeight { get; private set; }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        public Tab GetTabAt(int index) => tabs.ElementAtOrDefault(index);

        /// <summary>
        /// Only records the height; no indicator is drawn, unlike Material's TabLayout.
        /// </summary>
        public void SetSelectedTabIndicatorHeight(int height) => SelectedTabIndicatorHeight = height;

        /// <summary>
        /// A null pager is dereferenced at once, while Material treats null as clearing the link; a
        /// second call adds handlers without detaching those of the earlier pager, which Material
        /// unlinks.
        /// </summary>
        public void SetupWithViewPager(ViewPager viewPager)
        {
            pager = viewPager;
            pager.Changed += Populate;
            pager.PageChosen += p => Select(tabs.ElementAtOrDefault(p));
            Populate();
        }

        private void Populate()
        {
            RemoveAllViews();
            tabs.Clear();
            selected = null;
            for (var i = 0; i < (pager.Adapter?.Count ?? 0); i++)
            {
                tabs.Add(new Tab(this, i) { Text = pager.Adapter.GetPageTitleFormatted(i)?.ToString() });
                AddView(tabs[i].View);
            }
            Select(tabs.ElementAtOrDefault(pager.CurrentItem));
        }

        private void Select(Tab tab)
        {
            if (tab == null || tab == selected) return;
            selected = tab;
            tabs.ForEach(t => t.View.Selected = t == tab);
            pager?.SetCurrentItem(tab.Position, true);
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
        }

        /// <summary>One tab.</summary>
        public class Tab : Java.Lang.Object
        {
            private readonly TabLayout parent;

            internal Tab(TabLayout parent, int position) { (this.parent, Position, View) = (parent, position, new TabView(parent.Context, this)); }

            public int Position { get; }
            public TabView View { get; }
            public string Text { get => View.Text; set => View.Text = value; }
            public bool IsSelected => parent.selected == this;

            public void Select() => parent.Select(this);
        }

        /// <summary>The view of a tab; a click selects the tab.</summary>
        public class TabView : TextView
        {
            private readonly Tab tab;

            internal TabView(Context context, Tab tab) : base(context) { (this.tab, Clickable) = (tab, true); }

            public override bool PerformClick()
            {
                base.PerformClick();
                tab.Select();
                return true;
            }
        }

        /// <summary>The selected tab.</summary>
        public class TabSelectedEventArgs(Tab tab) : EventArgs
        {
            public Tab Tab { get; } = tab;
        }
    }
}

namespace AndroidX.ConstraintLayout.Widget
{
    /// <summary>A layout positioning children by constraints.</summary>
    public class ConstraintLayout(Context context) : ViewGroup(context);

    /// <summary>A line other views are constrained to; printed with its position.</summary>
    public class Guideline(Context context) : View(context)
    {
        internal string Position { get; private set; }

        public void SetGuidelinePercent(float ratio) => Position = "percent=" + ratio.ToString(CultureInfo.InvariantCulture);

    }
}

namespace AndroidX.RecyclerView.Widget
{
    /// <summary>A list that creates and binds a holder for every item (no scrolling window).</summary>
    public class RecyclerView(Context context) : ViewGroup(context)
    {
        private readonly List<ViewHolder> holders = [];
        private Adapter adapter;
        private LayoutManager layout;
        private RecycledViewPool pool;

        public void SetAdapter(Adapter adapter)
        {
            this.adapter?.views.Remove(this);
            holders.ForEach(h => RemoveView(h.ItemView));
            holders.Clear();
            this.adapter = adapter;
            adapter?.views.Add(this);
            Refresh();
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            this.layout = layout;
            Refresh();
        }

        public RecycledViewPool GetRecycledViewPool() => pool ??= new RecycledViewPool();

        public void SetRecycledViewPool(RecycledViewPool pool) => this.pool = pool;

        /// <summary>
        /// Only records the position in the layout manager; every item stays created and bound, so
        /// nothing scrolls as it would on Android.
        /// </summary>
        public void ScrollToPosition(int position) => layout?.ScrollToPosition(position);

        internal int ScrolledTo => layout?.first ?? 0;

        internal void Refresh()
        {
            var scrap = holders.ToList();
            holders.Clear();
            scrap.ForEach(h => RemoveView(h.ItemView));
            for (var i = 0; adapter != null && layout != null && i < adapter.ItemCount; i++)
            {
                var type = adapter.GetItemViewType(i);
                var h = scrap.FirstOrDefault(x => x.ItemViewType == type);
                if (!scrap.Remove(h)) h = GetRecycledViewPool().GetRecycledView(type) ?? adapter.OnCreateViewHolder(this, type);
                h.ItemViewType = type;
                holders.Add(h);
                AddView(h.ItemView);
                Bind(h, i);
            }
            scrap.ForEach(h => GetRecycledViewPool().PutRecycledView(h));
        }

        private void Bind(ViewHolder holder, int position)
        {
            holder.AdapterPosition = position;
            adapter.OnBindViewHolder(holder, position);
        }

        /// <summary>Supplies and binds the list's items.</summary>
        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> views = [];
            public abstract int ItemCount { get; }

            public virtual int GetItemViewType(int position) => 0;

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            /// <summary>
            /// Rebinds every attached list within this call, while Android only requests a layout
            /// and rebinds on a later layout pass.
            /// </summary>
            public void NotifyDataSetChanged() => views.ToList().ForEach(v => v.Refresh());

        }

        /// <summary>The view of one item and the position it is bound to.</summary>
        public abstract class ViewHolder(View itemView) : Java.Lang.Object
        {
            public View ItemView { get; } = itemView;
            public int ItemViewType { get; internal set; }
            public int AdapterPosition { get; internal set; } = -1;
        }

        /// <summary>Lays out the items; remembers the position scrolled to.</summary>
        public abstract class LayoutManager : Java.Lang.Object
        {
            internal int first;

            public virtual void ScrollToPosition(int position) => first = position;
        }

        /// <summary>Spare holders by view type, shareable between lists (view types must then be unique across adapters, as on Android).</summary>
        public class RecycledViewPool : Java.Lang.Object
        {
            /// <summary>
            /// Keeps every holder put in, with no limit per view type, while Android's
            /// RecycledViewPool keeps at most five per type by default.
            /// </summary>
            private readonly List<ViewHolder> spare = [];

            public void Clear() => spare.Clear();

            public ViewHolder GetRecycledView(int viewType) => spare.FirstOrDefault(h => h.ItemViewType == viewType) is ViewHolder h && spare.Remove(h) ? h : null;

            public void PutRecycledView(ViewHolder scrap)
            {
                scrap.AdapterPosition = -1;
                spare.Add(scrap);
            }
        }
    }

    /// <summary>A vertical list layout.</summary>
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }
}
