/*
 * Contract for a samples stream whose query path callers set.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Samples.Infrastructure.Layout
{
    public interface ISampleCardStream : ICardStreamWithBehaviour
    {
        string QueryPath { get; set; }
    }
}
