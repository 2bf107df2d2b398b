using Shared.Core.Infrastructure.Layout;

namespace Plugins.News.Infrastructure.Layout
{
    /// <summary>
    /// The news feed over the NewsEndpoint data source.
    /// </summary>
    public class NewsCardStream : BaseServiceCardStream, INewsCardStream
    {
        public NewsCardStream()
            : base("news", "NewsEndpoint")
        {
        }
    }
}
