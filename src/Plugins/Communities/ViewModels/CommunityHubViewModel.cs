using Shared.Core.Infrastructure;
using Shared.Core.ViewModels;

namespace Plugins.Communities.ViewModels
{
    /// <summary>
    /// Hub of the communities service: its card page, then search.
    /// </summary>
    public class CommunityHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            return new IViewModel[] { CreateCardsPage<CommunityCardsViewModel>("communities"), Locator.Instance.Resolve<CommunitySearchViewModel>() };
        }
    }
}
