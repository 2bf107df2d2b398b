/*
 * Search page for learning: ConfigureStreams copies the current SearchText onto each learning
 * search stream in the collection, leaving QueryPath and other kinds of stream untouched.
 */
using System.Linq;
using Plugins.Learning.Infrastructure.Layout;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.ViewModels.Content;

namespace Plugins.Learning.ViewModels
{
    /// <summary>
    /// Learning search: StartAsync loads the resources that match SearchText.
    /// </summary>
    public class LearningSearchViewModel : BaseCardsViewModel
    {
        public string SearchText { get; set; }

        protected override void ConfigureStreams(CardStreams streams)
        {
            foreach (var stream in streams.OfType<ISearchLearningCardStream>())
            {
                // A null SearchText is passed on as null.
                stream.SearchText = this.SearchText;
            }
        }
    }
}
