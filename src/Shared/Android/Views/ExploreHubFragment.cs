/*
 * Defines a hub whose only supported page is the service cards view model, which it shows as a
 * ServiceCardsFragment. After the base hub builds its layout, it hides the more-actions and search
 * buttons, so neither the popup menu nor the jump to the last page can be reached here. It
 * declines every navigation request, which leaves navigation to other handlers.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Tabs;
using Shared.Core.ViewModels;
using Shared.Core.ViewModels.Services;
using Shared.Android.Views.Services;
using Shared.Core.Infrastructure.Navigation;

namespace Shared.Android.Views
{
    [Register("android.views.ExploreHubFragment")]
    public class ExploreHubFragment : HubFragment<ExploreHubViewModel>, INavigationHandler
    {
        private TabLayout tabLayout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // This private field hides the inherited tabLayout of the same name. Both fields end
            // up pointing at the view found by the same id.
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

            // The tab layout is disposed after the base teardown has run.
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
        /// Always returns false, so this hub never handles a navigation request itself.
        /// </summary>
        public bool HandleNavigation(Type viewModelType, object parameters = null, bool animated = true)
        {
            return false;
        }

        /// <summary>
        /// The adapter calls this with a page position. The view model at that position selects the
        /// fragment, and any type without a matching case throws ArgumentException naming that
        /// type.
        /// </summary>
        protected override BaseFragment GetFragment(int position)
        {
            var childViewModel = viewPagerAdapter.Pages[position];

            switch (childViewModel)
            {
                case ServiceCardsViewModel viewModel:
                    return new ServiceCardsFragment();
            }

            throw new ArgumentException($"{nameof(ExploreHubFragment)} does not know how to handle view model of type {childViewModel.GetType()}");
        }
    }
}
