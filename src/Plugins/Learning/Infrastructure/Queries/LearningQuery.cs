using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Queries;

namespace Plugins.Learning.Infrastructure.Queries
{
    /// <summary>
    /// One page of the learning data source under a path (a topic id, or none for all).
    /// </summary>
    public class LearningQuery : PagedQuery
    {
        public LearningQuery(IConfigurationManager configurationManager, string path, int page)
            : base(configurationManager, "LearningEndpoint", path, page)
        {
        }
    }
}
