using Shared.Core.Infrastructure.Layout;

namespace Plugins.People.Infrastructure.Layout
{
    /// <summary>
    /// The people feed over the PeopleEndpoint data source.
    /// </summary>
    public class PeopleCardStream : BaseServiceCardStream, IPeopleCardStream
    {
        public PeopleCardStream()
            : base("people", "PeopleEndpoint")
        {
        }
    }
}
