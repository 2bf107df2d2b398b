/*
 * Builds a tabbed hub in which a TabLayout mirrors a ViewPager. The pages come from a
 * HubFragmentAdapter that is created on the first bind, over the hub view model, with the
 * subclass's GetFragment as the page factory. A tab with empty text is treated as search mode,
 * which hides the selection indicator and tints the search button until a titled tab is chosen.
 * OnDestroyView disposes the views and sets the adapter and error view to null, so the next view
 * creation builds them again.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using Shared.Android.Infrastructure.Extensions;
using Shared.Core.ViewModels;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.Infrastructure;
using Shared.Core.ViewModels.Topics;
using Shared.Android.Views.Topics;
using Android.Views.InputMethods;

namespace Shared.Android.Views
{
    public abstract class HubFragment<TViewModel> : BaseFragment<TViewModel>, IHubFragment where TViewModel : BaseViewModel, IHubViewModel, ITitleProvider, ICanThrowErrors, ICanBeBusy
    {
        /// <summary>
        /// The layout resource this hub supplies as its FragmentId.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_hub;

        protected ViewPager viewPager;
        protected TabLayout tabLayout;
        protected ImageButton moreActionsButton;
        protected ImageButton searchButton;
        protected ErrorView errorView;
        protected ViewGroup mainLayout;
        private int scrollState;

        protected HubFragmentAdapter viewPagerAdapter;
        /// <summary>
        /// Stays at -1 until a page scroll reports a valid position.
        /// </summary>
        protected int lastPageIndex = -1;

        protected abstract BaseFragment GetFragment(int position);

        public bool IsInSearch { get; set; }

        public void NavigateToFirstTab()
        {
            // Guards the empty case, in which GetTabAt(0) would have no tab to select.
            if (tabLayout.TabCount > 0)
                tabLayout.GetTabAt(0).Select();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            viewPager = view.FindViewById<ViewPager>(Resource.Id.hub_view_pager);
            tabLayout = view.FindViewById<TabLayout>(Resource.Id.tab_layout);
            tabLayout.SetupWithViewPager(viewPager);
            // Each handler is removed before it is added, so the handler stays attached only once
            // if the same view object passes through here again.
            tabLayout.TabSelected -= OnTabSelected;
            tabLayout.TabSelected += OnTabSelected;

            moreActionsButton = view.FindViewById<ImageButton>(Resource.Id.more_actions);
            moreActionsButton.Click -= OnMoreActionsButtonClick;
            moreActionsButton.Click += OnMoreActionsButtonClick;

            searchButton = view.FindViewById<ImageButton>(Resource.Id.search_button);
            searchButton.Click -= OnSearchButtonClick;
            searchButton.Click += OnSearchButtonClick;


            mainLayout = view.FindViewById<ViewGroup>(Resource.Id.mainLayout);
            viewPager.PageScrolled -= OnPageScrolled;
            viewPager.PageScrolled += OnPageScrolled;
            viewPager.PageScrollStateChanged -= OnPageScrollStateChanged;
            viewPager.PageScrollStateChanged += OnPageScrollStateChanged;

            return view;
        }

        private void OnTabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            // A tab with empty text switches on search mode: the selection indicator height drops
            // to zero and the search button is tinted with the flame color.
            if (string.IsNullOrEmpty(e.Tab.Text))
            {
                IsInSearch = true;
                tabLayout.SetSelectedTabIndicatorHeight(0);
                searchButton.SetColorFilter(Resources.GetColor(Resource.Color.flame));
            }
            else
            {
                // The indicator and tint are restored only when leaving search mode. The height is
                // 4 dp in pixels, so a density of 2.75 gives (int)11.0 = 11.
                if (IsInSearch)
                {
                    IsInSearch = false;
                    tabLayout.SetSelectedTabIndicatorHeight((int)(4f * Resources.DisplayMetrics.Density));
                    var typedValue = new TypedValue();
                    // If the theme cannot resolve textColorPrimary, the search button keeps its
                    // flame tint.
                    if (Context.Theme.ResolveAttribute(Resource.Attribute.textColorPrimary, typedValue, true))
                    {
                        searchButton.SetColorFilter(Resources.GetColor(typedValue.ResourceId), PorterDuff.Mode.SrcAtop);
                    }
                }
            }
        }

        protected override void BindFragment(Bundle savedInstanceState)
        {
            base.BindFragment(savedInstanceState);

            // The error view and adapter are built once per view lifetime. The null checks stop
            // repeated binds on resume from rebuilding them.
            if (errorView == null)
            {
                errorView = new ErrorView(mainLayout, ViewModel.ErrorContext);
            }

            if (viewPagerAdapter == null)
            {
                // Any adapter already on the pager is cleared before the new one is attached.
                if (viewPager.Adapter != null) viewPager.Adapter = null;

                viewPagerAdapter = new HubFragmentAdapter(Activity, ChildFragmentManager, viewPager, ViewModel, GetFragment);
                viewPager.Adapter = viewPagerAdapter;
            }
        }

        public override void OnHiddenChanged(bool hidden)
        {
            base.OnHiddenChanged(hidden);
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnDestroyView()
        {
            // The error view and adapter are disposed and set to null before the pager, so the
            // next BindFragment creates them again.
            errorView?.Dispose();
            errorView = null;

            viewPagerAdapter?.Dispose();
            viewPagerAdapter = null;

            if (viewPager != null)
            {
                viewPager.PageScrolled -= OnPageScrolled;
                viewPager.Adapter = null;
                viewPager.Dispose();
            }

            tabLayout?.Dispose();
            mainLayout?.Dispose();

            base.OnDestroyView();
        }

        protected virtual void OnSearchButtonClick(object sender, EventArgs e)
        {
            // Selects the last adapter page with animation.
            viewPager.SetCurrentItem(viewPager.Adapter.Count - 1, true);
        }

        protected virtual void OnMoreActionsButtonClick(object sender, EventArgs e)
        {
            // Each click builds and shows a new popup menu styled with the popup theme and
            // anchored to the more-actions button.
            var popupMenu = new PopupMenu(new ContextThemeWrapper(Context, Resource.Style.PopupMenuTheme), moreActionsButton);
            popupMenu.Inflate(Resource.Menu.more_actions);
            popupMenu.MenuItemClick += OnPopupMenuItemClick;
            popupMenu.Show();
        }

        private void OnPopupMenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            switch(e.Item.ItemId)
            {
                // Only the whatsnew item does anything. It navigates to the topic cards view model
                // through the navigator from the service locator.
                case Resource.Id.whatsnew:
                    Locator.Instance.Resolve<INavigator>().NavigateTo(typeof(TopicCardsViewModel));
                    break;
            }
        }

        private void OnPageScrolled(object sender, ViewPager.PageScrolledEventArgs args)
        {
            // The position is recorded only when it changes and falls within 0 to Count − 1 of the
            // adapter.
            if (args.Position != lastPageIndex && args.Position >= 0 && args.Position < viewPagerAdapter.Count) 
            {
                lastPageIndex = args.Position;
            }
        }

        private void OnPageScrollStateChanged(object sender, ViewPager.PageScrollStateChangedEventArgs args)
        {
            scrollState = args.State;
        }

        public override void OnTrimMemory()
        {
            base.OnTrimMemory();

            // Every page except the current one is asked to trim memory, so the visible page keeps
            // its state.
            if (viewPagerAdapter?.Pages != null)
            {
                foreach (var page in viewPagerAdapter.Pages)
                {
                    if (page != viewPagerAdapter.CurrentPage)
                    {
                        page.OnTrimMemory();
                    }
                }
            }
        }
    }
}
