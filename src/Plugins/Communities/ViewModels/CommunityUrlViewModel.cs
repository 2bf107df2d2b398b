/*
 * Points each community address stream in the collection at this page's Url through its Init;
 * other streams are skipped, and with none found nothing changes.
 */
using System.Linq;
using Plugins.Communities.Infrastructure.Layout;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.ViewModels.Content;

namespace Plugins.Communities.ViewModels
{
    /// <summary>
    /// The communities feed at an address.
    /// </summary>
    public class CommunityUrlViewModel : BaseUrlCardsViewModel
    {
        protected override void ConfigureStreams(CardStreams streams)
        {
            foreach (var stream in streams.OfType<IUrlCommunityCardStream>())
            {
                stream.Init(this.Url);
            }
        }
    }
}
