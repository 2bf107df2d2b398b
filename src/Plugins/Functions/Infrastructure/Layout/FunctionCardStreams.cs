using Shared.Core.Infrastructure.Layout;

namespace Plugins.Functions.Infrastructure.Layout
{
    /// <summary>
    /// The functions feed over the FunctionsEndpoint data source.
    /// </summary>
    public class FunctionCardStream : BaseServiceCardStream, IFunctionCardStream
    {
        public FunctionCardStream()
            : base("functions", "FunctionsEndpoint")
        {
        }
    }
}
