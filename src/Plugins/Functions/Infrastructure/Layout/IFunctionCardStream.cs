/*
 * Extends ICardStreamWithBehaviour with one settable QueryPath string property.
 */
using Shared.Core.Infrastructure.Layout;

namespace Plugins.Functions.Infrastructure.Layout
{
    public interface IFunctionCardStream : ICardStreamWithBehaviour
    {
        string QueryPath { get; set; }
    }
}
