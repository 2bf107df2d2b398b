using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.ViewModels;

namespace Plugins.People.ViewModels
{
    /// <summary>
    /// Hub of the people service: its card page.
    /// </summary>
    public class PeopleHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            var cards = Locator.Instance.Resolve<PeopleCardsViewModel>();
            cards.Title = Locator.Instance.Resolve<IStrings>().GetString("people_service_short_name");
            return new IViewModel[] { cards };
        }
    }
}
