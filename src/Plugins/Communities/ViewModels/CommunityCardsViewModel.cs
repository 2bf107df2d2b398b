using Shared.Core.ViewModels.Content;

namespace Plugins.Communities.ViewModels
{
    /// <summary>
    /// The communities card page, of a topic after Init(topicId).
    /// </summary>
    public class CommunityCardsViewModel : BaseTopicCardsViewModel
    {
    }
}
