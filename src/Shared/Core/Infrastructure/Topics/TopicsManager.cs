using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Models;

namespace Shared.Core.Infrastructure.Topics
{
    /// <summary>
    /// The topics the app offers.
    /// </summary>
    public interface ITopicsManager
    {
        Task<IList<Topic>> GetTopicsAsync();

        Task<Topic> GetAppTopicAsync();
    }

    /// <summary>
    /// Topics from the TopicsEndpoint data source, less the comma-separated names or ids of the
    /// custom ExcludedTopics; the app topic is the one named by the custom AppTopic.
    /// </summary>
    public class TopicsManager : ITopicsManager
    {
        private readonly IConfigurationManager configurationManager;
        private readonly IQueryExecutor<DataSourceQuery, List<Topic>> queryExecutor;

        public TopicsManager(IConfigurationManager configurationManager, IQueryExecutor<DataSourceQuery, List<Topic>> queryExecutor)
        {
            this.configurationManager = configurationManager;
            this.queryExecutor = queryExecutor;
        }

        public async Task<IList<Topic>> GetTopicsAsync()
        {
            var topics = await this.queryExecutor.ExecuteAsync(new DataSourceQuery(this.configurationManager, "TopicsEndpoint"));
            var excluded = (this.configurationManager.Custom.GetString("ExcludedTopics") ?? string.Empty)
                .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            return topics.Where(t => !excluded.Contains(t.Name, StringComparer.OrdinalIgnoreCase) && !excluded.Contains(t.Id, StringComparer.OrdinalIgnoreCase)).ToList();
        }

        public async Task<Topic> GetAppTopicAsync()
        {
            var appTopic = this.configurationManager.Custom.GetString("AppTopic");
            return (await this.GetTopicsAsync()).FirstOrDefault(t => t.Name == appTopic);
        }
    }
}
