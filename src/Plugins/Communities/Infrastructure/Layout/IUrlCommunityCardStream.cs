/*
 * Extends ICardStreamWithBehaviour with an Init method that takes a URL string.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Communities.Infrastructure.Layout
{
    public interface IUrlCommunityCardStream : ICardStreamWithBehaviour
    {
        void Init(string url);
    }
}
