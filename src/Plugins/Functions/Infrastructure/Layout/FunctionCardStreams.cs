using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.Models;

namespace Plugins.Functions.Infrastructure.Layout
{
    /// <summary>
    /// The functions feed over the FunctionsEndpoint data source.
    /// </summary>
    public class FunctionCardStream : BaseServiceCardStream, IFunctionCardStream
    {
        public FunctionCardStream(IConfigurationManager configurationManager, IStrings strings, IUrls urls, IQueryExecutor<DataSourceQuery, ServiceItems> queryExecutor, IAnalyticsManager analyticsManager)
            : base("functions", "FunctionsEndpoint", configurationManager, strings, urls, queryExecutor, analyticsManager)
        {
        }
    }
}
