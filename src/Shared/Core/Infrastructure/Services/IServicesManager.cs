using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Core.Models;

namespace Shared.Core.Infrastructure.Services
{
    /// <summary>
    /// The catalogue of services in the user's order; the first three are pinned.
    /// </summary>
    public interface IServicesManager
    {
        event EventHandler<PinnedServicesChangedEventArgs> PinnedServicesChanged;

        ServiceDefinition GetService(Type viewModelType);

        IList<ServiceDefinition> GetOrderedServices();

        Task ReorderServicesAsync(string serviceIdToMove, string serviceIdToMoveAfter = null);

        bool CanHandleUrl(string url, out Type viewModelType);
    }

    /// <summary>
    /// Carries the pinned services after a change.
    /// </summary>
    public class PinnedServicesChangedEventArgs : EventArgs
    {
        public PinnedServicesChangedEventArgs(IEnumerable<ServiceDefinition> pinnedServices)
        {
            this.PinnedServices = pinnedServices.ToList();
        }

        public IList<ServiceDefinition> PinnedServices { get; }
    }
}
