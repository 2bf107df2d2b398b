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
            return new IViewModel[] { CreateCardsPage<NewsCardsViewModel>("news") };
        }
    }
}
