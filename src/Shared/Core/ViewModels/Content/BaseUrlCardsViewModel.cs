using Shared.Core.Infrastructure.DataStore;

namespace Shared.Core.ViewModels.Content
{
    /// <summary>
    /// A card page of the feed at an address, given as the navigation parameter.
    /// </summary>
    public abstract class BaseUrlCardsViewModel : BaseCardsViewModel
    {
        protected string Url { get; private set; }

        public override void Init(IDataStore dataStore)
        {
            this.Init(dataStore.GetNavigationParameter<string>());
        }

        public void Init(string url)
        {
            this.Url = url;
        }
    }
}
