/*
 * Checks the topics page: topics load in the server's order with their follow state. Toggling one
 * writes a favorite that a new FavoritesManager and a newly resolved page both see. Toggling again
 * restores the state found at the start.
 */
using System.Linq;
using System.Threading.Tasks;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Favorites;
using Shared.Core.ViewModels.Topics;
using Xunit;

namespace App.Tests
{
    [Collection("ContentApi")]
    public class TopicCardsTests
    {
        [Fact]
        public async Task TopicsAreListedWithTheirFollowStateAndATogglePersists()
        {
            await TestEnvironment.StartAsync();
            var page = Locator.Instance.Resolve<TopicCardsViewModel>();
            await page.StartAsync();
            Assert.Equal(new[] { "power-bi", "sql", "dax", "azure", "mixed" }, page.Topics.Select(t => t.Topic.Id));

            var sql = page.Topics[1];
            // The starting state is captured so the assertions hold whether or not sql was
            // followed before.
            var wasFollowing = sql.IsFollowing;
            await sql.ToggleAsync();
            Assert.NotEqual(wasFollowing, sql.IsFollowing);
            Assert.Equal(sql.IsFollowing, new FavoritesManager().IsFavorite("sql", FavoriteType.Topic));

            var again = Locator.Instance.Resolve<TopicCardsViewModel>();
            await again.StartAsync();
            Assert.Equal(sql.IsFollowing, again.Topics[1].IsFollowing);

            await again.Topics[1].ToggleAsync();
            Assert.Equal(wasFollowing, new FavoritesManager().IsFavorite("sql", FavoriteType.Topic));
        }
    }
}
