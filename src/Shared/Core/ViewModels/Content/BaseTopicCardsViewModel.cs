using System.Linq;
using Shared.Core.Infrastructure.Layout;

namespace Shared.Core.ViewModels.Content
{
    /// <summary>
    /// A service's card page: of a topic after Init(topicId), else all of the service's content.
    /// </summary>
    public abstract class BaseTopicCardsViewModel : BaseCardsViewModel
    {
        private string topicId;

        public void Init(string topicId)
        {
            this.topicId = topicId;
        }

        protected override void ConfigureStreams(CardStreams streams)
        {
            foreach (var stream in streams.OfType<BaseServiceCardStream>())
            {
                stream.QueryPath = this.topicId;
            }
        }
    }
}
