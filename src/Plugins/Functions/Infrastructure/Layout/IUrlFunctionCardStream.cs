/*
 * Extends ICardStreamWithBehaviour with one settable Url string property.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Functions.Infrastructure.Layout
{
    public interface IUrlFunctionCardStream : ICardStreamWithBehaviour
    {
        string Url { get; set; }
    }
}
