using System;
using System.Threading.Tasks;
using App;
using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.DataStore;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Services;

namespace Shared.Core.Infrastructure
{
    /// <summary>
    /// The app's start: registers its services in the locator, lets the platform add its own,
    /// then initializes the configuration. IsCompleted turns true only after that.
    /// </summary>
    public static class Startup
    {
        public static bool IsCompleted { get; private set; }

        public static async Task RunAsync(Action<Locator> registerPlatform = null)
        {
            IsCompleted = false;
            var locator = Locator.Instance;

            locator.RegisterSingleton<IMarketization, Marketization>();
            locator.RegisterSingleton<IConfigurationManager, PrebuiltDictionaryConfigurationManager>();
            locator.RegisterSingleton<IStrings, Strings>();
            locator.RegisterSingleton<IAnalyticsManager, AnalyticsManager>();
            locator.RegisterSingleton<IDataStore, DataStore.DataStore>();
            locator.RegisterSingleton<IServicesManager, ServicesManager>();

            registerPlatform?.Invoke(locator);

            await locator.Resolve<IConfigurationManager>().InitializeAsync();
            IsCompleted = true;
        }
    }
}
