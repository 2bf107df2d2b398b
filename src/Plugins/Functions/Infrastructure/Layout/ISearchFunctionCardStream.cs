/*
 * Extends ICardStreamWithBehaviour with settable SearchText and QueryPath string properties.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Functions.Infrastructure.Layout
{
    public interface ISearchFunctionCardStream : ICardStreamWithBehaviour
    {
        string SearchText { get; set; }

        string QueryPath { get; set; }
    }
}
