/*
 * Creates the search learning card stream. It resolves ISearchLearningCardStream from the locator,
 * assigns a placement behaviour built from the random source, registers the stream in streams
 * under UniqueName and returns it.
 */
using System;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Learning.Infrastructure.Layout
{
    public class SearchLearningCardStreamFactory : ICardStreamWithBehavioursFactory
    {
        public string UniqueName { get; set; }

        public IPlacementBehaviourFactory[] Behaviours { get; set; }

        public ICardStream CreateCardStream(Random random, CardStreams streams)
        {
            var searchLearningCardStream = Locator.Instance.Resolve<ISearchLearningCardStream>();
            searchLearningCardStream.Behaviour = this.CreateBehaviour(random);
            streams.AddStream(this.UniqueName, searchLearningCardStream);
            return searchLearningCardStream;
        }
    }
}
