/*
 * Resolves a search community card stream from the locator, gives it a behaviour built from the
 * caller's random source, then registers and returns it.
 */
using System;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Communities.Infrastructure.Layout
{
    public class SearchCommunityCardStreamFactory : ICardStreamWithBehavioursFactory
    {
        public string UniqueName { get; set; }
        public IPlacementBehaviourFactory[] Behaviours { get; set; }

        public ICardStream CreateCardStream(Random random, CardStreams streams)
        {
            var cardStream = Locator.Instance.Resolve<ISearchCommunityCardStream>();
            cardStream.Behaviour = this.CreateBehaviour(random);
            // Registration uses UniqueName as the key, so it must be set beforehand.
            streams.AddStream(UniqueName, cardStream);
            return cardStream;
        }
    }
}
