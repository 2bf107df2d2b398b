using Shared.Core.ViewModels.Content;

namespace Plugins.Events.ViewModels
{
    /// <summary>
    /// The upcoming events page; no market's configuration has an events data source, so its
    /// layout lists no stream.
    /// </summary>
    public class FutureEventCardsViewModel : BaseTopicCardsViewModel
    {
    }
}
