/*
 * Stores followed topics as one JSON array under the "topics" key of a settings container and
 * rebuilds the list from that text on every read. Add and remove each read the whole list, drop
 * entries with the topic's Id, and write the full list back on a thread-pool task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Core.Infrastructure.Json;
using Shared.Core.Infrastructure.Settings;
using Shared.Core.Models;

namespace Shared.Core.Infrastructure.Favorites
{
    /// <summary>
    /// The kinds of things a user can follow.
    /// </summary>
    public enum FavoriteType
    {
        Topic,
    }

    /// <summary>
    /// A followed topic, stored with its services.
    /// </summary>
    public class FavoriteTopic : Topic
    {
        public FavoriteTopic()
        {
        }

        /// <summary>
        /// Copies the four Topic members that are stored with a favorite.
        /// </summary>
        public FavoriteTopic(Topic topic)
        {
            this.Id = topic.Id;
            this.Name = topic.Name;
            this.Description = topic.Description;
            this.Services = topic.Services;
        }
    }

    /// <summary>
    /// The user's followed topics.
    /// </summary>
    public interface IFavoritesManager
    {
        IList<FavoriteTopic> GetFavoriteTopics();

        bool IsFavorite(string id, FavoriteType type);

        Task AddFavoriteAsync(FavoriteTopic topic);

        Task RemoveFavoriteAsync(FavoriteTopic topic);
    }

    /// <summary>
    /// Keeps the followed topics as JSON in the "favorites" settings container, written off the
    /// calling thread.
    /// </summary>
    public class FavoritesManager : IFavoritesManager
    {
        private const string TopicsKey = "topics";
        private readonly CrossSettingsContainer container = new CrossSettingsContainer("favorites");

        public IList<FavoriteTopic> GetFavoriteTopics()
        {
            var value = this.container.GetValueOrDefault(TopicsKey, null);
            // An unset or empty value reads as a new empty list without going through the
            // deserializer.
            return value.IsNullOrEmpty() ? new List<FavoriteTopic>() : JsonNetSerializer.DeserializeObject<List<FavoriteTopic>>(value);
        }

        public bool IsFavorite(string id, FavoriteType type)
        {
            // Matches on Id only and deserializes the whole stored list on each call.
            return this.GetFavoriteTopics().Any(t => t.Id == id);
        }

        public Task AddFavoriteAsync(FavoriteTopic topic)
        {
            // Any stored topic with the same Id is dropped before appending. This keeps Ids unique
            // and moves a re-added topic to the end with its new fields.
            return Task.Run(() => this.Save(this.GetFavoriteTopics().Where(t => t.Id != topic.Id).Append(topic).ToList()));
        }

        public Task RemoveFavoriteAsync(FavoriteTopic topic)
        {
            // Removing a topic that is not stored still rewrites the unchanged list.
            return Task.Run(() => this.Save(this.GetFavoriteTopics().Where(t => t.Id != topic.Id).ToList()));
        }

        private void Save(List<FavoriteTopic> topics)
        {
            // Overwrites the whole array, so removing the last topic stores an empty JSON array
            // rather than clearing the key.
            this.container.AddOrUpdateValue(TopicsKey, JsonNetSerializer.SerializeObject(topics));
        }
    }
}
