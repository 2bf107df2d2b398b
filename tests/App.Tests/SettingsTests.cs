/*
 * Tests the settings page view model with RecordingNavigator in place of the app navigator. It
 * covers the two sections, where each item navigates, the dark-theme toggle and its persistence,
 * the rebuild after a market change, the Section query parameter and the bounds checks on the
 * update events. RecordingNavigator turns each navigation into a string in Calls, so the order of
 * navigations can be compared as a list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Launch;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.Infrastructure.Themes;
using Shared.Core.ViewModels.Settings;
using Shared.Core.ViewModels.Topics;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Records the navigations asked of it, as text.
    /// </summary>
    public sealed class RecordingNavigator : INavigator
    {
        public List<string> Calls { get; } = new List<string>();

        /// <summary>
        /// Type navigations record only the type name and drop the parameters and title.
        /// </summary>
        public void NavigateTo(Type viewModelType, object parameters = null, string title = null) => this.Calls.Add(viewModelType.Name);

        public void NavigateTo(Uri uri, string title = null) => this.Calls.Add(uri.ToString());

        public void NavigateToNotificationSettings(object source) => this.Calls.Add("notifications");
    }

    public class SettingsTests
    {
        private static async Task<(SettingsViewModel, RecordingNavigator)> StartSettingsAsync()
        {
            await TestEnvironment.StartAsync();
            var navigator = new RecordingNavigator();
            // The recorder is registered before the page is resolved, so a page that takes
            // INavigator from the locator gets the recorder.
            Locator.Instance.RegisterInstance<INavigator>(navigator);
            var settings = Locator.Instance.Resolve<SettingsViewModel>();
            await settings.StartAsync();
            return (settings, navigator);
        }

        [Fact]
        public async Task SettingsListsTwoSectionsNavigatesTogglesTheThemeAndFollowsTheMarket()
        {
            var (settings, navigator) = await StartSettingsAsync();
            // Each section prints as key:count: two Account items and three Settings items.
            Assert.Equal(new[] { "Account:2", "Settings:3" }, settings.Sections.Select(s => s.Key + ":" + s.Items.Count));

            // Items without a NavigationCommand are skipped, so only the navigating items run, in
            // section order.
            foreach (var item in settings.Sections.SelectMany(s => s.Items).Where(i => i.NavigationCommand != null))
            {
                item.NavigationCommand.Execute(null);
            }

            var urls = Locator.Instance.Resolve<Shared.Core.Infrastructure.URLs.IUrls>();
            // Four navigations in item order: the topics page, the feedback URL, notification
            // settings and the contact URL.
            Assert.Equal(new[] { nameof(TopicCardsViewModel), urls.FeedbackReportUrl, "notifications", urls.ContactInfoUrl }, navigator.Calls);

            var themes = Locator.Instance.Resolve<IThemeSettings>();
            // The first item of the second section is the dark-theme toggle, and its ToggleValue
            // must track whether the theme is Dark.
            var dark = settings.Sections[1].Items[0];
            var before = themes.CurrentTheme;
            dark.ToggleCommand.Execute(null);
            Assert.NotEqual(before, themes.CurrentTheme);
            Assert.Equal(themes.CurrentTheme == Themes.Dark, dark.ToggleValue());
            // A new ThemeSettings built over the same configuration sees the toggled theme, which
            // shows the choice was saved.
            Assert.Equal(themes.CurrentTheme, new ThemeSettings(Locator.Instance.Resolve<IConfigurationManager>()).CurrentTheme);

            var rebuilt = 0;
            settings.SectionsUpdated += (sender, args) => rebuilt++;
            // After switching the UI culture to de-DE, a locale change should rebuild the sections
            // exactly once and move the market to de-de.
            CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
            await Locator.Instance.Resolve<IMarketChangeService>().OnLocaleChangedAsync();
            Assert.Equal(1, rebuilt);
            Assert.Equal("de-de", Locator.Instance.Resolve<IConfigurationManager>().Custom.GetString("Market"));

            // Without a Section query InitialScroll stays null; with Section=Settings it takes
            // that value.
            LaunchUriHelper.ParseProtocolParts(new Uri("chrome://powerbi/settings"), out var parts);
            settings.Init(parts);
            Assert.Null(settings.InitialScroll);

            LaunchUriHelper.ParseProtocolParts(new Uri("chrome://powerbi/settings?Section=Settings"), out parts);
            settings.Init(parts);
            Assert.Equal("Settings", settings.InitialScroll);
        }

        [Fact]
        public async Task SectionIndexesOutsideTheRangeRaiseNothing()
        {
            var (settings, _) = await StartSettingsAsync();
            var raised = new List<string>();
            settings.SectionUpdated += s => raised.Add("section " + s);
            settings.ItemUpdated += (s, i) => raised.Add("item " + s + "," + i);
            // The non-public update raisers are reached by reflection so that out-of-range indexes
            // can be fed to them.
            var onSection = typeof(BaseSettingsViewModel).GetMethod("OnSectionUpdated", BindingFlags.NonPublic | BindingFlags.Instance);
            var onItem = typeof(BaseSettingsViewModel).GetMethod("OnItemUpdated", BindingFlags.NonPublic | BindingFlags.Instance);

            // With two sections, indexes -1 and 2 are dropped and only 1 raises.
            foreach (var section in new[] { -1, 2, 1 })
            {
                onSection.Invoke(settings, new object[] { section });
            }

            // Account has 2 items and Settings has 3, so among these pairs only (1, 2) is in
            // range, for example (0, 2) falls one past Account's last item.
            foreach (var (section, item) in new[] { (-1, 0), (2, 0), (0, 2), (1, -1), (1, 2) })
            {
                onItem.Invoke(settings, new object[] { section, item });
            }

            Assert.Equal(new[] { "section 1", "item 1,2" }, raised);
        }

        [Fact]
        public async Task TheThemeToggleMarksTheSectionsForARebuild()
        {
            var (settings, _) = await StartSettingsAsync();
            var rebuilt = 0;
            settings.SectionsUpdated += (sender, args) => rebuilt++;

            // A second StartAsync with nothing changed raises no rebuild.
            await settings.StartAsync();
            Assert.Equal(0, rebuilt);

            // Toggling the theme marks the sections stale, so the next StartAsync rebuilds them
            // once.
            settings.Sections[1].Items[0].ToggleCommand.Execute(null);
            await settings.StartAsync();
            Assert.Equal(1, rebuilt);
        }
    }
}
