/*
 * Resolves a URL community card stream from the locator, assigns a behaviour made with the
 * supplied random source, then registers it and hands it back.
 */
using System;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Communities.Infrastructure.Layout
{
    public class UrlCommunityCardStreamFactory : ICardStreamWithBehavioursFactory
    {
        public string UniqueName { get; set; }
        public IPlacementBehaviourFactory[] Behaviours { get; set; }

        public ICardStream CreateCardStream(Random random, CardStreams streams)
        {
            var cardStream = Locator.Instance.Resolve<IUrlCommunityCardStream>();
            // The behaviour is set before registration, so the stream already has it once added.
            cardStream.Behaviour = this.CreateBehaviour(random);
            streams.AddStream(UniqueName, cardStream);
            return cardStream;
        }
    }
}
