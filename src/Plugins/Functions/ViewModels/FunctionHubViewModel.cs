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
            return new IViewModel[] { CreateCardsPage<FunctionCardsViewModel>("functions") };
        }
    }
}
