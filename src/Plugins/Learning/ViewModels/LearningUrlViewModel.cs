/*
 * Points each learning address stream in the collection at this page's Url by setting its Url
 * property; streams of other kinds are skipped.
 */
using System.Linq;
using Plugins.Learning.Infrastructure.Layout;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.ViewModels.Content;

namespace Plugins.Learning.ViewModels
{
    /// <summary>
    /// The learning feed at an address.
    /// </summary>
    public class LearningUrlViewModel : BaseUrlCardsViewModel
    {
        protected override void ConfigureStreams(CardStreams streams)
        {
            foreach (var stream in streams.OfType<IUrlLearningCardStream>())
            {
                stream.Url = this.Url;
            }
        }
    }
}
