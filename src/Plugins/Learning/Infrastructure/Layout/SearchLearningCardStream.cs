/*
 * Learning card stream that filters query results locally against SearchText, keeping resources
 * whose title, excerpt and topics contain every search word. It pages the same way as the main
 * learning stream: QueryCardsAsync runs the query, records nextPage and filters the results. The
 * load methods keep fetching pages until at least one card is found or the pages run out. A blank
 * SearchText clears the stream and blocks paging. LoadCardsAsync must run first, because it
 * creates the query that later pages reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugins.Learning.Infrastructure.Queries;
using Plugins.Learning.Models;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Infrastructure.Topics;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.ViewModels.Content;

namespace Plugins.Learning.Infrastructure.Layout
{
    public class SearchLearningCardStream : BaseLearningCardStream, ISearchLearningCardStream
    {
        private readonly IQueryExecutor<LearningQuery, LearningResources> queryExecutor;
        private LearningQuery query;
        /// <summary>
        /// Null once the last page has been read; starting at 1 lets the first load go ahead.
        /// </summary>
        private int? nextPage = 1;

        public SearchLearningCardStream(IConfigurationManager configurationManager,
                                  Shared.Core.Infrastructure.Localization.IStrings strings,
                                  IUrls urls,
                                  ITopicsManager topicsManager,
                                  IAnalyticsManager analyticsManager,
                                  IQueryExecutor<LearningQuery, LearningResources> queryExecutor)
            : base(configurationManager, strings, urls, topicsManager, analyticsManager)
        {
            this.queryExecutor = queryExecutor;
        }

        public string SearchText { get; set; }

        public string QueryPath { get; set; }

        /// <summary>
        /// Blank search text sets the cards to null instead of querying. Otherwise pages are
        /// fetched only until the first non-empty result: if pages 1 and 2 filter to nothing and
        /// page 3 matches 2 resources, 2 cards are set.
        /// </summary>
        public override async Task LoadCardsAsync(bool bypassCache = false)
        {
            if (string.IsNullOrWhiteSpace(this.SearchText))
            {
                this.SetCards(null);
                return;
            }

            this.query = new LearningQuery(this.configurationManager, this.QueryPath, 1);
            this.query.BypassCache = bypassCache;

              (string title, string path, var cards) = await QueryCardsAsync(this.query);
            
            while(cards.IsNullOrEmpty() && CanPageMoreCards())
            {
                this.query.Page = this.nextPage!.Value;
                var result = await QueryCardsAsync(this.query);
                cards.AddRange(result.cards);
            }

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
        /// Appends the next matching results. An empty search or exhausted paging returns before
        /// querying and without tracking analytics.
        /// </summary>
        public override async Task LoadCardsOfNextPageAsync(bool bypassCache = false)
        {
            if (!CanPageMoreCards() || string.IsNullOrWhiteSpace(SearchText))
            {
                return;
            }

            this.query.Page = this.nextPage!.Value; // CanPageMoreCards checks for not null
            this.query.BypassCache = bypassCache;

            (string title, string path, var cards) = await QueryCardsAsync(this.query);

            while (cards.IsNullOrEmpty() && CanPageMoreCards())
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
        /// NextPage is recorded before filtering, so pages with no matches still move paging
        /// forward.
        /// </summary>
        private async Task<(string title, string path, List<ContentCardViewModel> cards)> QueryCardsAsync(LearningQuery query)
        {
            LearningResources learningResources = await this.queryExecutor.ExecuteAsync(query);
            this.nextPage = learningResources.NextPage;

            if (!string.IsNullOrWhiteSpace(SearchText))
            {
                learningResources = new LearningResources
                {
                    Title = learningResources.Title,
                    Path = learningResources.Path,
                    Page = learningResources.Page,
                    Value = learningResources.Value.Where(
                        r => " ".Concat(r.Title, // Add a space between to prevent two words on different fields to be considered sequential 
                                r.Excerpt,
                                " ".Concat(r.Topics))
                                 .ContainsAll(this.SearchText.Split(" "), StringComparison.OrdinalIgnoreCase))
                        .ToList(),
                    NextPage = learningResources.NextPage
                };
            }

            // Search cards are requested without highlighting.
            var cards = await this.CreateContentCardsAsync(learningResources.Value, false);
            return (learningResources.Title, learningResources.Path, cards);
        }
    }
}
