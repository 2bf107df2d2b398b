/*
 * Prepares what an in-app view needs to show a web page: the address to load, whether to display
 * that address, and the page title plus related links. Init normalizes the address: first-party
 * pages and one documentation host get display options, including the current theme, added to
 * their query string, while other addresses pass through unchanged. Navigation parameters can
 * arrive from the data store, as an object, or as separate arguments, and all of them are funneled
 * into the last Init overload.
 */
using System;
using System.Collections.Generic;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.DataStore;
using Shared.Core.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Logging;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.Infrastructure.Networking;
using Shared.Core.Infrastructure.Themes;

namespace Shared.Core.ViewModels
{
    public sealed class WebContentViewModel : BaseViewModel
    {
        private readonly IUserAgentInfo userAgentInfo;
        private readonly IMarketization marketization;

        public WebContentViewModel(
            IUserAgentInfo userAgentInfo,
            IMarketization marketization)
        {
            this.userAgentInfo = userAgentInfo;
            this.marketization = marketization;
        }

        public bool IsFirstPartyPage { get; private set; }

        public bool ShowUrl { get; private set; }

        public Dictionary<string, string> CustomHeaders { get; } = new Dictionary<string, string>();

        public string Title { get; private set; }

        public string Url { get; private set; }

        public string OriginalUrl { get; private set; }

        public string EditUrl { get; private set; }

        public string ShareUrl { get; private set; }

        public string SourceUrl { get; private set; }

        public string UserAgent { get; private set; }

        public string CustomCSS { get; private set; }

        public string Referrer { get; private set; }

        public override void Init(IDataStore dataStore)
        {
            this.Init(dataStore.GetNavigationParameter<WebContentNavigationParameters>());
        }

        public void Init(WebContentNavigationParameters navigationParameters)
        {
            // A null parameter object sends all-null arguments on to the string overload.
            this.Init(
                url: navigationParameters?.Url,
                originalUrl: navigationParameters?.OriginalUrl,
                editUrl: navigationParameters?.EditUrl,
                shareUrl: navigationParameters?.ShareUrl,
                sourceUrl: navigationParameters?.SourceUrl,
                title: navigationParameters?.Title,
                userAgent: navigationParameters?.UserAgent,
                customCSS: navigationParameters?.CustomCSS,
                referrer: navigationParameters?.Referrer);
        }

        private string AppendUrlQuery(string url, string queryToAppend)
        {
            // UriBuilder reports an existing query with its leading question mark, so a length
            // above 1 means real content, and that mark is stripped before joining with an
            // ampersand. For example, a URL ending /p?a=1 plus mode=chromeless ends
            // /p?a=1&mode=chromeless, while one with no query simply gains ?mode=chromeless.
            var urlBuilder = new UriBuilder(url);
            urlBuilder.Query = urlBuilder.Query?.Length > 1 ? urlBuilder.Query.Substring(1) + "&" + queryToAppend : queryToAppend;
            return urlBuilder.Uri.AbsoluteUri;
        }

        /// <summary>
        /// A null url leaves Url null. OriginalUrl falls back to url.
        /// </summary>
        public void Init(string url, string originalUrl = null, string editUrl = null, string shareUrl = null, string sourceUrl = null, string title = null, string userAgent = null, string customCSS = null, string referrer = null)
        {
            // If this is the first party browser, append the theme and other options for the URL query string. 
            // This is to provide the correct mode and theme for the content rendered in the web view.
            if (url.IsFirstPartyUrl())
            {
                // The theme is read when Init runs and written in lower case, so a page opened in
                // the Dark theme gets theme=dark. Later theme changes do not update this Url.
                this.Url = AppendUrlQuery(url, $"mode=chromeless&theme={Locator.Instance.Resolve<IThemeSettings>().CurrentTheme.ToString().ToLower()}");

                // First-party pages show their address only when no title was supplied.
                ShowUrl = string.IsNullOrEmpty(title);
                this.IsFirstPartyPage = true;
            }
            else
            {
                // Hack for docs to apply works in context or classic
                if (url?.Contains("docs.microsoft.com") == true)
                {
                    // This host gets a context option instead of mode, along with the same
                    // lower-case theme.
                    this.Url = AppendUrlQuery(url, $"context=context/chromeless&theme={Locator.Instance.Resolve<IThemeSettings>().CurrentTheme.ToString().ToLower()}");
                }
                else
                {
                    this.Url = url;
                }

                // Other pages always show their address.
                ShowUrl = true;
                this.IsFirstPartyPage = false;
            }

            this.Title = title;
            // OriginalUrl keeps the address as passed in, without the appended query, unless an
            // explicit originalUrl was given.
            this.OriginalUrl = originalUrl ?? url;
            this.EditUrl = editUrl;
            this.ShareUrl = shareUrl;
            this.SourceUrl = sourceUrl;
            this.CustomCSS = customCSS;
            this.UserAgent = userAgent;
            this.Referrer = referrer;
        }

        public void LogShareAction()
        {
        }
    }
}
