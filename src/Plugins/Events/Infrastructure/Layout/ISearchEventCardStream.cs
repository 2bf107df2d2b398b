/*
 * Extends ICardStreamWithBehaviour with settable SearchText and QueryPath string properties.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Events.Infrastructure.Layout
{
    public interface ISearchEventCardStream : ICardStreamWithBehaviour
    {
        string SearchText { get; set; }

        string QueryPath { get; set; }
    }
}
