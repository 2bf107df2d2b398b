using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.ViewModels;

namespace Plugins.Samples.ViewModels
{
    /// <summary>
    /// Hub of the samples service: its card page.
    /// </summary>
    public class SampleHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            var cards = Locator.Instance.Resolve<SampleCardsViewModel>();
            cards.Title = Locator.Instance.Resolve<IStrings>().GetString("samples_service_short_name");
            return new IViewModel[] { cards };
        }
    }
}
