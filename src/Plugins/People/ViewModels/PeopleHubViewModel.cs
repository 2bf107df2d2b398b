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
            return new IViewModel[] { CreateCardsPage<PeopleCardsViewModel>("people") };
        }
    }
}
