using Shared.Core.Infrastructure;
using Shared.Core.ViewModels;

namespace Plugins.Learning.ViewModels
{
    /// <summary>
    /// Hub of the learning service: the main feed, then search.
    /// </summary>
    public class LearningHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            return new IViewModel[] { CreateCardsPage<LearningCardsViewModel>("learning"), Locator.Instance.Resolve<LearningSearchViewModel>() };
        }
    }
}
