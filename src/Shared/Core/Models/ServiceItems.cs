using System.Collections.Generic;

namespace Shared.Core.Models
{
    /// <summary>
    /// One page of a service's feed (communities, functions, news, people, samples).
    /// </summary>
    public class ServiceItems
    {
        public string Title { get; set; }

        public string Path { get; set; }

        public int Page { get; set; }

        public int? NextPage { get; set; }

        public List<ServiceItem> Value { get; set; }
    }

    /// <summary>
    /// One item of a service's feed.
    /// </summary>
    public class ServiceItem
    {
        public string Type { get; set; }

        public string Title { get; set; }

        public string Excerpt { get; set; }

        public string WebUrl { get; set; }

        public string Path { get; set; }

        public long Heat { get; set; }

        public List<string> Topics { get; set; }

        public List<Image> Images { get; set; }
    }
}
