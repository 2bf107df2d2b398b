/*
 * Contract for a people stream whose query path callers set.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.People.Infrastructure.Layout
{
    public interface IPeopleCardStream : ICardStreamWithBehaviour
    {
        string QueryPath { get; set; }
    }
}
