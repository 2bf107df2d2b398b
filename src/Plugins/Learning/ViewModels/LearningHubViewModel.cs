using Shared.Core.ViewModels;

namespace Plugins.Learning.ViewModels
{
    /// <summary>
    /// Hub of the learning service.
    /// </summary>
    public class LearningHubViewModel : BaseHubViewModel
    {
        protected override IViewModel[] CreatePages()
        {
            return new IViewModel[0];
        }
    }
}
