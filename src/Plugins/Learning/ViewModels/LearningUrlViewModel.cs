using System.Linq;
using Plugins.Learning.Infrastructure.Layout;
using Shared.Core.Infrastructure.DataStore;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.ViewModels.Content;

namespace Plugins.Learning.ViewModels
{
    /// <summary>
    /// The learning feed at an address, given as the navigation parameter.
    /// </summary>
    public class LearningUrlViewModel : BaseCardsViewModel
    {
        private string url;

        public override void Init(IDataStore dataStore)
        {
            this.Init(dataStore.GetNavigationParameter<string>());
        }

        public void Init(string url)
        {
            this.url = url;
        }

        protected override void ConfigureStreams(CardStreams streams)
        {
            foreach (var stream in streams.OfType<IUrlLearningCardStream>())
            {
                stream.Url = this.url;
            }
        }
    }
}
