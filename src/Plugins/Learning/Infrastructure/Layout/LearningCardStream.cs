/*
 * Main learning card stream: it loads pages of learning resources for QueryPath and keeps querying
 * further pages until it has at least 10 cards or runs out of pages. QueryCardsAsync is the single
 * place that runs the query, records the next page number in nextPage and converts the results
 * through the base class. LoadCardsAsync and LoadCardsOfNextPageAsync share the query object and
 * that page state. LoadCardsAsync must run before LoadCardsOfNextPageAsync, because it creates the
 * query that later pages reuse. Once the last page has been read, a contributing message card is
 * appended after the resources.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugins.Learning.Infrastructure.Queries;
using Plugins.Learning.Models;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Favorites;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Infrastructure.Topics;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.ViewModels.Content;

namespace Plugins.Learning.Infrastructure.Layout
{
    public class LearningCardStream : BaseLearningCardStream, ILearningCardStream
    {
        private readonly IQueryExecutor<LearningQuery, LearningResources> learningQueryExecutor;
        private readonly IFavoritesManager favoritesManager;
        private LearningQuery query;
        /// <summary>
        /// Next page to request, or null once the service reports no further page; starting at 1
        /// lets CanPageMoreCards report true before the first load.
        /// </summary>
        private int? nextPage = 1;

        public LearningCardStream(IConfigurationManager configurationManager,
                                  Shared.Core.Infrastructure.Localization.IStrings strings,
                                  IUrls urls,
                                  IQueryExecutor<LearningQuery, LearningResources> learningQueryExecutor,
                                  ITopicsManager topicsManager,
                                  IFavoritesManager favoritesManager,
                                  IAnalyticsManager analyticsManager)
            : base(configurationManager, strings, urls, topicsManager, analyticsManager)
        {
            this.learningQueryExecutor = learningQueryExecutor;
            this.favoritesManager = favoritesManager;
        }

        /// <summary>
        /// Path the query targets; null marks the root stream, which QueryCardsAsync filters by
        /// favorite topics.
        /// </summary>
        public string QueryPath { get; set; }

        public bool ShouldShowHighlight => true;

        /// <summary>
        /// Replaces all cards with a fresh load starting at page 1. For example, if page 1 gives 4
        /// cards after filtering and page 2 gives 8, the loop stops and 12 cards are set. The title
        /// and path used for the contributing card come from the first response.
        /// </summary>
        public override async Task LoadCardsAsync(bool bypassCache = false)
        {
            this.query = new LearningQuery(this.configurationManager, this.QueryPath, 1);
            // BypassCache is stored on the shared query, so it also applies to every extra page
            // fetched in the loop below.
            this.query.BypassCache = bypassCache;

            (string title, string path, var cards) = await QueryCardsAsync(this.query);

            while ((cards.IsNullOrEmpty() || cards.Count < 10) && CanPageMoreCards())
            {
                this.query.Page = this.nextPage!.Value;
                var result = await QueryCardsAsync(this.query);
                cards.AddRange(result.cards);
            }

            // The contributing card is added only when there are resources to show and the final
            // page has been reached.
            if (cards.Any() && !CanPageMoreCards())
            {
                cards.Add(CreateContributingMessageCard(path, title));
            }

            this.SetCards(cards);
        }
        
        public override bool CanPageMoreCards()
        {
            return this.nextPage != null;
        }
        
        /// <summary>
        /// Appends the next page, using the same rule of filling up to 10 cards. An empty result
        /// appends nothing, but the load-more analytics event is still tracked whenever the guard
        /// passes.
        /// </summary>
        public override async Task LoadCardsOfNextPageAsync(bool bypassCache = false)
        {
            if (!CanPageMoreCards())
            {
                return;
            }

            this.query.Page = this.nextPage!.Value; // CanPageMoreCards checks for not null
            this.query.BypassCache = bypassCache;

            (string title, string path, var cards) = await QueryCardsAsync(this.query);

            while ((cards.IsNullOrEmpty() || cards.Count < 10) && CanPageMoreCards())
            {
                this.query.Page = this.nextPage!.Value;
                var result = await QueryCardsAsync(this.query);
                cards.AddRange(result.cards);
            }

            if (cards.Any())
            {
                if (!CanPageMoreCards())
                {
                    cards.Add(CreateContributingMessageCard(path, title));
                }

                this.AppendCards(cards);
            }

            this.analyticsManager.TrackLoadMoreContentEvent(ServiceName);
        }

        /// <summary>
        /// Runs the query and stores NextPage before any filtering, so a page that filters down to
        /// no cards still advances paging; this is what lets the callers' loops keep fetching.
        /// </summary>
        private async Task<(string title, string path, List<ContentCardViewModel> cards)> QueryCardsAsync(LearningQuery query)
        {
            LearningResources learningResources = await this.learningQueryExecutor.ExecuteAsync(query);
            this.nextPage = learningResources.NextPage;

            if (this.QueryPath == null)
            {
                // we only filter the first page (where there is no query path defined) content if the
                // user has favorite topics defined and has at least one service with the learning name
                var favoriteTopics = this.favoritesManager.GetFavoriteTopics();
                // A favorite topic counts only when one of its services has the name ServiceName;
                // a topic with null Services is excluded.
                var favoriteLearningTopics = favoriteTopics
                                                .Where(topic => topic.Services?.Any(
                                                service => service.Name == ServiceName) == true)
                                                .Select(topic => topic.Name);

                if (!favoriteLearningTopics.IsNullOrEmpty())
                {
                    var appTopic = await this.topicsManager.GetAppTopicAsync();

                    // A resource is kept when it has no topics, when OnlyContains reports only the
                    // app topic's name, or when it shares a topic with the favorites. Title, Path,
                    // Page and NextPage are copied across unchanged.
                    learningResources = new LearningResources
                    {
                        Title = learningResources.Title,
                        Path = learningResources.Path,
                        Page = learningResources.Page,
                        Value = learningResources.Value.Where(r => r.Topics.IsNullOrEmpty()
                                                        || r.Topics.OnlyContains(appTopic.Name)
                                                        || r.Topics.Intersect(favoriteLearningTopics).Any())
                                                         .ToList(),
                        NextPage = learningResources.NextPage
                    };
                }
            }

            var cards = await this.CreateContentCardsAsync(learningResources.Value, this.ShouldShowHighlight);
            return (learningResources.Title, learningResources.Path, cards);
        }
    }
}
