using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.Models;

namespace Plugins.Samples.Infrastructure.Layout
{
    /// <summary>
    /// The samples feed over the SamplesEndpoint data source.
    /// </summary>
    public class SampleCardStream : BaseServiceCardStream, ISampleCardStream
    {
        public SampleCardStream(IConfigurationManager configurationManager, IStrings strings, IUrls urls, IQueryExecutor<DataSourceQuery, ServiceItems> queryExecutor, IAnalyticsManager analyticsManager)
            : base("samples", "SamplesEndpoint", configurationManager, strings, urls, queryExecutor, analyticsManager)
        {
        }
    }
}
