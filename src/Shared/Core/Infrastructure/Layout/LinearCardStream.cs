using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.Models;
using Shared.Core.ViewModels.Content;

namespace Shared.Core.Infrastructure.Layout
{
    /// <summary>
    /// A card stream whose cards form one list that is replaced on load and grows by pages.
    /// </summary>
    public abstract class LinearCardStream : ICardStreamWithBehaviour
    {
        public IPlacementBehaviour Behaviour { get; set; }

        public IList<ContentCardViewModel> Cards { get; private set; } = new List<ContentCardViewModel>();

        public abstract Task LoadCardsAsync(bool bypassCache = false);

        public abstract bool CanPageMoreCards();

        public abstract Task LoadCardsOfNextPageAsync(bool bypassCache = false);

        /// <summary>
        /// Replaces the cards; null clears them.
        /// </summary>
        protected void SetCards(List<ContentCardViewModel> cards)
        {
            this.Cards = cards ?? new List<ContentCardViewModel>();
        }

        protected void AppendCards(List<ContentCardViewModel> cards)
        {
            this.Cards = this.Cards.Concat(cards).ToList();
        }

        /// <summary>
        /// The card at the end of a feed that asks readers to contribute to the list titled
        /// title, kept at path in the content repository.
        /// </summary>
        protected ContentCardViewModel CreateContributingMessageCard(string path, string title)
        {
            var strings = Locator.Instance.Resolve<IStrings>();
            var urls = Locator.Instance.Resolve<IUrls>();
            Uri.TryCreate(urls.ContributingUrl, UriKind.Absolute, out Uri contributingUri);
            Uri.TryCreate(urls.GetGitHubEditUrl(path), UriKind.Absolute, out Uri editUri);
            var content = new Content(
                string.Format(strings.GetString("contribution_card_title"), title),
                strings.GetString("contribution_card_message"),
                ContentType.Custom,
                null,
                null,
                null,
                false,
                contributingUri,
                contributingUri,
                editUri,
                contributingUri,
                editUri,
                0,
                null,
                null,
                null,
                null);
            return new ContentCardViewModel(content, null, Locator.Instance.Resolve<INavigator>(), strings) { CardType = ContentCardType.Contribution };
        }
    }
}
