/*
 * Defines a hub whose pages are settings and topic cards, mapping each page view model to its
 * fragment type. After the base hub builds its layout, it hides the more-actions and search
 * buttons. It handles a navigation request by selecting the tab whose page view model has exactly
 * the requested type. If no page matches, the request is reported as not handled.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Tabs;
using Shared.Android.Views.Settings;
using Shared.Android.Views.Topics;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.ViewModels;
using Shared.Core.ViewModels.Settings;
using Shared.Core.ViewModels.Topics;

namespace Shared.Android.Views
{
    [Register("android.views.MyHubFragment")]
    public class MyHubFragment : HubFragment<MyHubViewModel>, INavigationHandler
    {
        private TabLayout tabLayout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // This private field hides the inherited tabLayout. It is looked up by the same id, so
            // both fields refer to the same view.
            tabLayout = view.FindViewById<TabLayout>(Resource.Id.tab_layout);

            // dont need more actions for now
            var moreActionsButton = view.FindViewById<ImageButton>(Resource.Id.more_actions);
            if (moreActionsButton != null) 
            {
                moreActionsButton.Visibility = ViewStates.Gone;
            }

            // remove search button
            var searchButton = view.FindViewById<ImageButton>(Resource.Id.search_button);
            if (searchButton != null)
            {
                searchButton.Visibility = ViewStates.Gone;
            }

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // The tab layout is disposed after the base teardown.
            this.tabLayout.Dispose();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnResume() 
        {
            base.OnResume();
        }

        /// <summary>
        /// Matching compares exact runtime types, so a subclass of the requested type does not
        /// match, and the first matching page wins. Tab i is taken to be page i. For pages
        /// [TopicCards, Settings] and SettingsViewModel, tab 1 is selected and the method returns
        /// true.
        /// </summary>
        public bool HandleNavigation(Type viewModelType, object parameters = null, bool animated = true)
        {
            for (var i = 0; i < ViewModel.Pages.Count; i++)
            {
                if (ViewModel.Pages[i].GetType() == viewModelType)
                {
                    tabLayout.GetTabAt(i).Select();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The adapter calls this per position. Settings and topic cards view models get their own
        /// fragments, and any other type throws ArgumentException naming that type.
        /// </summary>
        protected override BaseFragment GetFragment(int position)
        {
            var childViewModel = viewPagerAdapter.Pages[position];

            switch (childViewModel)
            {
                case SettingsViewModel viewModel:
                    return new SettingsFragment();
                case TopicCardsViewModel viewModel:
                    return new TopicCardsFragment();
            }

            throw new ArgumentException($"{nameof(MyHubFragment)} does not know how to handle view model of type {childViewModel.GetType()}");
        }
    }
}
