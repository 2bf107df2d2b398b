/*
 * Extends ICardStreamWithBehaviour with one settable QueryPath string property.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Events.Infrastructure.Layout
{
    public interface IPastEventCardStream : ICardStreamWithBehaviour
    {
        string QueryPath { get; set; }
    }
}
