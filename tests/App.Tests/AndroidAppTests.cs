/*
 * Drives the app end to end. Each test launches it through TestEnvironment.LaunchApp, which
 * returns the printed screen. It then clicks, presses Back or rotates through Device, and checks
 * the printed text or the activity's state. The saved service order is shared state: the first
 * test waits for it, moves "news" first, relaunches to see the new order, and moves "learning"
 * back at the end.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using AndroidHost;
using Shared.Android.Views;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Services;
using Shared.Core.Infrastructure.Settings;
using Shared.Core.ViewModels;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other.
    /// </summary>
    [Collection("ContentApi")]
    public class AndroidAppTests
    {
        private static ChromeActivity Chrome => (ChromeActivity)Device.TopActivity;

        private static string Start(string uri = null) => TestEnvironment.LaunchApp(uri);

        [Fact]
        public async Task TheAppStartsOnExploreWithTheServicesInTheSavedOrderAndSwitchesTabs()
        {
            Start();
            // SpinUntil's result is ignored, so if the order setting does not appear within 5000
            // ms the test still goes on to reorder.
            SpinWait.SpinUntil(() => new CrossSettingsContainer("services").GetValueOrDefault("order", null) != null, 5000);
            await Locator.Instance.Resolve<IServicesManager>().ReorderServicesAsync("news");

            var screen = Start();
            Assert.Contains("TextView \"Explore\" selected", screen);
            Assert.True(screen.IndexOf("\"News\"") < screen.IndexOf("\"Learning\""));

            Assert.True(Device.Click("Me"));
            screen = Device.PrintScreen();
            Assert.Contains("TabView \"Overview\" selected", screen);
            Assert.Contains("\"Report feedback\"", screen);
            Assert.Contains("TextView \"Me\" selected", screen);

            Assert.True(Device.Click("Explore"));
            Assert.Contains("TabView \"Services\" selected", Device.PrintScreen());
            await Locator.Instance.Resolve<IServicesManager>().ReorderServicesAsync("learning");
        }

        [Fact]
        public void BackReturnsToTheFirstTabThenFinishesAndReselectingAddsNoEntry()
        {
            Start();
            // Clicking the tab that is already selected must leave the back stack count unchanged.
            var entries = Chrome.SupportFragmentManager.BackStackEntryCount;
            Device.Click("Explore");
            Assert.Equal(entries, Chrome.SupportFragmentManager.BackStackEntryCount);

            Device.Click("Me");
            Device.PressBack();
            Assert.Contains("TextView \"Explore\" selected", Device.PrintScreen());

            Device.PressBack();
            Assert.Empty(Device.Activities);
        }

        [Fact]
        public void RotatingRelaysTheTabBar()
        {
            // The text is what the Guideline stub prints after SetGuidelinePercent; rotation must
            // change it while keeping the same activity instance.
            Assert.Contains("percent=0.92", Start());
            Device.Rotate();
            Assert.Contains("percent=0.85", Device.PrintScreen());
            Assert.Same(Chrome, Device.Activities[0]);
        }

        [Fact]
        public void AHubPageOfAnUnknownTypeThrows()
        {
            Start();
            var hub = new UnknownPageHub();
            Assert.Throws<ArgumentException>(() => hub.GetPage(Chrome));
        }

        /// <summary>
        /// Subclassing reaches viewPagerAdapter and GetFragment from ExploreHubFragment; the single
        /// page is itself a MyHubViewModel, which GetFragment(0) is expected to reject with
        /// ArgumentException.
        /// </summary>
        private class UnknownPageHub : ExploreHubFragment
        {
            public BaseFragment GetPage(ChromeActivity activity)
            {
                var hub = new MyHubViewModel();
                hub.Pages.Add(new MyHubViewModel());
                this.viewPagerAdapter = new HubFragmentAdapter(activity, activity.SupportFragmentManager, new AndroidX.ViewPager.Widget.ViewPager(activity), hub, this.GetFragment);
                return this.GetFragment(0);
            }
        }
    }
}
