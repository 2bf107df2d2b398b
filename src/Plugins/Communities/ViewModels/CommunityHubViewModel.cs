using Shared.Core.ViewModels;

namespace Plugins.Communities.ViewModels
{
    /// <summary>
    /// Hub of the communities service.
    /// </summary>
    public class CommunityHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            return new IViewModel[0];
        }
    }
}
