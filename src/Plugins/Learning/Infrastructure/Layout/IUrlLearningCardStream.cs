using Shared.Core.Infrastructure.Layout;

namespace Plugins.Learning.Infrastructure.Layout
{
    /// <summary>
    /// Exposes the address of its feed as a settable property.
    /// </summary>
    public interface IUrlLearningCardStream : ICardStreamWithBehaviour
    {
        string Url { get; set; }
    }
}
