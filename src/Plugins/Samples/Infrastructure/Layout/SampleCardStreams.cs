using Shared.Core.Infrastructure.Layout;

namespace Plugins.Samples.Infrastructure.Layout
{
    /// <summary>
    /// The samples feed over the SamplesEndpoint data source.
    /// </summary>
    public class SampleCardStream : BaseServiceCardStream, ISampleCardStream
    {
        public SampleCardStream()
            : base("samples", "SamplesEndpoint")
        {
        }
    }
}
