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
            return new IViewModel[] { CreateCardsPage<SampleCardsViewModel>("samples") };
        }
    }
}
