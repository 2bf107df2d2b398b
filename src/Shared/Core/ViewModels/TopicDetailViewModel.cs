/*
 * Shows one topic as a set of card pages, one for each recognized service listed on the topic, and
 * tracks whether the user follows it. Init stores the topic. StartAsync then moves an atomic state
 * field from Uninitialized to PagesLoading, builds the pages, and lands in PagesLoaded or
 * PagesLoadingError, so loading starts at most once per instance. CurrentPage marks only the
 * current page as selected among selectable pages, and following is toggled through the favorites
 * manager. ViewModelStateMachine supplies the compare-and-swap step used for each state change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Plugins.Communities.ViewModels;
using Plugins.Events.ViewModels;
using Plugins.Functions.ViewModels;
using Plugins.Learning.ViewModels;
using Plugins.News.ViewModels;
using Plugins.People.ViewModels;
using Plugins.Samples.ViewModels;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Async;
using Shared.Core.Infrastructure.Collections;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.DataStore;
using Shared.Core.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Favorites;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Logging;
using Shared.Core.Infrastructure.Newsletter;
using Shared.Core.Infrastructure.Networking;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.Models;

namespace Shared.Core.ViewModels
{
    public class TopicDetailViewModel : BaseViewModel, IHubViewModel
    {
        /// <summary>
        /// Stored as an int in topicDetailViewModelStateInt so Interlocked can swap it. Values
        /// follow declaration order, from 0 for Uninitialized to 3 for PagesLoadingError.
        /// </summary>
        private enum TopicDetailViewModelState
        {
            Uninitialized,
            PagesLoading,
            PagesLoaded,
            PagesLoadingError,
        }

        private readonly IStrings strings;
        private readonly IConfigurationManager configurationManager;
        private readonly INetworkManager networkManager;
        private readonly IFavoritesManager favoritesManager;

        private int topicDetailViewModelStateInt = (int)TopicDetailViewModelState.Uninitialized;

        /// <summary>
        /// Backing field for CurrentPage; changes go through the setter so the selection flags stay
        /// in step.
        /// </summary>
        private IViewModel currentPage;

        public event EventHandler PagesUpdated;

        public ObservableCollectionWithRange<IViewModel> Pages { get; } = new ObservableCollectionWithRange<IViewModel>();

        public TopicDetailViewModel(
            IStrings strings,
            IConfigurationManager configurationManager,
            INetworkManager networkManager,
            IFavoritesManager favoritesManager)
        {
            this.strings = strings;
            this.configurationManager = configurationManager;
            this.networkManager = networkManager;
            this.favoritesManager = favoritesManager;
        }

        public bool CanUserFollow => true;

        public bool IsUserFollowing { get; private set; }

        public override void Init(IDataStore dataStore)
        {
            // Each Init overload passes null along instead of throwing, so a missing parameter
            // leaves Title, Description and Topic null.
            this.Init(dataStore.GetNavigationParameter<TopicStreamNavigationParameters>());
        }

        public void Init(TopicStreamNavigationParameters navigationParameters)
        {
            Init(navigationParameters?.Topic);
        }

        public void Init(Topic topic)
        {
            Title = topic?.Name;
            Description = topic?.Description;
            Topic = topic;
        }

        public override async Task StartAsync()
        {
            // Only the caller that wins the Uninitialized-to-PagesLoading swap loads pages. A
            // concurrent or later call sees a different state and falls through.
            if (ViewModelStateMachine.GoToState(ref topicDetailViewModelStateInt, (int)TopicDetailViewModelState.Uninitialized, (int)TopicDetailViewModelState.PagesLoading))
            {
                // Follow state is read before loading, so it is current even if loading fails.
                this.UpdateFollowingState();
                if (await LoadPagesAsync(true))
                {
                    ViewModelStateMachine.GoToState(ref topicDetailViewModelStateInt, (int)TopicDetailViewModelState.PagesLoading, (int)TopicDetailViewModelState.PagesLoaded);

                    ToPagesLoaded();
                }
                else
                {
                    // No path leads out of PagesLoadingError, so later StartAsync calls neither
                    // retry nor raise page notices.
                    ViewModelStateMachine.GoToState(ref topicDetailViewModelStateInt, (int)TopicDetailViewModelState.PagesLoading, (int)TopicDetailViewModelState.PagesLoadingError);
                }
            }
            else if (topicDetailViewModelStateInt == (int)TopicDetailViewModelState.PagesLoaded)
            {
                // Repeated starts after a successful load only re-raise the page notices for the
                // existing pages.
                ToPagesLoaded();
            }
        }

        /// <summary>
        /// Returns true once SetPages has run and false if anything throws, including a null Topic.
        /// The exception is logged, not rethrown.
        /// </summary>
        private async Task<bool> LoadPagesAsync(bool forceCreateNewPages)
        {
            bool success = false;

            try
            {
                var pages = new List<IViewModel>();

                // Page order follows Topic.Services; names outside the seven cases produce no
                // page.
                foreach (var service in Topic.Services)
                {
                    IViewModel viewModel = null;

                    switch (service.Name)
                    {
                        case "news":
                            // With forceCreateNewPages false, an existing page of the same type is
                            // reused. StartAsync always passes true, so every load goes through
                            // the factories instead of reusing Pages.
                            viewModel = forceCreateNewPages ? null : Pages.FirstOrDefault(p => p is NewsCardsViewModel);
                            if (viewModel == null)
                            {
                                viewModel = CreateTopicNewsCardsViewModel(Topic);
                            }
                            break;
                        case "learning":
                            viewModel = forceCreateNewPages ? null : Pages.FirstOrDefault(p => p is LearningCardsViewModel);
                            if (viewModel == null)
                            {
                                viewModel = CreateTopicLearningCardsViewModel(Topic);
                            }
                            break;
                        case "functions":
                            viewModel = forceCreateNewPages ? null : Pages.FirstOrDefault(p => p is FunctionCardsViewModel);
                            if (viewModel == null)
                            {
                                viewModel = CreateFunctionCardsViewModel(Topic);
                            }
                            break;
                        case "communities":
                            viewModel = forceCreateNewPages ? null : Pages.FirstOrDefault(p => p is CommunityCardsViewModel);
                            if (viewModel == null)
                            {
                                viewModel = CreateTopicCommunityCardsViewModel(Topic);
                            }
                            break;
                        case "samples":
                            viewModel = forceCreateNewPages ? null : Pages.FirstOrDefault(p => p is SampleCardsViewModel);
                            if (viewModel == null)
                            {
                                viewModel = CreateSampleCardsViewModel(Topic);
                            }
                            break;
                        case "people":
                            viewModel = forceCreateNewPages ? null : Pages.FirstOrDefault(p => p is PeopleCardsViewModel);
                            if (viewModel == null)
                            {
                                viewModel = CreateTopicPeopleCardsViewModel(Topic);
                            }
                            break;
                        case "events":
                            viewModel = forceCreateNewPages ? null : Pages.FirstOrDefault(p => p is FutureEventCardsViewModel);
                            if (viewModel == null)
                            {
                                viewModel = CreateFutureEventCardsViewModel(Topic);
                            }
                            break;
                    }

                    if (viewModel != null)
                    {
                        pages.Add(viewModel);
                    }
                }

                // Reaching here means every listed service was processed without an exception.
                SetPages(pages);
                success = true;
            }
            catch (Exception ex)
            {
                Logger.Instance.LogMessage(nameof(TopicDetailViewModel), LoggingLevel.Error, ex);
            }

            return success;
        }

        private void SetPages(IList<IViewModel> pages)
        {
            // Pages are replaced only while the state is PagesLoading, which holds during the load
            // started by StartAsync.
            if (topicDetailViewModelStateInt == (int)TopicDetailViewModelState.PagesLoading)
            {
                if (Pages.Count > 0)
                {
                    Pages.Clear();
                }

                // An empty list still clears Pages but leaves CurrentPage as it was.
                if (pages.Count > 0)
                {
                    Pages.AppendRange(pages);

                    // The current page is kept if the same instance is still listed; otherwise the
                    // first new page becomes current. For example, a load of news and people pages
                    // selects the news page.
                    if (CurrentPage == null || !Pages.Contains(CurrentPage))
                    {
                        CurrentPage = pages[0];
                    }
                }

                Logger.Instance.LogMessage(nameof(TopicDetailViewModel), LoggingLevel.Verbose, "SetPages(Pages:{0})", Pages.Count);
            }
        }

        public IViewModel CurrentPage
        {
            get
            {
                return currentPage;
            }
            set
            {
                // Assigning the same instance does nothing, so the selection flags are not reset.
                if (currentPage != value)
                {
                    currentPage = value;

                    // Every selectable page is cleared first, then only the new page is marked.
                    // This leaves exactly one page selected when the new page is selectable, and
                    // none otherwise.
                    var viewModels = Pages.OfType<ISelectableViewModel>().ToList();
                    foreach (var viewModel in viewModels)
                    {
                        viewModel.IsSelected = false;
                    }

                    if (currentPage != null)
                    {
                        var selectableViewModel = currentPage as ISelectableViewModel;
                        if (selectableViewModel != null)
                        {
                            selectableViewModel.IsSelected = true;
                        }
                    }
                }
            }
        }

        public Topic Topic { get; private set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public void UpdateFollowingState()
        {
            // CanUserFollow is always true here, so only a null Topic skips the lookup and leaves
            // IsUserFollowing unchanged.
            if (this.CanUserFollow && Topic != null)
            {
                IsUserFollowing = favoritesManager.IsFavorite(Topic.Id, FavoriteType.Topic);
            }
        }

        public Task AddRemoveTopicAsync()
        {
            if (!this.CanUserFollow)
            {
                return Task.CompletedTask;
            }

            // The work is handed to SingletonTasks under a fixed key rather than started directly;
            // the toggle itself happens in AddRemoveTopicTask.
            return SingletonTasks.GetOrCreate("AddRemoveTopicTask", AddRemoveTopicTask);
        }

        private async Task AddRemoveTopicTask()
        {
            // The flag flips only after the favorites call completes, so a failed add or remove
            // leaves IsUserFollowing as it was.
            if (IsUserFollowing)
            {
                await favoritesManager.RemoveFavoriteAsync(new FavoriteTopic(Topic));
                IsUserFollowing = false;
            }
            else
            {
                await favoritesManager.AddFavoriteAsync(new FavoriteTopic(Topic));
                IsUserFollowing = true;
            }
        }

        private void ToPagesLoaded()
        {
            // Both a property-change notice for Pages and the PagesUpdated event are raised, for
            // listeners of either kind.
            RaisePropertyChanged(nameof(Pages));
            PagesUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each factory resolves a page view model from the Locator, initializes it with the topic
        /// id, and gives it a localized short service name as its title.
        /// </summary>
        private IViewModel CreateTopicNewsCardsViewModel(Topic topic)
        {
            var newsCardsViewModel = Locator.Instance.Resolve<NewsCardsViewModel>();
            newsCardsViewModel.Init(topic.Id);
            newsCardsViewModel.Title = strings.GetString("news_service_short_name");

            return newsCardsViewModel;
        }

        private IViewModel CreateTopicLearningCardsViewModel(Topic topic)
        {
            var learningCardsViewModel = Locator.Instance.Resolve<LearningCardsViewModel>();
            learningCardsViewModel.Init(topic.Id);
            learningCardsViewModel.Title = strings.GetString("learning_service_short_name");

            return learningCardsViewModel;
        }

        private IViewModel CreateFunctionCardsViewModel(Topic topic)
        {
            var functionCardsViewModel = Locator.Instance.Resolve<FunctionCardsViewModel>();
            functionCardsViewModel.Init(topic.Id);
            functionCardsViewModel.Title = strings.GetString("functions_service_short_name");

            return functionCardsViewModel;
        }

        private IViewModel CreateTopicCommunityCardsViewModel(Topic topic)
        {
            var communityCardsViewModel = Locator.Instance.Resolve<CommunityCardsViewModel>();
            communityCardsViewModel.Init(topic.Id);
            communityCardsViewModel.Title = strings.GetString("communities_service_short_name");

            return communityCardsViewModel;
        }

        private IViewModel CreateSampleCardsViewModel(Topic topic)
        {
            var sampleCardsViewModel = Locator.Instance.Resolve<SampleCardsViewModel>();
            sampleCardsViewModel.Init(topic.Id);
            sampleCardsViewModel.Title = strings.GetString("samples_service_short_name");

            return sampleCardsViewModel;
        }

        private IViewModel CreateTopicPeopleCardsViewModel(Topic topic)
        {
            var peopleCardsViewModel = Locator.Instance.Resolve<PeopleCardsViewModel>();
            peopleCardsViewModel.Init(topic.Id);
            peopleCardsViewModel.Title = strings.GetString("people_service_short_name");

            return peopleCardsViewModel;
        }

        /// <summary>
        /// Events pages use the future-events card view model and the events short name.
        /// </summary>
        private IViewModel CreateFutureEventCardsViewModel(Topic topic)
        {
            var futureEventCardsViewModel = Locator.Instance.Resolve<FutureEventCardsViewModel>();
            futureEventCardsViewModel.Init(topic.Id);
            futureEventCardsViewModel.Title = strings.GetString("events_service_short_name");

            return futureEventCardsViewModel;
        }
    }

    public static class ViewModelStateMachine
    {
        /// <summary>
        /// Atomically sets currentState to toState only if it still equals fromState, and reports
        /// whether it did. For example, with state 0, GoToState(ref s, 0, 1) sets 1 and returns
        /// true, while a second identical call finds 1, changes nothing and returns false.
        /// </summary>
        public static bool GoToState(ref int currentState, int fromState, int toState)
        {
            int originalState = Interlocked.CompareExchange(ref currentState, toState, fromState);
            bool success = originalState == fromState;
            return success;
        }
    }
}
