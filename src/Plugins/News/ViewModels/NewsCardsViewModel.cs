using Shared.Core.ViewModels.Content;

namespace Plugins.News.ViewModels
{
    /// <summary>
    /// The news card page, of a topic after Init(topicId).
    /// </summary>
    public class NewsCardsViewModel : BaseTopicCardsViewModel
    {
    }
}
