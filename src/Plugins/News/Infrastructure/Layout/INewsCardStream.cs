/*
 * Contract for a news stream whose query path callers set.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.News.Infrastructure.Layout
{
    public interface INewsCardStream : ICardStreamWithBehaviour
    {
        string QueryPath { get; set; }
    }
}
