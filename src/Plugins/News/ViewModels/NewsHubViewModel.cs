using Shared.Core.ViewModels;

namespace Plugins.News.ViewModels
{
    /// <summary>
    /// Hub of the news service.
    /// </summary>
    public class NewsHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            return new IViewModel[0];
        }
    }
}
