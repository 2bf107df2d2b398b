using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.Models;

namespace Plugins.People.Infrastructure.Layout
{
    /// <summary>
    /// The people feed over the PeopleEndpoint data source.
    /// </summary>
    public class PeopleCardStream : BaseServiceCardStream, IPeopleCardStream
    {
        public PeopleCardStream(IConfigurationManager configurationManager, IStrings strings, IUrls urls, IQueryExecutor<DataSourceQuery, ServiceItems> queryExecutor, IAnalyticsManager analyticsManager)
            : base("people", "PeopleEndpoint", configurationManager, strings, urls, queryExecutor, analyticsManager)
        {
        }
    }
}
