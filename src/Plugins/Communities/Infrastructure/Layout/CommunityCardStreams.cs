using Shared.Core.Infrastructure.Layout;

namespace Plugins.Communities.Infrastructure.Layout
{
    /// <summary>
    /// The communities feed over the CommunitiesEndpoint data source.
    /// </summary>
    public class CommunityCardStream : BaseServiceCardStream, ICommunityCardStream
    {
        public CommunityCardStream()
            : base("communities", "CommunitiesEndpoint")
        {
        }
    }

    /// <summary>
    /// Community search: only the communities that have every word of SearchText.
    /// </summary>
    public class SearchCommunityCardStream : BaseServiceCardStream, ISearchCommunityCardStream
    {
        public SearchCommunityCardStream()
            : base("communities", "CommunitiesEndpoint")
        {
        }

        protected override bool IsSearch => true;
    }

    /// <summary>
    /// The communities feed at an address, in one request.
    /// </summary>
    public class UrlCommunityCardStream : BaseServiceCardStream, IUrlCommunityCardStream
    {
        public UrlCommunityCardStream()
            : base("communities", "CommunitiesEndpoint")
        {
        }

        public void Init(string url)
        {
            this.Url = url;
        }
    }
}
