/*
 * Drives the Android app through the Device host API to check deep links, the settings screen
 * items, the theme switch and the confirm dialog. Results are read from the printed screen text,
 * the started intents and the hub fragment's view model. Each test begins with
 * TestEnvironment.LaunchApp, which resets the device and launches the app. Later steps act on
 * whichever activity is on top at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using AndroidHost;
using Shared.Android.Views;
using Shared.Core.ViewModels;
using Shared.Core.ViewModels.Settings;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Joining the ContentApi collection makes xUnit create ContentApiFixture first, so
    /// CONTENT_API_URL is set before the app starts.
    /// </summary>
    [Collection("ContentApi")]
    public class AndroidScreenTests
    {
        /// <summary>
        /// The cast throws InvalidCastException if another activity, such as the dialog activity,
        /// is on top.
        /// </summary>
        private static ChromeActivity Chrome => (ChromeActivity)Device.TopActivity;

        /// <summary>
        /// Delivers a VIEW intent for the URI to the app that is already running, without a new
        /// launch.
        /// </summary>
        private static void Open(string uri) => Device.Deliver(new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri)));

        [Fact]
        public void DeepLinksOpenSettingsAtItsSectionAndTopicsWhileRunning()
        {
            // The Section query value becomes the settings page's InitialScroll, which is checked
            // on the hub's first page below.
            var screen = TestEnvironment.LaunchApp("chrome://powerbi/settings?Section=Settings");
            Assert.Contains("TabView \"Overview\" selected", screen);
            Assert.Contains("RecyclerView #list scrolled to 3", screen);
            var myHub = (MyHubFragment)Chrome.SupportFragmentManager.FindFragmentByTag(nameof(MyHubFragment));
            Assert.Equal("Settings", ((SettingsViewModel)((MyHubViewModel)myHub.ViewModel).Pages[0]).InitialScroll);

            // Moving to Explore first means the topics link must change the tab by itself while
            // the app runs.
            Device.Click("Explore");
            Open("chrome://powerbi/topics");
            Assert.Contains("TabView \"Follow topics\" selected", Device.PrintScreen());

            // A path with no matching page leaves the current Explore tab selected.
            Open("chrome://powerbi/nothing");
            Assert.Contains("TextView \"Explore\" selected", Device.PrintScreen());
        }

        [Theory]
        [InlineData("chrome://powerbi/")]
        [InlineData("https://example.org/")]
        public void ALinkWithNoPageShowsTheFirstTab(string uri)
        {
            Assert.Contains("TextView \"Explore\" selected", TestEnvironment.LaunchApp(uri));
        }

        [Fact]
        public void APendingLinkRunsOnce()
        {
            TestEnvironment.LaunchApp("chrome://powerbi/topics");
            Device.Click("Explore");
            // Recreating the activity after the user moved away checks that the topics link
            // launched with is not handled a second time.
            Device.TopActivity.Recreate();
            Device.RunUntilIdle();
            Assert.Contains("TextView \"Explore\" selected", Device.PrintScreen());
        }

        [Fact]
        public void SettingsItemsOpenTheBrowserTheNotificationSettingsAndSwitchTheTheme()
        {
            TestEnvironment.LaunchApp("chrome://powerbi/settings?Section=Account");
            Device.Click("Report feedback");
            Assert.Contains("WebView #web_view https://sample-publisher.example/powerbi/contributing/?mode=chromeless&theme=dark", Device.PrintScreen());

            Device.PressBack();
            Device.Click("Notifications");
            var intent = Device.StartedIntents.Last();
            Assert.Equal("android.settings.APP_NOTIFICATION_SETTINGS", intent.Action);
            Assert.Equal("app", intent.GetStringExtra("android.provider.extra.APP_PACKAGE"));

            // Turning the switch off restarts the activity in the light theme, and the fresh
            // launch after it shows the choice was stored.
            Device.Click("Dark theme");
            Assert.StartsWith("ChromeActivity (Theme.Light)", Device.PrintScreen());
            Assert.Contains("Switch #item_switch off", Device.PrintScreen());
            Assert.StartsWith("ChromeActivity (Theme.Light)", TestEnvironment.LaunchApp());
            // Switches back so the dark theme seen at the start of this test is restored.
            Device.Click("Me");
            Device.Click("Dark theme");
        }

        [Fact]
        public void TheConfirmDialogShowsItsTextsAndReportsEachButton()
        {
            TestEnvironment.LaunchApp();
            var results = new List<string>();
            // Collects each result as key and boolean, so the order of answers can be compared at
            // the end.
            DialogActivity.OnDialogResult += (sender, args) => results.Add(args.ResultKey + " " + args.Result);

            foreach (var button in new[] { "Yes", "No" })
            {
                DialogActivity.CreateDialogActivity(Device.TopActivity, "Remove?", "It goes for good.", "Yes", "No", "remove");
                Device.RunUntilIdle();
                // The dialog prints its buttons with No before Yes.
                Assert.Contains("AlertDialog\n  TextView \"Remove?\"\n  TextView \"It goes for good.\"\n  Button \"No\"\n  Button \"Yes\"", Device.PrintScreen());
                Assert.True(Device.Click(button));
                Assert.IsType<ChromeActivity>(Device.TopActivity);
            }

            // Yes reports True and No reports False, in click order.
            Assert.Equal(new[] { "remove True", "remove False" }, results);
        }
    }
}
