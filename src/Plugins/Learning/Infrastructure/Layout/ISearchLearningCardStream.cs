/*
 * Contract for a learning stream that takes search text and a query path.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Learning.Infrastructure.Layout
{
    public interface ISearchLearningCardStream : ICardStreamWithBehaviour
    {
        string SearchText { get; set; }

        string QueryPath { get; set; }
    }
}
