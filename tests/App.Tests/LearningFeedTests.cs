/*
 * Checks the learning card pages against the ContentApi server: paging of the main feed, narrowing
 * by followed topics, a single-topic feed, word search and opening a feed from an address.
 * StartPageAsync runs app startup, clears the navigator and resolves the page. It then applies the
 * caller's setup before StartAsync and asserts there was no error, so Init or SearchText always
 * affects the first load.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugins.Learning.ViewModels;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Favorites;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.Infrastructure.Services;
using Shared.Core.Infrastructure.Topics;
using Shared.Core.ViewModels.Content;
using Xunit;

namespace App.Tests
{
    [Collection("ContentApi")]
    public class LearningFeedTests
    {
        private static async Task<T> StartPageAsync<T>(Action<T> init = null) where T : BaseCardsViewModel
        {
            await TestEnvironment.StartAsync();
            // Registers null for INavigator, which replaces any recording navigator an earlier
            // test left in the locator.
            Locator.Instance.RegisterInstance<INavigator>(null);
            var page = Locator.Instance.Resolve<T>();
            init?.Invoke(page);
            await page.StartAsync();
            Assert.Null(page.ErrorContext.Error);
            return page;
        }

        private static string[] Titles(BaseCardsViewModel page) => page.Cards.Select(c => c.Content.Title).ToArray();

        [Fact]
        public async Task MainFeedPagesToTenCardsThenLoadsMoreUpToTheContributionCard()
        {
            // Standard error is captured so the log lines about the bad resource link and loading
            // more can be checked.
            var log = new StringWriter();
            Console.SetError(log);
            var page = await StartPageAsync<LearningCardsViewModel>();

            // The first load gives 12 cards and still allows more. The next load brings the total
            // to 16, ends with the contribution card and stops paging.
            Assert.Equal(12, page.Cards.Count);
            Assert.True(page.CanLoadMore);
            Assert.Contains(page.Cards, c => c.CardType == ContentCardType.FeaturedContent && c.FeaturedMessage != null);
            Assert.Contains(page.Cards, c => c.CardType == ContentCardType.FeaturedContent && c.Content.ContentType == Shared.Core.Models.ContentType.Collection);
            Assert.Contains(page.Cards, c => c.ThumbnailScaleType == ImageScaleType.FitCenter);
            Assert.Contains(page.Cards, c => c.Content.Subtitle == "🕒 2 h • $19");
            // A resource whose link does not parse is logged, and the page still loads without
            // error.
            Assert.Contains("Failed to create uri for the learning resource not a url", log.ToString());

            await page.LoadNextPageAsync();

            Assert.Equal(16, page.Cards.Count);
            Assert.Equal(ContentCardType.Contribution, page.Cards.Last().CardType);
            Assert.False(page.CanLoadMore);
            Assert.Contains("LoadMoreContent learning", log.ToString());
        }

        [Fact]
        public async Task FavouriteLearningTopicsNarrowTheMainFeed()
        {
            await TestEnvironment.StartAsync();
            // The sql topic is followed before the page starts and unfollowed in finally, so later
            // tests see the unfiltered feed.
            var sql = (await Locator.Instance.Resolve<ITopicsManager>().GetTopicsAsync()).Single(t => t.Id == "sql");
            var favorites = Locator.Instance.Resolve<IFavoritesManager>();
            await favorites.AddFavoriteAsync(new FavoriteTopic(sql));
            try
            {
                var page = await StartPageAsync<LearningCardsViewModel>();
                var kept = page.Cards.Where(c => c.CardType != ContentCardType.Contribution).Select(c => c.Content.Title).ToList();

                Assert.Contains("Join basics", kept);
                // The test expects a card outside the followed topic to be filtered out, while the
                // contribution card still closes the list.
                Assert.DoesNotContain("Measures and calculated columns", kept);
                Assert.Equal("Missing something in Learning?", page.Cards.Last().Content.Title);
            }
            finally
            {
                await favorites.RemoveFavoriteAsync(new FavoriteTopic(sql));
            }
        }

        [Fact]
        public async Task TopicFeedListsOnlyThatTopicAndStopsWhenNextPageIsNull()
        {
            // Init with a topic id limits the feed to that topic. Three sql cards plus the
            // contribution card make four, and CanLoadMore is false because the server gives no
            // next page.
            var page = await StartPageAsync<LearningCardsViewModel>(p => p.Init("sql"));

            Assert.Equal(new[] { "Relational databases in practice", "Join basics", "Window functions explained" }, Titles(page).Take(3));
            Assert.Equal(4, page.Cards.Count);
            Assert.Equal(ContentCardType.Contribution, page.Cards.Last().CardType);
            Assert.False(page.CanLoadMore);
        }

        [Fact]
        public async Task SearchNeedsEveryWordAndBlankTextClearsTheCards()
        {
            // Every word of the text must match, so "sql join" puts Join basics first.
            var page = await StartPageAsync<LearningSearchViewModel>(p => p.SearchText = "sql join");
            Assert.Equal("Join basics", Titles(page).First());

            // Changing SearchText needs another StartAsync before the cards reflect it. Here the
            // result is one match plus the contribution card.
            page.SearchText = "chart types";
            await page.StartAsync();
            Assert.Equal(new[] { "Choosing chart types", "Missing something in Learning?" }, Titles(page));

            // Whitespace-only text counts as blank and leaves no cards at all, not even the
            // contribution card.
            page.SearchText = "  ";
            await page.StartAsync();
            Assert.Empty(page.Cards);
        }

        [Fact]
        public async Task AnAddressUnderTheLearningEndpointOpensItsFeed()
        {
            await TestEnvironment.StartAsync();
            var url = "https://powerbi.p.rapidapi.com/learning/feeds/featured/";
            // The services manager claims an address under the learning endpoint and maps it to
            // LearningUrlViewModel. That page's feed then gives 16 cards ending in the
            // contribution card.
            Assert.True(Locator.Instance.Resolve<IServicesManager>().CanHandleUrl(url, out var pageType));
            Assert.Equal(typeof(LearningUrlViewModel), pageType);

            var page = await StartPageAsync<LearningUrlViewModel>(p => p.Init(url));
            Assert.Equal(16, page.Cards.Count);
            Assert.Equal(ContentCardType.Contribution, page.Cards.Last().CardType);
        }
    }
}
