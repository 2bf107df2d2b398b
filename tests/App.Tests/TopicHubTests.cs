/*
 * Checks per-topic content: community feeds by topic, by search and by address, plus the topic
 * detail hub. The hub builds one page per known service for its topic, raises PagesUpdated on each
 * start, hands concurrent follow calls the same task and loads nothing without a topic.
 * StartWithTopicAsync runs startup, clears the navigator and fetches one topic by id; Single
 * throws if the id is missing or repeated.
 */
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Plugins.Communities.ViewModels;
using Plugins.Learning.ViewModels;
using Plugins.News.ViewModels;
using Plugins.People.ViewModels;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Favorites;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.Infrastructure.Services;
using Shared.Core.Infrastructure.Settings;
using Shared.Core.Infrastructure.Topics;
using Shared.Core.Models;
using Shared.Core.ViewModels;
using Shared.Core.ViewModels.Content;
using Xunit;

namespace App.Tests
{
    [Collection("ContentApi")]
    public class TopicHubTests
    {
        private static async Task<Topic> StartWithTopicAsync(string id)
        {
            await TestEnvironment.StartAsync();
            Locator.Instance.RegisterInstance<INavigator>(null);
            return (await Locator.Instance.Resolve<ITopicsManager>().GetTopicsAsync()).Single(t => t.Id == id);
        }

        private static string[] Titles(BaseCardsViewModel page) => page.Cards.Select(c => c.Content.Title).ToArray();

        [Fact]
        public async Task CommunityFeedsOfATopicASearchAndAnAddress()
        {
            await StartWithTopicAsync("sql");
            var topicPage = Locator.Instance.Resolve<CommunityCardsViewModel>();
            // Init with a topic id limits the community feed to that topic, giving one meetup plus
            // the contribution card.
            topicPage.Init("sql");
            await topicPage.StartAsync();
            Assert.Equal(new[] { "City SQL Meetup", "Missing something in Communities?" }, Titles(topicPage));

            var search = Locator.Instance.Resolve<CommunitySearchViewModel>();
            search.SearchText = "meetup";
            await search.StartAsync();
            Assert.Equal("City SQL Meetup", Titles(search).Single(t => !t.StartsWith("Missing")));
            // Whitespace search text leaves no cards, the same as in the learning search.
            search.SearchText = " ";
            await search.StartAsync();
            Assert.Empty(search.Cards);

            var url = "https://powerbi.p.rapidapi.com/communities/any/thing";
            Assert.True(Locator.Instance.Resolve<IServicesManager>().CanHandleUrl(url, out var pageType));
            // The page type comes from the services manager's URL match, is resolved through the
            // locator and is then given the address.
            var addressPage = (CommunityUrlViewModel)Locator.Instance.Resolve(pageType);
            addressPage.Init(url);
            await addressPage.StartAsync();
            Assert.Equal(6, addressPage.Cards.Count);
        }

        [Fact]
        public async Task TopicHubHasOnePagePerKnownServiceAndFollowingPersists()
        {
            var topic = await StartWithTopicAsync("mixed");
            var hub = Locator.Instance.Resolve<TopicDetailViewModel>();
            hub.Init(topic);
            var updates = 0;
            // Counts PagesUpdated: two starts give 2, while the page instances stay the same.
            hub.PagesUpdated += (sender, args) => updates++;
            await hub.StartAsync();

            // The mixed topic gets Learning, News and People pages in that order, with the first
            // one current.
            Assert.Equal(new[] { typeof(LearningCardsViewModel), typeof(NewsCardsViewModel), typeof(PeopleCardsViewModel) }, hub.Pages.Select(p => p.GetType()));
            Assert.Equal(new[] { "Learning", "News", "People" }, hub.Pages.Cast<ITitleProvider>().Select(p => p.Title));
            Assert.Same(hub.Pages[0], hub.CurrentPage);
            var firstPages = hub.Pages.ToList();
            await hub.StartAsync();
            Assert.Equal(2, updates);
            Assert.Equal(firstPages, hub.Pages);

            Task first, second;
            // Both follow calls are made while the settings file lock is held, so the first is
            // still pending when the second arrives, and the test expects the same task back.
            lock (typeof(CrossSettingsContainer).GetField("FileLock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
            {
                first = hub.AddRemoveTopicAsync();
                second = hub.AddRemoveTopicAsync();
            }

            Assert.Same(first, second);
            await first;
            Assert.True(hub.IsUserFollowing);
            Assert.True(new FavoritesManager().IsFavorite("mixed", FavoriteType.Topic));
            // A call after the first one has completed starts a new toggle, which unfollows the
            // topic.
            await hub.AddRemoveTopicAsync();
            Assert.False(new FavoritesManager().IsFavorite("mixed", FavoriteType.Topic));
        }

        [Fact]
        public async Task EachPageOfATopicLoadsThatTopicsCardsAndSelectionMovesToOnePage()
        {
            var topic = await StartWithTopicAsync("power-bi");
            var hub = Locator.Instance.Resolve<TopicDetailViewModel>();
            hub.Init(topic);
            await hub.StartAsync();

            var news = (NewsCardsViewModel)hub.Pages[1];
            await news.StartAsync();
            Assert.NotEmpty(news.Cards);
            Assert.Equal(ContentCardType.Contribution, news.Cards.Last().CardType);
            // Every card except the trailing contribution card carries the News service name.
            Assert.Equal(news.Cards.Count - 1, news.Cards.Count(c => c.ServiceName == "News"));

            hub.CurrentPage = news;
            // Setting CurrentPage to news leaves it as the only selected page.
            Assert.Equal(new[] { news }, hub.Pages.OfType<ISelectableViewModel>().Where(p => p.IsSelected));
        }

        [Fact]
        public async Task AHubWithoutATopicFailsToLoadAndDoesNotRetry()
        {
            await TestEnvironment.StartAsync();
            var hub = Locator.Instance.Resolve<TopicDetailViewModel>();
            var updates = 0;
            hub.PagesUpdated += (sender, args) => updates++;

            // Without Init the hub has no topic. Both starts leave no pages and raise no update,
            // so the failed load is not retried.
            await hub.StartAsync();
            await hub.StartAsync();

            Assert.Empty(hub.Pages);
            Assert.Equal(0, updates);
        }
    }
}
