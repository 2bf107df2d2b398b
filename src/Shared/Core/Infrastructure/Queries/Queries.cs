using System.Threading.Tasks;
using Shared.Core.Infrastructure.Configuration;

namespace Shared.Core.Infrastructure.Queries
{
    /// <summary>
    /// Runs a query and gives its result.
    /// </summary>
    public interface IQueryExecutor<TQuery, TResult>
    {
        Task<TResult> ExecuteAsync(TQuery query);
    }

    /// <summary>
    /// A request to one of the configuration's data sources; Url is its URL template filled in.
    /// </summary>
    public class DataSourceQuery
    {
        private readonly string dataSourceName;

        public DataSourceQuery(IConfigurationManager configurationManager, string dataSourceName)
        {
            this.ConfigurationManager = configurationManager;
            this.dataSourceName = dataSourceName;
        }

        public IConfigurationManager ConfigurationManager { get; }

        public bool BypassCache { get; set; }

        public string Url => this.FillTemplate(this.ConfigurationManager.Manifest.GetDataSourceUrlTemplate(this.dataSourceName));

        protected virtual string FillTemplate(string template)
        {
            return template;
        }
    }

    /// <summary>
    /// One page of a data source under a path.
    /// </summary>
    public class PagedQuery : DataSourceQuery
    {
        public PagedQuery(IConfigurationManager configurationManager, string dataSourceName, string path, int page)
            : base(configurationManager, dataSourceName)
        {
            this.Path = path;
            this.Page = page;
        }

        public string Path { get; }

        public int Page { get; set; }

        protected override string FillTemplate(string template)
        {
            return template.Replace("{Path}", this.Path ?? string.Empty).Replace("{Page}", this.Page.ToString());
        }
    }

    /// <summary>
    /// A feed at a given address, through the UrlEndpoint data source.
    /// </summary>
    public class UrlQuery : DataSourceQuery
    {
        private readonly string url;

        public UrlQuery(IConfigurationManager configurationManager, string url)
            : base(configurationManager, "UrlEndpoint")
        {
            this.url = url;
        }

        protected override string FillTemplate(string template)
        {
            return template.Replace("{Url}", this.url);
        }
    }
}
