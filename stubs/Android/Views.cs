// Stands in for Android (Mono.Android): Android.Views, Android.Widget and Android.Webkit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidHost;

namespace Android.Views
{
    /// <summary>Visibility of a view.</summary>
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    /// <summary>Soft keyboard modes.</summary>
    [Flags]
    public enum SoftInput { StateHidden = 2, AdjustResize = 16, AdjustPan = 32 }

    /// <summary>A view that holds children.</summary>
    public interface IViewParent { }

    /// <summary>An item of a menu.</summary>
    public interface IMenuItem
    {
        int ItemId { get; }
    }

    /// <summary>A context with its own theme.</summary>
    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { themeId = themeResId; }
    }

    /// <summary>A view: id, visibility, tag, selection and click events.</summary>
    public class View(Context context) : Java.Lang.Object
    {
        private bool clickable;
        public Context Context { get; } = context;
        public Resources Resources => Context.Resources;
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Selected { get; set; }
        public bool Clickable { get => clickable || Click != null; set => clickable = value; }
        public Java.Lang.Object Tag { get; set; }
        public IViewParent Parent { get; internal set; }
        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        internal virtual IEnumerable<View> Shown => Children.Where(c => c.Visibility == ViewStates.Visible);

        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public View FindViewById(int id) => Id == id ? this : Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
    }

    /// <summary>A view that contains other views.</summary>
    public abstract class ViewGroup(Context context) : View(context), IViewParent
    {
        private readonly List<View> children = [];
        internal override IEnumerable<View> Children => children;

        public void AddView(View child)
        {
            // A child that already has a parent throws InvalidOperationException here, while
            // Android throws an IllegalStateException with this message.
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent.");
            child.Parent = this;
            children.Add(child);
        }

        public void RemoveView(View view)
        {
            if (children.Remove(view)) view.Parent = null;
        }

        public void RemoveAllViews()
        {
            children.ForEach(c => c.Parent = null);
            children.Clear();
        }
    }

    /// <summary>Builds views from the project's layout XML (attributes id, text, visibility, checked).</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context context;

        private LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot = true)
        {
            var view = Build(ResourceTable.Xml(resource));
            if (root == null || !attachToRoot) return view;
            root.AddView(view);
            return root;
        }

        private View Build(XElement e)
        {
            var view = (View)Activator.CreateInstance(ResourceTable.ViewType(e.Name.LocalName), context);
            foreach (var a in e.Attributes())
            {
                switch (a.Name.LocalName)
                {
                    case "id": view.Id = ResourceTable.Id(ResourceTable.Key(a.Value), true); break;
                    case "visibility": view.Visibility = Enum.Parse<ViewStates>(a.Value, true); break;
                    case "text" when view is TextView t: t.Text = ResourceTable.Text(a.Value); break;
                    case "checked" when view is CompoundButton c: c.Checked = a.Value == "true"; break;
                }
            }
            foreach (var c in e.Elements()) ((ViewGroup)view).AddView(Build(c));
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    /// <summary>The keyboard service; the app only imports this namespace, and a namespace needs a type to exist in an assembly.</summary>
    public abstract class InputMethodManager : Java.Lang.Object;
}

namespace Android.Widget
{
    /// <summary>A view showing text.</summary>
    public class TextView(Context context) : View(context)
    {
        public string Text { get; set; }
    }

    /// <summary>A clickable text view.</summary>
    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
    }

    /// <summary>A two-state button; a click toggles it, raising CheckedChange.</summary>
    public abstract class CompoundButton(Context context) : Button(context)
    {
        private bool isChecked;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        /// <summary>
        /// Returns true even when no Click handler is attached, while Android's CompoundButton
        /// returns whether a click listener handled the click; toggling before the click matches
        /// Android.
        /// </summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
            return true;
        }

        /// <summary>The new checked state.</summary>
        public class CheckedChangeEventArgs(bool isChecked) : EventArgs
        {
            public bool IsChecked { get; } = isChecked;
        }
    }

    /// <summary>An on/off switch.</summary>
    public class Switch(Context context) : CompoundButton(context);

    /// <summary>A view showing an image, tinted by its color filter.</summary>
    public class ImageView(Context context) : View(context)
    {
        public Color? ColorFilter { get; private set; }

        public void SetColorFilter(Color color) => ColorFilter = color;

        /// <summary>
        /// The mode argument is ignored and only the color is recorded, while Android applies the
        /// color filter with the given PorterDuff mode.
        /// </summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = color;
    }

    /// <summary>A clickable image.</summary>
    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
    }

    /// <summary>Children in a row or column.</summary>
    public class LinearLayout(Context context) : ViewGroup(context);

    /// <summary>Children stacked on each other.</summary>
    public class FrameLayout(Context context) : ViewGroup(context);

    /// <summary>A menu popped up at a view, built from the project's menu XML.</summary>
    public class PopupMenu : Java.Lang.Object
    {
        private readonly Context context;
        private readonly LinearLayout list;

        /// <summary>
        /// The anchor view is ignored, while Android positions the popup at the anchor.
        /// </summary>
        public PopupMenu(Context context, View anchor) { (this.context, list) = (context, new LinearLayout(context)); }

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public void Inflate(int menuRes)
        {
            foreach (var e in ResourceTable.Xml(menuRes).Descendants().Where(x => x.Name.LocalName == "item"))
            {
                var item = new MenuItem(ResourceTable.Id(ResourceTable.Key(ResourceTable.Attr(e, "id")), true));
                var view = new TextView(context) { Text = ResourceTable.Text(ResourceTable.Attr(e, "title")) };
                view.Click += (s, a) => { Dismiss(); MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(item)); };
                list.AddView(view);
            }
        }

        public void Show() => Device.Show(this, list, context);

        public void Dismiss() => Device.Dismiss(this);

        /// <summary>The clicked item.</summary>
        public class MenuItemClickEventArgs(IMenuItem item) : EventArgs
        {
            public IMenuItem Item { get; } = item;
        }

        private sealed record MenuItem(int ItemId) : IMenuItem;
    }
}

namespace Android.Webkit
{
    /// <summary>A web page view; records the URL and headers it was asked to load.</summary>
    public class WebView(Context context) : View(context)
    {
        public string Url { get; private set; }
        public IDictionary<string, string> AdditionalHttpHeaders { get; private set; }

        /// <summary>
        /// Nothing is fetched or rendered, while Android's WebView would load the page.
        /// </summary>
        public void LoadUrl(string url, IDictionary<string, string> additionalHttpHeaders = null) => (Url, AdditionalHttpHeaders) = (url, additionalHttpHeaders);
    }
}
