/*
 * Extends ICardStreamWithBehaviour with one settable QueryPath string property.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Learning.Infrastructure.Layout
{
    public interface ILearningCardStream : ICardStreamWithBehaviour
    {
        string QueryPath { get; set; }
    }
}
