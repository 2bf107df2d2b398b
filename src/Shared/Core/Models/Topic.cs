using System.Collections.Generic;

namespace Shared.Core.Models
{
    /// <summary>
    /// A topic and the services that have content on it, in the order to show them.
    /// </summary>
    public class Topic
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public List<TopicService> Services { get; set; }
    }

    /// <summary>
    /// A service a topic lists; Name is the service id.
    /// </summary>
    public class TopicService
    {
        public string Name { get; set; }
    }
}
