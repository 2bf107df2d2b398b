using Shared.Core.ViewModels.Content;

namespace Plugins.People.ViewModels
{
    /// <summary>
    /// The people card page, of a topic after Init(topicId).
    /// </summary>
    public class PeopleCardsViewModel : BaseTopicCardsViewModel
    {
    }
}
