/*
 * Loads the topics from the topics manager on each start and wraps each one in an item view model
 * that reads and toggles its follow state through the favorites manager. StartAsync marks the page
 * busy, replaces the Topics list only after the fetch succeeds, and on failure records an error
 * whose retry runs StartAsync again. Each item caches IsFollowing and reads it again from the
 * favorites manager after every add or remove.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Shared.Core.Infrastructure.Collections;
using Shared.Core.Infrastructure.Commands;
using Shared.Core.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Favorites;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Topics;
using Shared.Core.Models;

namespace Shared.Core.ViewModels.Topics
{
    /// <summary>
    /// The topics page: every topic the app offers, with its follow state, loaded on each start.
    /// </summary>
    public sealed class TopicCardsViewModel : BaseViewModel, ITitleProvider
    {
        private readonly ITopicsManager topicsManager;
        private readonly IFavoritesManager favoritesManager;
        private readonly IStrings strings;

        public TopicCardsViewModel(ITopicsManager topicsManager, IFavoritesManager favoritesManager, IStrings strings)
        {
            this.topicsManager = topicsManager;
            this.favoritesManager = favoritesManager;
            this.strings = strings;
        }

        public string Title => this.strings.GetString("follow_topics");

        public ObservableCollectionWithRange<TopicItemViewModel> Topics { get; } = new ObservableCollectionWithRange<TopicItemViewModel>();

        public override async Task StartAsync()
        {
            // Taken before the try so that the finally block always releases it, even when the
            // fetch throws.
            var busy = this.BusyContext.SetBusy();
            try
            {
                var topics = await this.topicsManager.GetTopicsAsync();
                // Cleared only after the fetch returns, so a failed fetch keeps the topics already
                // shown, and a repeated start does not duplicate them.
                this.Topics.Clear();
                this.Topics.AppendRange(topics.Select(t => new TopicItemViewModel(t, this.favoritesManager)));
            }
            catch (Exception ex)
            {
                // Retrying runs the whole start again. Action cannot await, so the task is passed
                // to LogAndContinueOnFaulted.
                this.ErrorContext.SetError(ex, () => this.StartAsync().LogAndContinueOnFaulted());
            }
            finally
            {
                busy.Done();
            }
        }
    }

    /// <summary>
    /// A topic on the topics page; the toggle follows or unfollows it.
    /// </summary>
    public sealed class TopicItemViewModel : BaseViewModel
    {
        private readonly IFavoritesManager favoritesManager;

        public TopicItemViewModel(Topic topic, IFavoritesManager favoritesManager)
        {
            this.Topic = topic;
            this.favoritesManager = favoritesManager;
            // Read once here. After that, the value changes only through ToggleAsync, or when a
            // later start builds new items.
            this.IsFollowing = favoritesManager.IsFavorite(topic.Id, FavoriteType.Topic);
            // The command's action cannot await, so the toggle's task is handed to
            // LogAndContinueOnFaulted.
            this.ToggleCommand = new RelayCommand(() => this.ToggleAsync().LogAndContinueOnFaulted());
        }

        public Topic Topic { get; }

        public bool IsFollowing { get; private set; }

        public ICommand ToggleCommand { get; }

        public async Task ToggleAsync()
        {
            var favorite = new FavoriteTopic(this.Topic);
            // The cached flag picks the call. For example, when IsFollowing is true the topic is
            // removed; when it is false the topic is added.
            await (this.IsFollowing ? this.favoritesManager.RemoveFavoriteAsync(favorite) : this.favoritesManager.AddFavoriteAsync(favorite));
            // Read again from the manager instead of being negated, so the flag shows the
            // manager's state after the call.
            this.IsFollowing = this.favoritesManager.IsFavorite(this.Topic.Id, FavoriteType.Topic);
            this.RaisePropertyChanged(nameof(this.IsFollowing));
        }
    }
}
