/*
 * Tests the page that shows web content, which takes its URL and title from a navigation parameter
 * stored in the data store. Publisher URLs come back with a chromeless-mode and dark-theme query
 * added, and the page URL is hidden only when a title is given. Other URLs come back unchanged
 * with the URL shown, and a null parameter leaves Url null.
 */
using System.Threading.Tasks;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.DataStore;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.Infrastructure.Themes;
using Shared.Core.ViewModels;
using Xunit;

namespace App.Tests
{
    public class WebContentTests
    {
        /// <summary>
        /// The theme is forced to Dark so every expected URL ends in theme=dark. The parameter is
        /// stored before Init, which is the call that reads it from the data store.
        /// </summary>
        private static async Task<WebContentViewModel> OpenAsync(string url, string title)
        {
            await TestEnvironment.StartAsync();
            Locator.Instance.Resolve<IThemeSettings>().CurrentTheme = Themes.Dark;
            var dataStore = Locator.Instance.Resolve<IDataStore>();
            dataStore.SetNavigationParameter(new WebContentNavigationParameters { Url = url, Title = title });
            var page = Locator.Instance.Resolve<WebContentViewModel>();
            page.Init(dataStore);
            return page;
        }

        [Fact]
        public async Task FirstPartyPagesGetTheChromelessThemeAndOthersLoadAsGiven()
        {
            var own = await OpenAsync("https://sample-publisher.example/powerbi/", "Title");
            Assert.Equal("https://sample-publisher.example/powerbi/?mode=chromeless&theme=dark", own.Url);
            Assert.False(own.ShowUrl);
            // The same publisher URL with a null title sets ShowUrl to true, so hiding the URL
            // depends on the title.
            Assert.True((await OpenAsync("https://sample-publisher.example/powerbi/", null)).ShowUrl);

            var other = await OpenAsync("https://example.org/a?x=1", "Title");
            Assert.Equal("https://example.org/a?x=1", other.Url);
            Assert.True(other.ShowUrl);

            // Storing null as the parameter before Init leaves the page with no URL at all.
            Locator.Instance.Resolve<IDataStore>().SetNavigationParameter(null);
            var none = Locator.Instance.Resolve<WebContentViewModel>();
            none.Init(Locator.Instance.Resolve<IDataStore>());
            Assert.Null(none.Url);
        }

        [Fact]
        public async Task AQueryIsKeptWhenTheThemeIsAppended()
        {
            // Because x=1 is already present, the added pair is joined with "&" rather than the
            // "?" seen in the first test.
            var page = await OpenAsync("https://sample-publisher.example/a?x=1", "Title");
            Assert.Equal("https://sample-publisher.example/a?x=1&mode=chromeless&theme=dark", page.Url);
        }
    }
}
