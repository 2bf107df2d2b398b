/*
 * Extends ICardStreamWithBehaviour with one settable Url string property.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Events.Infrastructure.Layout
{
    public interface IUrlEventCardStream : ICardStreamWithBehaviour
    {
        string Url { get; set; }
    }
}
