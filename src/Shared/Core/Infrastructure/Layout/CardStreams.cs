using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Core.ViewModels.Content;

namespace Shared.Core.Infrastructure.Layout
{
    /// <summary>
    /// A feed of content cards that loads and pages.
    /// </summary>
    public interface ICardStream
    {
        IList<ContentCardViewModel> Cards { get; }

        Task LoadCardsAsync(bool bypassCache = false);

        bool CanPageMoreCards();

        Task LoadCardsOfNextPageAsync(bool bypassCache = false);
    }

    /// <summary>
    /// A card stream with the behaviour that places its cards on a page.
    /// </summary>
    public interface ICardStreamWithBehaviour : ICardStream
    {
        IPlacementBehaviour Behaviour { get; set; }
    }

    /// <summary>
    /// Places a stream's cards among a page's cards.
    /// </summary>
    public interface IPlacementBehaviour
    {
        void Place(IList<ContentCardViewModel> pageCards, IList<ContentCardViewModel> streamCards);
    }

    public interface IPlacementBehaviourFactory
    {
        IPlacementBehaviour CreateBehaviour(Random random);
    }

    /// <summary>
    /// Builds one card stream of a page, with a behaviour picked among its Behaviours.
    /// </summary>
    public interface ICardStreamWithBehavioursFactory
    {
        string UniqueName { get; set; }

        IPlacementBehaviourFactory[] Behaviours { get; set; }

        ICardStream CreateCardStream(Random random, CardStreams streams);
    }

    public static class CardStreamFactoryExtensions
    {
        /// <summary>
        /// A behaviour from a random pick among the factory's Behaviours.
        /// </summary>
        public static IPlacementBehaviour CreateBehaviour(this ICardStreamWithBehavioursFactory factory, Random random)
        {
            return factory.Behaviours[random.Next(factory.Behaviours.Length)].CreateBehaviour(random);
        }
    }

    /// <summary>
    /// Places a stream's cards after the page's cards.
    /// </summary>
    public class AppendPlacementBehaviourFactory : IPlacementBehaviourFactory, IPlacementBehaviour
    {
        public IPlacementBehaviour CreateBehaviour(Random random)
        {
            return this;
        }

        public void Place(IList<ContentCardViewModel> pageCards, IList<ContentCardViewModel> streamCards)
        {
            foreach (var card in streamCards)
            {
                pageCards.Add(card);
            }
        }
    }

    /// <summary>
    /// The streams of one page, by unique name, in the order they were added.
    /// </summary>
    public class CardStreams : IEnumerable<ICardStreamWithBehaviour>
    {
        private readonly List<KeyValuePair<string, ICardStreamWithBehaviour>> streams = new List<KeyValuePair<string, ICardStreamWithBehaviour>>();

        public void AddStream(string uniqueName, ICardStreamWithBehaviour stream)
        {
            this.streams.Add(new KeyValuePair<string, ICardStreamWithBehaviour>(uniqueName, stream));
        }

        public ICardStreamWithBehaviour this[string uniqueName] => this.streams.FirstOrDefault(s => s.Key == uniqueName).Value;

        public IEnumerator<ICardStreamWithBehaviour> GetEnumerator()
        {
            return this.streams.Select(s => s.Value).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
