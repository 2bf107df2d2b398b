/*
 * Search page for communities: ConfigureStreams gives each community search stream in the
 * collection the current SearchText and leaves streams of other kinds alone.
 */
using System.Linq;
using Plugins.Communities.Infrastructure.Layout;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.ViewModels.Content;

namespace Plugins.Communities.ViewModels
{
    /// <summary>
    /// Community search: StartAsync loads the communities that match SearchText.
    /// </summary>
    public class CommunitySearchViewModel : BaseCardsViewModel
    {
        public string SearchText { get; set; }

        protected override void ConfigureStreams(CardStreams streams)
        {
            foreach (var stream in streams.OfType<ISearchCommunityCardStream>())
            {
                // A null SearchText is passed on as null.
                stream.SearchText = this.SearchText;
            }
        }
    }
}
