using Shared.Core.ViewModels;

namespace Plugins.Samples.ViewModels
{
    /// <summary>
    /// Hub of the samples service.
    /// </summary>
    public class SampleHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            return new IViewModel[0];
        }
    }
}
