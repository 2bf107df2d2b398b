/*
 * Shows a page in a web view under an optional title and address line. The view model is set up
 * with the data store before binding. BindFragment then fills the two text views and loads the
 * view model's Url with its CustomHeaders.
 */
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.DataStore;
using Shared.Core.ViewModels;

namespace Shared.Android.Views
{
    /// <summary>
    /// The in-app browser: a web view loading the page, under its title or its address.
    /// </summary>
    public class WebContentFragment : BaseFragment<WebContentViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_web_content;

        protected override void InitializeViewWithViewModel(Bundle savedInstanceState)
        {
            this.ViewModel.Init(Locator.Instance.Resolve<IDataStore>());
        }

        protected override void BindFragment(Bundle savedInstanceState)
        {
            var title = this.View.FindViewById<TextView>(Resource.Id.web_title);
            var url = this.View.FindViewById<TextView>(Resource.Id.web_url);
            title.Text = this.ViewModel.Title;
            // A null or empty title hides the title line entirely.
            title.Visibility = string.IsNullOrEmpty(this.ViewModel.Title) ? ViewStates.Gone : ViewStates.Visible;
            url.Text = this.ViewModel.Url;
            // The address line depends only on ShowUrl, not on whether Url is empty.
            url.Visibility = this.ViewModel.ShowUrl ? ViewStates.Visible : ViewStates.Gone;
            // Loads the page on each bind, sending CustomHeaders with the request.
            this.View.FindViewById<WebView>(Resource.Id.web_view).LoadUrl(this.ViewModel.Url, this.ViewModel.CustomHeaders);
        }
    }
}
