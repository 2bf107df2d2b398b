using Shared.Core.ViewModels.Content;

namespace Plugins.Functions.ViewModels
{
    /// <summary>
    /// The functions card page, of a topic after Init(topicId).
    /// </summary>
    public class FunctionCardsViewModel : BaseTopicCardsViewModel
    {
    }
}
