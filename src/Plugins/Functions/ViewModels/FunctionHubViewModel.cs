using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.ViewModels;

namespace Plugins.Functions.ViewModels
{
    /// <summary>
    /// Hub of the functions service: its card page.
    /// </summary>
    public class FunctionHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            var cards = Locator.Instance.Resolve<FunctionCardsViewModel>();
            cards.Title = Locator.Instance.Resolve<IStrings>().GetString("functions_service_short_name");
            return new IViewModel[] { cards };
        }
    }
}
