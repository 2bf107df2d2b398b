/*
 * Feeds a hub view model's pages into a ViewPager and keeps the pager's page and the hub's
 * CurrentPage in step. GetItem builds each fragment with the getFragment callback and gives it the
 * page's view model, and titles come from pages that implement ITitleProvider. A PagesUpdated
 * event refreshes the pager on the UI thread, and a page swipe writes the new page back into
 * hub.CurrentPage. On the first FinishUpdate the pager jumps to the hub's current page. Dispose
 * removes both event handlers.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Shared.Android.Infrastructure.Extensions;
using Shared.Core.ViewModels;

namespace Shared.Android.Views
{
    /// <summary>
    /// Pager adapter over a hub's pages: each page's fragment comes from getFragment and gets that
    /// page's view model; titles come from the pages; the shown page is the hub's current page.
    /// </summary>
    public class HubFragmentAdapter : FragmentStatePagerAdapter
    {
        private readonly Activity activity;
        private readonly ViewPager viewPager;
        private readonly IHubViewModel hub;
        private readonly Func<int, BaseFragment> getFragment;
        /// <summary>
        /// False until the first FinishUpdate, so the jump to the current page happens only once.
        /// </summary>
        private bool attached;

        public HubFragmentAdapter(Activity activity, FragmentManager fragmentManager, ViewPager viewPager, IHubViewModel hub, Func<int, BaseFragment> getFragment)
            : base(fragmentManager, 1)
        {
            this.activity = activity;
            this.viewPager = viewPager;
            this.hub = hub;
            this.getFragment = getFragment;
            hub.PagesUpdated += this.OnPagesUpdated;
            viewPager.PageSelected += this.OnPageSelected;
        }

        public IList<IViewModel> Pages => this.hub.Pages;

        public IViewModel CurrentPage => this.hub.CurrentPage;

        public override int Count => this.hub.Pages.Count;

        public override Fragment GetItem(int position)
        {
            var fragment = this.getFragment(position);
            // The view model is set on the fragment before it is returned, so the fragment has it
            // when its views are created.
            fragment.ViewModel = this.hub.Pages[position];
            return fragment;
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            // A page that is not an ITitleProvider, or that has a null title, gets an empty title.
            return new Java.Lang.String((this.hub.Pages[position] as ITitleProvider)?.Title ?? string.Empty);
        }

        /// <summary>
        /// Once the pager has taken this adapter, it moves to the hub's current page.
        /// </summary>
        public override void FinishUpdate(ViewGroup container)
        {
            base.FinishUpdate(container);
            var index = this.hub.Pages.IndexOf(this.hub.CurrentPage);
            // Index 0 is already shown and -1 means the current page is not in the list, so no
            // move is made in either case. With pages [A, B, C] and B current, index 1 is posted.
            if (!this.attached && index > 0)
            {
                // The move is posted to the main looper so it runs after the current update pass,
                // and false turns off the scroll animation.
                new Handler(Looper.MainLooper).Post(() => this.viewPager.SetCurrentItem(index, false));
            }

            this.attached = true;
        }

        protected override void Dispose(bool disposing)
        {
            this.hub.PagesUpdated -= this.OnPagesUpdated;
            this.viewPager.PageSelected -= this.OnPageSelected;
            base.Dispose(disposing);
        }

        private void OnPagesUpdated(object sender, EventArgs args)
        {
            this.activity.RunOnUiThreadIfNotDestroyed(this.NotifyDataSetChanged);
        }

        private void OnPageSelected(object sender, ViewPager.PageSelectedEventArgs args)
        {
            // Sets the hub's CurrentPage from the swiped position, the reverse of the jump in
            // FinishUpdate.
            this.hub.CurrentPage = this.hub.Pages[args.Position];
        }
    }
}
