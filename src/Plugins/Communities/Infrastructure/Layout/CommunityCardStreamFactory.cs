/*
 * Makes a community card stream for a layout: resolves one from the locator, gives it a placement
 * behaviour built with the caller's random, then registers it.
 */
using System;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Communities.Infrastructure.Layout
{
    public class CommunityCardStreamFactory : ICardStreamWithBehavioursFactory
    {
        public string UniqueName { get; set; }

        public IPlacementBehaviourFactory[] Behaviours { get; set; }

        public ICardStream CreateCardStream(Random random, CardStreams streams)
        {
            var cardStream = Locator.Instance.Resolve<ICommunityCardStream>();
            cardStream.Behaviour = this.CreateBehaviour(random);
            // The stream is added under UniqueName once its behaviour is set, and the same
            // instance is returned to the caller.
            streams.AddStream(this.UniqueName, cardStream);
            return cardStream;
        }
    }
}
