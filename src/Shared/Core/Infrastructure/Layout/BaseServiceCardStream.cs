/*
 * Fetches service items through a query executor, filters them for search streams, and turns them
 * into content cards. Two fields carry state between calls: query and nextPage. query is created
 * only by LoadCardsAsync, so that call must come before LoadCardsOfNextPageAsync. nextPage is
 * overwritten by every query result, including those fetched inside the paging loop. A full load
 * replaces the cards, while a next-page load appends to them. Both go through LoadPagesAsync,
 * which decides whether the contribution card is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Converters;
using Shared.Core.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.Models;
using Shared.Core.ViewModels.Content;

namespace Shared.Core.Infrastructure.Layout
{
    /// <summary>
    /// Shared base of the communities, functions, news, people and samples feeds: pages over the
    /// service's data source under QueryPath until 10 cards (a search: until a match), or loads
    /// the feed at Url in one request; turns the items into content cards and ends the last page
    /// with the contribution card.
    /// </summary>
    public abstract class BaseServiceCardStream : LinearCardStream
    {
        private readonly string serviceName;
        private readonly string dataSourceName;
        private readonly IConfigurationManager configurationManager;
        private readonly IStrings strings;
        private readonly IUrls urls;
        private readonly IQueryExecutor<DataSourceQuery, ServiceItems> queryExecutor;
        private readonly IAnalyticsManager analyticsManager;
        /// <summary>
        /// Built by LoadCardsAsync and reused by later page loads, which change only its Page and
        /// BypassCache.
        /// </summary>
        private PagedQuery query;
        /// <summary>
        /// Next page to request, copied from each result; null means the source has no more pages
        /// and makes CanPageMoreCards false.
        /// </summary>
        private int? nextPage = 1;

        protected BaseServiceCardStream(string serviceName, string dataSourceName)
        {
            this.serviceName = serviceName;
            this.dataSourceName = dataSourceName;
            this.configurationManager = Locator.Instance.Resolve<IConfigurationManager>();
            this.strings = Locator.Instance.Resolve<IStrings>();
            this.urls = Locator.Instance.Resolve<IUrls>();
            this.queryExecutor = Locator.Instance.Resolve<IQueryExecutor<DataSourceQuery, ServiceItems>>();
            this.analyticsManager = Locator.Instance.Resolve<IAnalyticsManager>();
        }

        public string QueryPath { get; set; }

        public string SearchText { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// A search stream shows nothing for blank text, and keeps only items that have every word.
        /// </summary>
        protected virtual bool IsSearch => false;

        private bool IsBlankSearch => this.IsSearch && string.IsNullOrWhiteSpace(this.SearchText);

        public override bool CanPageMoreCards()
        {
            // A Url feed is one request and never pages.
            return this.Url == null && this.nextPage != null;
        }

        public override async Task LoadCardsAsync(bool bypassCache = false)
        {
            if (this.IsBlankSearch)
            {
                // A blank search clears the cards and issues no request.
                this.SetCards(null);
                return;
            }

            // The paged query is rebuilt at page 1 on every full load. For a Url feed it is built
            // but never sent, since CanPageMoreCards is false.
            this.query = new PagedQuery(this.configurationManager, this.dataSourceName, this.QueryPath, 1) { BypassCache = bypassCache };
            this.SetCards(await this.LoadPagesAsync(this.Url == null ? this.query : new UrlQuery(this.configurationManager, this.Url)));
        }

        public override async Task LoadCardsOfNextPageAsync(bool bypassCache = false)
        {
            if (!this.CanPageMoreCards() || this.IsBlankSearch)
            {
                return;
            }

            // Resumes from the page the last result named.
            this.query.Page = this.nextPage.Value;
            this.query.BypassCache = bypassCache;
            this.AppendCards(await this.LoadPagesAsync(this.query));
            // Tracked after appending, even when the pages added no cards.
            this.analyticsManager.TrackLoadMoreContentEvent(this.serviceName);
        }

        private async Task<List<ContentCardViewModel>> LoadPagesAsync(DataSourceQuery firstQuery)
        {
            var items = await this.QueryAsync(firstQuery);
            var cards = this.CreateCards(items.Value);
            // Example: page 1 gives 4 cards and NextPage 2, so page 2 is fetched; if it adds 7,
            // the loop stops at 11 cards. A search stops at the first page with any match. Both
            // stop once nextPage is null.
            while ((this.IsSearch ? cards.Count == 0 : cards.Count < 10) && this.CanPageMoreCards())
            {
                this.query.Page = this.nextPage.Value;
                cards.AddRange(this.CreateCards((await this.QueryAsync(this.query)).Value));
            }

            if (cards.Any() && !this.CanPageMoreCards())
            {
                // Uses the first page's Path and Title. The card is added only when this load
                // reached the last page and produced cards, so an empty result or an unfinished
                // feed gets none.
                cards.Add(this.CreateContributingMessageCard(items.Path, items.Title));
            }

            return cards;
        }

        private async Task<ServiceItems> QueryAsync(DataSourceQuery query)
        {
            var items = await this.queryExecutor.ExecuteAsync(query);
            // Set before filtering, so paging follows the source even when a search drops every
            // item of a page.
            this.nextPage = items.NextPage;
            if (this.IsSearch)
            {
                var words = this.SearchText.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                // An item's title, excerpt and topics, joined by spaces, must contain each word as
                // a substring, ignoring case. For example, "pow" matches "Power".
                items.Value = items.Value.Where(i => " ".Concat(i.Title, i.Excerpt, " ".Concat(i.Topics)).ContainsAll(words, StringComparison.OrdinalIgnoreCase)).ToList();
            }

            return items;
        }

        private List<ContentCardViewModel> CreateCards(List<ServiceItem> items)
        {
            var navigator = Locator.Instance.Resolve<INavigator>();
            return items.Where(i => i != null).Select(item =>
            {
                // A failed TryCreate leaves the Uri null instead of throwing, so a malformed
                // WebUrl gives a card without web links.
                Uri.TryCreate(item.WebUrl, UriKind.Absolute, out Uri webUri);
                Uri.TryCreate(this.urls.GetGitHubEditUrl(item.Path), UriKind.Absolute, out Uri editUri);
                // Type is matched case-insensitively against ContentType names; a missing or
                // unknown type becomes Custom.
                if (!Enum.TryParse(item.Type, true, out ContentType contentType))
                {
                    contentType = ContentType.Custom;
                }

                // The first image with positive width and height is used; with none, the card
                // hides its thumbnail.
                var image = item.Images?.FirstOrDefault(i => i.Width > 0 && i.Height > 0);
                var imageData = image == null ? null : new AttributedImageData(image.Url, string.Empty, string.Empty, null, image.Width, image.Height, false);
                var content = new Content(item.Title, HtmlToTextConverter.ToPlainText(item.Excerpt), contentType, imageData, null, null, false, webUri, webUri, editUri, webUri, webUri, item.Heat, this.serviceName, null, null, null);
                // The service's display name is looked up under serviceName followed by
                // "_service_name".
                return new ContentCardViewModel(content, this.strings.GetString(this.serviceName + "_service_name"), navigator, this.strings) { ShouldShowThumbnail = imageData != null };
            }).ToList();
        }
    }
}
