using Shared.Core.ViewModels.Content;

namespace Plugins.Samples.ViewModels
{
    /// <summary>
    /// The samples card page, of a topic after Init(topicId).
    /// </summary>
    public class SampleCardsViewModel : BaseTopicCardsViewModel
    {
    }
}
