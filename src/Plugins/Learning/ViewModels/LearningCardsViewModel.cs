using System.Linq;
using Plugins.Learning.Infrastructure.Layout;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.ViewModels.Content;

namespace Plugins.Learning.ViewModels
{
    /// <summary>
    /// The learning feed: of a topic after Init(topicId), else the main feed.
    /// </summary>
    public class LearningCardsViewModel : BaseCardsViewModel
    {
        private string topicId;

        public void Init(string topicId)
        {
            this.topicId = topicId;
        }

        protected override void ConfigureStreams(CardStreams streams)
        {
            foreach (var stream in streams.OfType<ILearningCardStream>())
            {
                stream.QueryPath = this.topicId;
            }
        }
    }
}
