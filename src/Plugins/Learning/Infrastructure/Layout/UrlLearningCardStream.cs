/*
 * Learning card stream that loads a single result set from a URL query and never pages.
 * LoadCardsAsync builds a UrlQuery from Url and converts the returned resources through the base
 * class. Because CanPageMoreCards is always false, it appends the contributing message card
 * whenever any resources come back. Loading a next page does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugins.Learning.Models;
using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Infrastructure.Topics;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.ViewModels.Content;

namespace Plugins.Learning.Infrastructure.Layout
{
    public class UrlLearningCardStream : BaseLearningCardStream, IUrlLearningCardStream
    {
        private readonly IQueryExecutor<UrlQuery, LearningResources> learningQueryExecutor;
        private UrlQuery query;

        public UrlLearningCardStream(IConfigurationManager configurationManager,
                                     Shared.Core.Infrastructure.Localization.IStrings strings,
                                     IUrls urls,
                                     IQueryExecutor<UrlQuery, LearningResources> learningQueryExecutor,
                                     ITopicsManager topicsManager,
                                     IAnalyticsManager analyticsManager)
            : base(configurationManager, strings, urls, topicsManager, analyticsManager)
        {
            this.learningQueryExecutor = learningQueryExecutor;
        }

        public string Url { get; set; }

        public bool ShouldShowHighlight => true;

        /// <summary>
        /// Results come from one request, so there is never another page.
        /// </summary>
        public override bool CanPageMoreCards()
        {
            return false;
        }

        /// <summary>
        /// Replaces the cards with the URL's resources; an empty result sets an empty list with no
        /// contributing card.
        /// </summary>
        public override async Task LoadCardsAsync(bool bypassCache = false)
        {
            this.query = new UrlQuery(this.configurationManager, Url);
            this.query.BypassCache = bypassCache;
            var (title, path, cards) = await QueryCardsAsync(this.query);

            if (cards.Any() && !CanPageMoreCards())
            {
                cards.Add(CreateContributingMessageCard(path, title));
            }

            this.SetCards(cards);
        }

        /// <summary>
        /// Completes at once, with no query and no analytics event.
        /// </summary>
        public override Task LoadCardsOfNextPageAsync(bool bypassCache = false)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Unlike the other streams, results are converted without topic or text filtering.
        /// </summary>
        private async Task<(string title, string path, List<ContentCardViewModel> cards)> QueryCardsAsync(UrlQuery query)
        {
            LearningResources learningResources = await this.learningQueryExecutor.ExecuteAsync(query);
            var cards = await this.CreateContentCardsAsync(learningResources.Value, this.ShouldShowHighlight);
            return (learningResources.Title, learningResources.Path, cards);
        }
    }
}
