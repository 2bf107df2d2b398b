using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Localization;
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
            var cards = Locator.Instance.Resolve<CommunityCardsViewModel>();
            cards.Title = Locator.Instance.Resolve<IStrings>().GetString("communities_service_short_name");
            return new IViewModel[] { cards, Locator.Instance.Resolve<CommunitySearchViewModel>() };
        }
    }
}
