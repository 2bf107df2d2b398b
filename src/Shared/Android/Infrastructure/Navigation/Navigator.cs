using System;
using System.Linq;
using Android.Content;
using Android.Provider;
using Shared.Android.Infrastructure.Helpers;
using Shared.Android.Views;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.DataStore;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.ViewModels;

namespace Shared.Android.Infrastructure.Navigation
{
    /// <summary>
    /// Navigation on Android: the current activity may handle a page itself; otherwise it shows the
    /// page's fragment, which may then select the page. Addresses open the in-app browser.
    /// </summary>
    public class Navigator : INavigator
    {
        private readonly IDataStore dataStore;
        private readonly NavigationRegistry navigationRegistry;

        public Navigator(IDataStore dataStore, NavigationRegistry navigationRegistry)
        {
            this.dataStore = dataStore;
            this.navigationRegistry = navigationRegistry;
        }

        public void NavigateTo(Type viewModelType, object parameters = null, string title = null)
        {
            this.dataStore.SetNavigationParameter(parameters);
            var activity = CurrentActivity.Activity;
            activity.RunOnUiThread(() =>
            {
                if ((activity as INavigationHandler)?.HandleNavigation(viewModelType, parameters) != true)
                {
                    var fragment = (activity as ICanChangeContent)?.ChangeContent(this.navigationRegistry.ResolveViewType(viewModelType));
                    if (fragment is INavigationHandler handler && !handler.HandleNavigation(viewModelType, parameters) && fragment.ViewModel is IHubViewModel hub && hub.Pages.Count == 0)
                    {
                        this.SelectPageOnceLoaded(hub, viewModelType);
                    }
                }
            });
        }

        /// <summary>
        /// A new hub gets its pages on its first start; the page asked for becomes its current
        /// page then, which its pager shows once bound.
        /// </summary>
        private void SelectPageOnceLoaded(IHubViewModel hub, Type viewModelType)
        {
            EventHandler onPagesUpdated = null;
            onPagesUpdated = (sender, args) =>
            {
                hub.PagesUpdated -= onPagesUpdated;
                hub.CurrentPage = hub.Pages.FirstOrDefault(page => page.GetType() == viewModelType) ?? hub.CurrentPage;
            };
            hub.PagesUpdated += onPagesUpdated;
        }

        public void NavigateTo(Uri uri, string title = null)
        {
            this.NavigateTo(typeof(WebContentViewModel), new WebContentNavigationParameters { Url = uri.ToString(), Title = title }, title);
        }

        /// <summary>
        /// Opens the system's notification settings of this app.
        /// </summary>
        public void NavigateToNotificationSettings(object source)
        {
            var context = CurrentActivity.Activity;
            var intent = new Intent(Settings.ActionAppNotificationSettings);
            intent.PutExtra(Settings.ExtraAppPackage, context.PackageName);
            context.StartActivity(intent);
        }
    }
}
