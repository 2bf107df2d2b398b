/*
 * Extends ICardStreamWithBehaviour with one settable QueryPath string property.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Communities.Infrastructure.Layout
{
    public interface ICommunityCardStream : ICardStreamWithBehaviour
    {
        string QueryPath { get; set; }
    }
}
