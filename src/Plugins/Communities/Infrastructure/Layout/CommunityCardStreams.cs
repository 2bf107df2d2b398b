using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.Models;

namespace Plugins.Communities.Infrastructure.Layout
{
    /// <summary>
    /// The communities feed over the CommunitiesEndpoint data source.
    /// </summary>
    public class CommunityCardStream : BaseServiceCardStream, ICommunityCardStream
    {
        public CommunityCardStream(IConfigurationManager configurationManager, IStrings strings, IUrls urls, IQueryExecutor<DataSourceQuery, ServiceItems> queryExecutor, IAnalyticsManager analyticsManager)
            : base("communities", "CommunitiesEndpoint", configurationManager, strings, urls, queryExecutor, analyticsManager)
        {
        }
    }

    /// <summary>
    /// Community search: only the communities that have every word of SearchText.
    /// </summary>
    public class SearchCommunityCardStream : BaseServiceCardStream, ISearchCommunityCardStream
    {
        public SearchCommunityCardStream(IConfigurationManager configurationManager, IStrings strings, IUrls urls, IQueryExecutor<DataSourceQuery, ServiceItems> queryExecutor, IAnalyticsManager analyticsManager)
            : base("communities", "CommunitiesEndpoint", configurationManager, strings, urls, queryExecutor, analyticsManager)
        {
        }

        protected override bool IsSearch => true;
    }

    /// <summary>
    /// The communities feed at an address, in one request.
    /// </summary>
    public class UrlCommunityCardStream : BaseServiceCardStream, IUrlCommunityCardStream
    {
        public UrlCommunityCardStream(IConfigurationManager configurationManager, IStrings strings, IUrls urls, IQueryExecutor<DataSourceQuery, ServiceItems> queryExecutor, IAnalyticsManager analyticsManager)
            : base("communities", "CommunitiesEndpoint", configurationManager, strings, urls, queryExecutor, analyticsManager)
        {
        }

        public void Init(string url)
        {
            this.Url = url;
        }
    }
}
