using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Localization;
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
            var feed = Locator.Instance.Resolve<LearningCardsViewModel>();
            feed.Title = Locator.Instance.Resolve<IStrings>().GetString("learning_service_short_name");
            return new IViewModel[] { feed, Locator.Instance.Resolve<LearningSearchViewModel>() };
        }
    }
}
