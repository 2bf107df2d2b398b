/*
 * Hosts the main screen: a bottom tab bar plus a root container where fragments are swapped
 * through the support fragment manager. Tab taps flow from BottomTabsBehaviour events through
 * SetItem to the view model's TabSelectCommand. Content changes go through ChangeContent, which
 * hides the current fragment and shows or adds the new one under a back stack entry named by its
 * type. The back stack listener then takes the top entry as the current fragment and syncs the
 * selected tab. A launch URI is read once, cleared, and either passed to deep-link processing or
 * replaced by showing the first tab.
 */
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Shared.Android.Controls;
using Shared.Android.Infrastructure.AppCenter;
using Shared.Android.Infrastructure.Helpers;
using Shared.Android.Infrastructure.Navigation;
using Shared.Android.Infrastructure.Utilities;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Commands;
using Shared.Core.Infrastructure.Launch;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Android.Views
{
    [Activity(
        Name = "android.views.ChromeActivity",
        MainLauncher = true,
        Label = "@string/app_name",
        Theme = "@style/Theme.Light",
        LaunchMode = LaunchMode.SingleTask,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        WindowSoftInputMode = SoftInput.AdjustResize)]
    [IntentFilter(new string[] { "android.intent.action.VIEW" }, DataScheme = "chrome", DataHost = "powerbi",
        Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" })]
    public class ChromeActivity : BaseActivity<ChromeViewModel>, INavigationHandler, ICanChangeContent
    {
        private NavigationRegistry navigationRegistry;
        // Set only while SelectTabForFragment updates the tab bar, so any selection events raised
        // meanwhile are ignored by the item handlers instead of running tab navigation again.
        private bool preventTabFocusListener;
        private ViewContainer viewContainer;
        private BottomTabsBehaviour bottomTabsBehaviour;
        private AndroidX.ConstraintLayout.Widget.Guideline bottomTabsGuideline;
        private AndroidX.ConstraintLayout.Widget.ConstraintLayout bottomTabs;
        private AndroidX.ConstraintLayout.Widget.ConstraintLayout view;
        // The fragment of the top back stack entry, as set by SetCurrentFragment; ChangeContent
        // hides it before showing the next one.
        private BaseFragment currentFragment;
        private RecyclerView.RecycledViewPool recycledViewPool;
        private readonly bool navigationOnTabClickEnabled = true;
        // Fragment types resolved from the tabs' view model types; held as null rather than empty
        // when no tab resolves.
        private HashSet<Type> tabFragmentTypes;

        // Resolved from the locator on first use and then kept.
        private RecyclerView.RecycledViewPool RecycledViewPool => this.recycledViewPool ?? (this.recycledViewPool = Locator.Instance.Resolve<RecyclerView.RecycledViewPool>());

        // Built lazily; because an empty result is stored as null, every read retries the lookup
        // until at least one tab resolves.
        private HashSet<Type> TabFragmentTypes
        {
            get
            {
                if (this.tabFragmentTypes == null)
                {
                    this.FindTabFragmentTypes();
                }
                return this.tabFragmentTypes;
            }
        }

        // Orientation and screen size changes are declared in ConfigurationChanges, so they arrive
        // here instead of recreating the activity; the tab bar is re-measured and each
        // INotifyOrientationChange fragment is notified.
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            this.bottomTabsBehaviour.AdjustLayoutAndSize(this.bottomTabsGuideline);
            foreach (var fragment in this.SupportFragmentManager.Fragments)
            {
                if (fragment is INotifyOrientationChange notifyOrientationChange)
                {
                    notifyOrientationChange.OnOrientationChanged();
                }
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Setup runs only when the base leaves the state at Created. The event is removed
            // before it is added so repeated setup cannot subscribe the handler twice.
            if (this.CurrentActivityState == ActivityState.Created)
            {
                this.CreateDependencies();
                this.SetContentView(Resource.Layout.activity_chrome);
                this.bottomTabsGuideline = this.FindViewById<AndroidX.ConstraintLayout.Widget.Guideline>(Resource.Id.bottom_tabs_guideline);
                this.bottomTabs = this.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.bottom_tabs);
                this.bottomTabsBehaviour = new BottomTabsBehaviour(this.bottomTabs, this.ViewModel.TabItems);
                this.bottomTabsBehaviour.ItemSelected += this.OnNavigationItemSelected;
                this.bottomTabsBehaviour.ItemReselected += this.OnNavigationItemReselected;
                this.bottomTabsBehaviour.AdjustLayoutAndSize(this.bottomTabsGuideline);
                this.SupportFragmentManager.BackStackChanged -= this.OnFragmentBackStackChanged;
                this.SupportFragmentManager.BackStackChanged += this.OnFragmentBackStackChanged;
                this.RecycledViewPool.Clear();
            }
        }

        // The registry must exist before FindTabFragmentTypes and SelectTabForFragment use it.
        private void CreateDependencies()
        {
            if (this.navigationRegistry == null)
            {
                this.navigationRegistry = Locator.Instance.Resolve<NavigationRegistry>();
            }
        }

        // The view model is bound by now, so tab types are rebuilt and the current fragment is
        // re-read from the back stack. A pending launch URI is only handled, and the tab bar
        // enabled, once the activity is already resumed.
        protected override void BindActivity(Bundle savedInstanceState)
        {
            base.BindActivity(savedInstanceState);
            this.FindTabFragmentTypes();
            this.CheckRecreation();
            if (this.CurrentActivityState == ActivityState.Resumed)
            {
                this.HandleSavedOrIntentNavigation();
                if (this.bottomTabsBehaviour != null)
                {
                    this.bottomTabsBehaviour.Enabled = true;
                }
            }
        }

        // With SingleTask launch mode, later launches reach the running instance here; the
        // activity's Intent is replaced with the new one before navigation is handled.
        protected override void OnNewIntent(global::Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);
            this.Intent = intent;
            this.HandleSavedOrIntentNavigation();
        }

        protected override ChromeViewModel CreateViewModel()
        {
            if (this.ViewModel == null)
            {
                var viewModel = Locator.Instance.Resolve<ChromeViewModel>();
                this.SetViewModel(viewModel);
            }
            return this.ViewModel;
        }

        protected override void OnStart()
        {
            base.OnStart();
            AppCenterSetup.EnableDistribution();
        }

        // The tab bar accepts input only between OnResume and OnPause.
        protected override void OnResume()
        {
            this.bottomTabsBehaviour.Enabled = true;
            base.OnResume();
        }

        // The URI is cleared before processing so it is acted on once. With no current fragment
        // and no parsed protocol parts, the first tab is shown without calling ProcessDeepLink.
        // Otherwise ProcessDeepLink runs, and the first tab is shown only when it returns false.
        private void HandleSavedOrIntentNavigation()
        {
            if (this.LaunchUri == null)
            {
                return;
            }
            bool handled = false;
            ProtocolParts protocolParts;
            LaunchUriHelper.ParseProtocolParts(this.LaunchUri, out protocolParts);
            var launchUri = this.LaunchUri;
            this.LaunchUri = null;
            bool overrideNavigationForEmptyProtocolParts = false;
            if (this.currentFragment == null && protocolParts == null)
            {
                overrideNavigationForEmptyProtocolParts = true;
            }
            if (overrideNavigationForEmptyProtocolParts || (handled == false && !LaunchUriHelper.ProcessDeepLink(launchUri)))
            {
                handled = true;
            }
            if (handled)
            {
                this.AddFirstFragment();
            }
        }

        private void CheckRecreation()
        {
            this.SetCurrentFragment();
        }

        protected override void OnDestroy()
        {
            this.SupportFragmentManager.BackStackChanged -= this.OnFragmentBackStackChanged;
            this.bottomTabsBehaviour?.Dispose();
            this.viewContainer?.Dispose();
            this.bottomTabsGuideline = null;
            base.OnDestroy();
        }

        protected override void OnPause()
        {
            // Disabled before the base pause so no tab selection lands while the activity is in
            // the background.
            this.bottomTabsBehaviour.Enabled = false;
            base.OnPause();
        }

        // On the first tab, back finishes the activity. With a single back stack entry, the first
        // tab's view model name without "ViewModel" is compared to the entry name: for
        // HomeViewModel and entry SettingsFragment the entry is popped and the first tab selected;
        // for entry HomeFragment the activity finishes. Deeper stacks return false and are not
        // handled here.
        protected override bool OnBackPressedOverride()
        {
            if (this.ViewModel.SelectedTabIndex == 0)
            {
                this.FinishActivity();
                return true;
            }
            if (this.SupportFragmentManager.BackStackEntryCount == 1)
            {
                var tabItem = this.ViewModel.TabItems.First();
                var backStack = this.SupportFragmentManager.GetBackStackEntryAt(0);
                var name = tabItem?.ViewModelType?.Name?.Replace("ViewModel", string.Empty);
                if (!backStack.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase))
                {
                    this.SupportFragmentManager.PopBackStack(backStack.Name, (int)PopBackStackFlags.Inclusive);
                    this.bottomTabsBehaviour.SelectTabItem(tabItem);
                    return true;
                }
                else
                {
                    this.FinishActivity();
                    return true;
                }
            }
            return false;
        }

        // Uses the fragment's view model type, or asks the registry when the fragment has none,
        // and picks the tab owning that type directly or as a child type. A fragment matching no
        // tab leaves the selection unchanged.
        private void SelectTabForFragment(BaseFragment fragment)
        {
            if (fragment != null)
            {
                var newFragmentViewModelType = fragment.ViewModel?.GetType() ?? this.navigationRegistry.FindViewTypeForViewModelType(fragment.GetType());
                this.preventTabFocusListener = true;
                var selectedItem = this.ViewModel.TabItems.FirstOrDefault(i => i.ViewModelType == newFragmentViewModelType || i.ChildViewModelTypes != null && i.ChildViewModelTypes.Contains(newFragmentViewModelType));
                if (selectedItem != null)
                {
                    this.bottomTabsBehaviour.UpdateSelectedTabItem(selectedItem);
                    this.ViewModel.SelectedTabIndex = this.ViewModel.TabItems.IndexOf(selectedItem);
                }
                this.preventTabFocusListener = false;
            }
        }

        // A tab choice clears any pending launch URI so a later HandleSavedOrIntentNavigation does
        // not replay an older deep link over it.
        private void SetItem(TabItemDefinition item)
        {
            if (this.navigationOnTabClickEnabled && item != null)
            {
                this.ViewModel.TabSelectCommand.TryExecute(item);
                this.LaunchUri = null;
            }
        }

        // Delegates to the current fragment; returns false when there is none or it is not a
        // navigation handler.
        public bool HandleNavigation(Type viewModelType, object parameters = null, bool animated = true)
        {
            return (this.currentFragment as INavigationHandler)?.HandleNavigation(viewModelType, parameters, animated) ?? false;
        }

        public void OnNavigationItemSelected(object sender, TabItemDefinition item)
        {
            if (this.preventTabFocusListener)
            {
                return;
            }
            this.SetItem(item);
        }

        public void OnNavigationItemReselected(object sender, TabItemDefinition item)
        {
            if (this.preventTabFocusListener)
            {
                return;
            }
            this.SetItem(item);
        }

        // Tabs whose view model has no registered view type are skipped.
        private void FindTabFragmentTypes()
        {
            var result = new HashSet<Type>();
            if (this.ViewModel != null && !this.ViewModel.TabItems.IsNullOrEmpty())
            {
                foreach (var tabDefinition in this.ViewModel.TabItems)
                {
                    var fragmentTypeForTabDefinition = this.navigationRegistry.ResolveViewType(tabDefinition.ViewModelType);
                    if (fragmentTypeForTabDefinition != null)
                    {
                        result.Add(fragmentTypeForTabDefinition);
                    }
                }
            }
            this.tabFragmentTypes = result.IsNullOrEmpty() ? null : result;
        }

        // Shows the first tab type unless it is already the current fragment.
        private void AddFirstFragment()
        {
            var firstFragmentType = this.TabFragmentTypes?.FirstOrDefault();
            if (firstFragmentType != null && this.currentFragment?.GetType() != firstFragmentType)
            {
                this.ChangeContent(firstFragmentType);
            }
        }

        // Tab fragments are kept: created once, added hidden under their tag, and reused later,
        // with hub fragments reset to their first page. Other fragment types get a new instance on
        // every call. Asking for the current tab fragment returns it without a new back stack
        // entry.
        public BaseFragment ChangeContent(Type newFragmentType)
        {
            var isTabFragmentType = this.TabFragmentTypes.Contains(newFragmentType);
            var isCurrentFragmentType = this.currentFragment?.GetType() == newFragmentType;

            if (isTabFragmentType && isCurrentFragmentType)
            {
                return this.currentFragment;
            }

            // The tag is also the back stack entry name, which GetCurrentFragment uses to find the
            // fragment again.
            var newTag = this.GetFragmentTag(newFragmentType);
            BaseFragment newFragment;
            if (isTabFragmentType)
            {
                newFragment = (BaseFragment)this.SupportFragmentManager.FindFragmentByTag(newTag);
                if (newFragment == null)
                {
                    newFragment = (BaseFragment)Activator.CreateInstance(newFragmentType);
                    // Added hidden in its own transaction so the shared transaction below only
                    // needs to show it.
                    this.SupportFragmentManager.BeginTransaction().Add(Resource.Id.root_element, newFragment, newTag).Hide(newFragment).Commit();
                }
                else
                {
                    if (newFragment is IHubFragment hubFragment)
                    {
                        //reset view back to the first page
                        hubFragment.NavigateToFirstTab();
                    }
                }
            }
            else
            {
                newFragment = (BaseFragment)Activator.CreateInstance(newFragmentType);
            }

            var transaction = this.SupportFragmentManager.BeginTransaction();
            if (this.currentFragment != null)
            {
                transaction = transaction.Hide(this.currentFragment);
            }
            if (isTabFragmentType)
            {
                transaction.Show(newFragment);
            }
            else
            {
                transaction.Add(Resource.Id.root_element, newFragment, newTag);
            }
            // Executing pending transactions right away applies the change before returning.
            transaction.AddToBackStack(newTag).Commit();
            this.SupportFragmentManager.ExecutePendingTransactions();

            return newFragment;
        }

        private string GetFragmentTag(Type fragmentType)
        {
            return fragmentType.Name;
        }

        private void OnFragmentBackStackChanged(object sender, EventArgs args)
        {
            this.SetCurrentFragment();
        }

        // An empty back stack falls back to the first tab; its ChangeContent adds an entry, and
        // the resulting back stack change calls this again with a fragment to find.
        private void SetCurrentFragment()
        {
            var fragment = this.GetCurrentFragment();
            if (fragment != null)
            {
                this.currentFragment = fragment;
                this.SelectTabForFragment(this.currentFragment);
                if (this.currentFragment is INotifyNavigatedTo notifyNavigatedTo)
                {
                    notifyNavigatedTo.OnNavigatedTo();
                }
            }
            else
            {
                this.AddFirstFragment();
            }
        }

        // Entry names are fragment tags, so the top entry's fragment is looked up by that name.
        private BaseFragment GetCurrentFragment()
        {
            if (this.SupportFragmentManager.BackStackEntryCount > 0)
            {
                var entry = this.SupportFragmentManager.GetBackStackEntryAt(this.SupportFragmentManager.BackStackEntryCount - 1);
                return (BaseFragment)this.SupportFragmentManager.FindFragmentByTag(entry.Name);
            }
            return null;
        }

        // Only BaseFragment instances receive the trim request.
        protected override void TrimMemoryWhereAvailable()
        {
            foreach (var fragment in this.SupportFragmentManager.Fragments.OfType<BaseFragment>())
            {
                fragment.OnTrimMemory();
            }
        }
    }
}
