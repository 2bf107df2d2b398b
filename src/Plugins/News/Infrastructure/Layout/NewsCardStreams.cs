using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.Models;

namespace Plugins.News.Infrastructure.Layout
{
    /// <summary>
    /// The news feed over the NewsEndpoint data source.
    /// </summary>
    public class NewsCardStream : BaseServiceCardStream, INewsCardStream
    {
        public NewsCardStream(IConfigurationManager configurationManager, IStrings strings, IUrls urls, IQueryExecutor<DataSourceQuery, ServiceItems> queryExecutor, IAnalyticsManager analyticsManager)
            : base("news", "NewsEndpoint", configurationManager, strings, urls, queryExecutor, analyticsManager)
        {
        }
    }
}
