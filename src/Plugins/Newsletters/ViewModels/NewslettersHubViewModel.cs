using Shared.Core.ViewModels;

namespace Plugins.Newsletters.ViewModels
{
    /// <summary>
    /// Hub of the newsletters service.
    /// </summary>
    public class NewslettersHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            return new IViewModel[0];
        }
    }
}
