/*
 * Keeps the app's fixed list of services and a user-chosen order for them, saved as a JSON array
 * of service ids in a settings container. GetServices builds the seven definitions once and caches
 * them. GetOrderedServices sorts that list by the stored order and rewrites the stored order in
 * the background when it is missing or out of step. ReorderServicesAsync moves one id and saves
 * without yielding. It then re-reads the ordered list and, when the first three positions are
 * touched, raises PinnedServicesChanged and reports the new pinned names to analytics. GetService
 * and CanHandleUrl search the cached list in declared order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Plugins.Communities;
using Plugins.Communities.ViewModels;
using Plugins.Functions;
using Plugins.Functions.ViewModels;
using Plugins.Learning;
using Plugins.Learning.ViewModels;
using Plugins.News;
using Plugins.News.ViewModels;
using Plugins.People;
using Plugins.People.ViewModels;
using Plugins.Samples;
using Plugins.Samples.ViewModels;
using Plugins.Newsletters;
using Plugins.Newsletters.ViewModels;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Json;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.PluginFramework;
using Shared.Core.Infrastructure.Services;
using Shared.Core.Infrastructure.Settings;
using Shared.Core.Models;
using Shared.Core.ViewModels;

namespace App
{
    public class ServicesManager : IServicesManager
    {

        #region Fields

        /// <summary>
        /// Container name and key under which the order JSON, e.g. ["learning","news",...], is
        /// saved.
        /// </summary>
        private const string ServicesContainerName = "services";
        private const string ServicesOrderKey = "order";

        /// <summary>
        /// Opened once in the constructor, and every read and write of the order goes through it.
        /// </summary>
        private CrossSettingsContainer servicesContainer;
        /// <summary>
        /// Cache filled on the first GetServices call and null until then.
        /// </summary>
        private IList<ServiceDefinition> services;

        private readonly IConfigurationManager configurationManager;
        private readonly IStrings strings;

        #endregion

        #region Events

        /// <summary>
        /// Raised only by ReorderServicesAsync, with the first three ordered services, when a move
        /// starts or ends inside those three positions.
        /// </summary>
        public event EventHandler<PinnedServicesChangedEventArgs> PinnedServicesChanged;

        #endregion

        #region Constructor

        public ServicesManager(IConfigurationManager configurationManager, IStrings strings)
        {
            this.configurationManager = configurationManager;
            this.strings = strings;

            this.servicesContainer = new CrossSettingsContainer(ServicesContainerName);
        }

        #endregion

        #region Methods
        public ServiceDefinition GetService(Type viewModelType)
        {
            // Matches by exact view-model type against the cached list and returns null when no
            // service uses that type.
            return this.GetServices().FirstOrDefault(service => service.ViewModelType == viewModelType);
        }

        public IList<ServiceDefinition> GetOrderedServices()
        {
            var services = this.GetServices();
            var order = this.GetServicesOrder();

            // Null here means nothing stored, an empty string, or a value that failed to parse.
            if (order == null)
            {
                // The declared order is saved on a thread-pool task that is not awaited, so this
                // returns before the write and an immediate second call may still see null.
                Task.Run(() => this.SetServicesOrderAsync(services.Select(service => service.Id).ToArray()));

                return services;
            }
            else
            {
                // OrderBy is stable, so services sharing a key keep their declared order.
                var orderedServices = services.OrderBy(s =>
                {
                    var orderIndex = Array.IndexOf(order, s.Id);

                    if (orderIndex < 0)
                    {
                        // A service missing from the stored order gets key 3. It sorts after ids
                        // stored at positions 0 to 2, ties with the id stored at position 3
                        // (declared order decides), and comes before ids stored at 4 or later.
                        // Example: stored ["news","learning"] gives news, learning, then the other
                        // five in declared order.
                        orderIndex = 3;
                    }

                    return orderIndex;
                });

                // Resaves when the leading id changed or the stored array has a different length,
                // e.g. 2 stored ids against 7 services. The saved array holds only ids of current
                // services, so unknown stored ids drop out.
                if (orderedServices.First().Id != order.First() || order.Length != services.Count())
                {
                    // orderedServices is a lazy query, so First above, this background save and
                    // ToList below each run the sort again.
                    Task.Run(() => this.SetServicesOrderAsync(orderedServices.Select(topic => topic.Id).ToArray()));
                }

                return orderedServices.ToList();
            }
        }

        /// <summary>
        /// Moves one id to just after another, or to the front when the other is null or not found.
        /// When nothing is stored or parsing fails, the move starts from the declared order.
        /// </summary>
        public async Task ReorderServicesAsync(string serviceIdToMove, string serviceIdToMoveAfter = null)
        {
            // Falls back to the declared ids when no valid order is stored.
            var order = (this.GetServicesOrder() ?? this.GetServices().Select(service => service.Id).ToArray()).ToList();

            // Position before removal. An id absent from the order gives -1, which counts as
            // inside the pinned range below, and the id is still inserted.
            int originalLocation = order.IndexOf(serviceIdToMove);
            
            order.Remove(serviceIdToMove);

            // IndexOf is taken after the removal, then +1 places the id right after its anchor.
            // Example: [learning, functions, samples, news, ...] moving news after learning gives
            // originalLocation 3 and insert at 0+1 = 1, producing [learning, news, functions,
            // samples, ...].
            int insertLocation = (serviceIdToMoveAfter == null ? -1 : order.IndexOf(serviceIdToMoveAfter)) + 1;

            order.Insert(insertLocation, serviceIdToMove);

            // Completes without yielding, so GetOrderedServices below already reads the new order.
            await this.SetServicesOrderAsync(order.ToArray());

            // Only moves touching positions 0 to 2 notify, and in the example above insertLocation
            // 1 triggers it.
            if (originalLocation < 3 || insertLocation < 3)
            {
                // Take is lazy over the new list, so event handlers and the analytics call each
                // enumerate it.
                var pinnedServices = this.GetOrderedServices().Take(3);

                this.PinnedServicesChanged?.Invoke(this, new PinnedServicesChangedEventArgs(pinnedServices));

                // The analytics manager is resolved from the locator on each notifying move and
                // receives the localized Name values.
                Locator.Instance.Resolve<IAnalyticsManager>().TrackChangePinnedServicesEvent(pinnedServices.Select(service => service.Name).ToList());
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Returns null for a missing or empty value and for any exception while reading or
        /// deserializing, so callers treat unreadable data like no data.
        /// </summary>
        private string[] GetServicesOrder()
        {
            try
            {
                var unparsedValue = this.servicesContainer.GetValueOrDefault(ServicesOrderKey, null);

                return unparsedValue.IsNullOrEmpty() ? null : JsonNetSerializer.DeserializeObject<string[]>(unparsedValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Contains no await, so serialization and storage finish before the returned task
        /// completes. When started through Task.Run, it runs on that pool thread.
        /// </summary>
        private async Task SetServicesOrderAsync(string[] order)
        {
            var unparsedValue = JsonNetSerializer.SerializeObject(order);

            this.servicesContainer.AddOrUpdateValue(ServicesOrderKey, unparsedValue);
        }

        /// <summary>
        /// Builds the definitions once, and localized strings are looked up on that first call and
        /// kept. The order declared here is the default order whenever nothing valid is stored.
        /// </summary>
        private IList<ServiceDefinition> GetServices()
        {
            if (this.services == null)
            {
                this.services = new List<ServiceDefinition>()
                {
                    new ServiceDefinition()
                    {
                        // Id is the value kept in the stored order array. A saved order holding an
                        // old id loses that entry, and the service falls under the missing-id key
                        // in GetOrderedServices.
                        Id = "learning",
                        Name = this.strings.GetString("learning_service_name"),
                        ShortName = this.strings.GetString("learning_service_short_name"),
                        Description = this.strings.GetString("learning_service_description"),
                        Glyph = Glyphs.Services.Learning,
                        Setup = new Plugins.Learning.PluginSetup(),
                        AutomationId = "Learning",
                        ViewModelType = typeof(LearningHubViewModel),
                        ImageUrl = "https://assets.example/microsoft-power-bi/assets/images/services/learning.jpg",
                    },
                                        new ServiceDefinition()
                    {
                        Id = "functions",
                        Name = this.strings.GetString("functions_service_name"),
                        ShortName = this.strings.GetString("functions_service_short_name"),
                        Description = this.strings.GetString("functions_service_description"),
                        Glyph = Glyphs.Services.Functions,
                        Setup = new Plugins.Functions.PluginSetup(),
                        AutomationId = "Functions",
                        ViewModelType = typeof(FunctionHubViewModel),
                        ImageUrl = "https://assets.example/microsoft-power-bi/assets/images/services/functions.jpg",
                    },
                    new ServiceDefinition()
                    {
                        Id = "samples",
                        Name = this.strings.GetString("samples_service_name"),
                        ShortName = this.strings.GetString("samples_service_short_name"),
                        Description = this.strings.GetString("samples_service_description"),
                        Glyph = Glyphs.Services.Samples,
                        Setup = new Plugins.Samples.PluginSetup(),
                        AutomationId = "Samples",
                        ViewModelType = typeof(SampleHubViewModel),
                        ImageUrl = "https://assets.example/microsoft-power-bi/assets/images/services/samples.jpg",
                    },
                    new ServiceDefinition()
                    {
                        Id = "news",
                        Name = this.strings.GetString("news_service_name"),
                        ShortName = this.strings.GetString("news_service_short_name"),
                        Description = this.strings.GetString("news_service_description"),
                        Glyph = Glyphs.Services.News,
                        Setup = new Plugins.News.PluginSetup(),
                        AutomationId = "News",
                        ViewModelType = typeof(NewsHubViewModel),
                        ImageUrl = "https://assets.example/microsoft-power-bi/assets/images/services/news.jpg",
                    },
                                        new ServiceDefinition()
                    {
                        Id = "people",
                        Name = this.strings.GetString("people_service_name"),
                        ShortName = this.strings.GetString("people_service_short_name"),
                        Description = this.strings.GetString("people_service_description"),
                        Glyph = Glyphs.Services.People,
                        Setup = new Plugins.People.PluginSetup(),
                        AutomationId = "People",
                        ViewModelType = typeof(PeopleHubViewModel),
                        ImageUrl = "https://assets.example/microsoft-power-bi/assets/images/services/people.jpg",
                    },

                    new ServiceDefinition()
                    {
                        Id = "communities",
                        Name = this.strings.GetString("communities_service_name"),
                        ShortName = this.strings.GetString("communities_service_short_name"),
                        Description = this.strings.GetString("communities_service_description"),
                        Glyph = Glyphs.Services.Communities,
                        Setup = new Plugins.Communities.PluginSetup(),
                        AutomationId = "Communities",
                        ViewModelType = typeof(CommunityHubViewModel),
                        ImageUrl = "https://assets.example/microsoft-power-bi/assets/images/services/communities.jpg",
                    },
                    new ServiceDefinition()
                    {
                        Id = "newsletters",
                        Name = this.strings.GetString("newsletters_service_name"),
                        ShortName = this.strings.GetString("newsletters_service_short_name"),
                        Description = this.strings.GetString("newsletters_service_description"),
                        Glyph = Glyphs.Services.Newsletters,
                        Setup = new Plugins.Newsletters.PluginSetup(),
                        AutomationId = "Newsletters",
                        ViewModelType = typeof(NewslettersHubViewModel),
                        ImageUrl = "https://assets.example/microsoft-power-bi/assets/images/services/newsletters.jpg",
                    },

                };

            }

            return this.services;
        }

        /// <summary>
        /// Asks each service's Setup in declared order, not the user's order. The first one that
        /// accepts wins, and its out value is returned.
        /// </summary>
        public bool CanHandleUrl(string url, out Type viewModelType)
        {
            foreach (var service in this.GetServices())
            {
                if (service.Setup.CanHandleUrl(url, out viewModelType))
                {
                    return true;
                }
            }

            // A Setup that declined still assigned the out value, so it is cleared here when none
            // accepted.
            viewModelType = null;

            return false;
        }

        #endregion

    }
}
