using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.ViewModels;

namespace Plugins.News.ViewModels
{
    /// <summary>
    /// Hub of the news service: its card page.
    /// </summary>
    public class NewsHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            var cards = Locator.Instance.Resolve<NewsCardsViewModel>();
            cards.Title = Locator.Instance.Resolve<IStrings>().GetString("news_service_short_name");
            return new IViewModel[] { cards };
        }
    }
}
