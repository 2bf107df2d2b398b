/*
 * Creates the URL-driven learning card stream. It resolves IUrlLearningCardStream from the
 * locator, gives it a placement behaviour built from the random source, and registers it in
 * streams under UniqueName before returning it.
 */
using System;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Learning.Infrastructure.Layout
{
    public class UrlLearningCardStreamFactory : ICardStreamWithBehavioursFactory
    {
        public string UniqueName { get; set; }

        public IPlacementBehaviourFactory[] Behaviours { get; set; }

        public ICardStream CreateCardStream(Random random, CardStreams streams)
        {
            var learningCardStream = Locator.Instance.Resolve<IUrlLearningCardStream>();
            learningCardStream.Behaviour = this.CreateBehaviour(random);
            streams.AddStream(this.UniqueName, learningCardStream);
            return learningCardStream;
        }
    }
}
