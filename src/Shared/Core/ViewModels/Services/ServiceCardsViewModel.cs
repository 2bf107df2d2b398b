/*
 * Holds the ordered service list from the services manager. The list is read in the constructor
 * and read again each time the pinned services change, and each new reading is announced through
 * PropertyChanged on Services.
 */
using System.Collections.Generic;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Services;
using Shared.Core.Models;

namespace Shared.Core.ViewModels.Services
{
    /// <summary>
    /// The services in the user's order, read again whenever the pinned services change.
    /// </summary>
    public class ServiceCardsViewModel : BaseViewModel, ITitleProvider
    {
        private readonly IServicesManager servicesManager;

        public ServiceCardsViewModel(IServicesManager servicesManager, IStrings strings)
        {
            this.servicesManager = servicesManager;
            this.Title = strings.GetString("services");
            this.Services = servicesManager.GetOrderedServices();
            // The manager's event keeps a reference to this view model until OnDestroy removes the
            // handler.
            servicesManager.PinnedServicesChanged += this.OnPinnedServicesChanged;
        }

        public string Title { get; }

        public IList<ServiceDefinition> Services { get; private set; }

        public override void OnDestroy()
        {
            base.OnDestroy();
            this.servicesManager.PinnedServicesChanged -= this.OnPinnedServicesChanged;
        }

        private void OnPinnedServicesChanged(object sender, PinnedServicesChangedEventArgs args)
        {
            this.Services = this.servicesManager.GetOrderedServices();
            // Announced by name because a plain IList gives the view no change notice of its own.
            this.RaisePropertyChanged(nameof(this.Services));
        }
    }
}
