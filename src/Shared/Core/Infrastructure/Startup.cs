/*
 * Registers the shared services in the locator, then lets the caller add or replace registrations,
 * then initializes the configuration manager. Singletons are built lazily on first resolve, and
 * each constructor's parameters are resolved from the locator. Registration order therefore does
 * not matter, provided every registration happens before the first resolve. IsCompleted becomes
 * true only after configuration initialization returns.
 */
using System;
using System.Threading.Tasks;
using App;
using Plugins.Communities.Infrastructure.Layout;
using Plugins.Functions.Infrastructure.Layout;
using Plugins.Learning.Infrastructure.Layout;
using Plugins.News.Infrastructure.Layout;
using Plugins.People.Infrastructure.Layout;
using Plugins.Samples.Infrastructure.Layout;
using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.DataStore;
using Shared.Core.Infrastructure.Favorites;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Queries;
using Shared.Core.Infrastructure.Services;
using Shared.Core.Infrastructure.Topics;
using Shared.Core.Infrastructure.URLs;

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
            // Cleared first, so a repeated run reports incomplete until its own initialization
            // finishes.
            IsCompleted = false;
            var locator = Locator.Instance;

            // Each singleton is created on first resolve and reused afterwards, so construction
            // cost and failures surface at that first resolve, not here.
            locator.RegisterSingleton<IMarketization, Marketization>();
            locator.RegisterSingleton<IConfigurationManager, PrebuiltDictionaryConfigurationManager>();
            locator.RegisterSingleton<IStrings, Strings>();
            locator.RegisterSingleton<IAnalyticsManager, AnalyticsManager>();
            locator.RegisterSingleton<IDataStore, DataStore.DataStore>();
            locator.RegisterSingleton<IServicesManager, ServicesManager>();
            locator.RegisterSingleton<ITopicsManager, TopicsManager>();
            locator.RegisterSingleton<IFavoritesManager, FavoritesManager>();
            locator.RegisterSingleton<IUrls, Urls>();
            // A closed request such as IQueryExecutor<DataSourceQuery, List<Topic>> finds no exact
            // entry, so the locator builds a new HttpQueryExecutor<DataSourceQuery, List<Topic>>
            // for each resolve.
            locator.RegisterGeneric(typeof(IQueryExecutor<,>), typeof(HttpQueryExecutor<,>));
            locator.RegisterSingleton<Themes.IThemeSettings, Themes.ThemeSettings>();
            locator.RegisterSingleton<IMarketChangeService, MarketChangeService>();
            locator.RegisterSingleton<Networking.INetworkManager, Networking.NetworkManager>();
            locator.RegisterSingleton<Networking.IUserAgentInfo, Networking.UserAgentInfo>();
            locator.RegisterSingleton<Newsletter.INewsletterSubscriptionService, Newsletter.NewsletterSubscriptionService>();

            // Card streams are registered transiently, so every resolve yields a fresh stream with
            // its own state.
            locator.Register<ILearningCardStream, LearningCardStream>();
            locator.Register<ISearchLearningCardStream, SearchLearningCardStream>();
            locator.Register<IUrlLearningCardStream, UrlLearningCardStream>();
            locator.Register<ICommunityCardStream, CommunityCardStream>();
            locator.Register<ISearchCommunityCardStream, SearchCommunityCardStream>();
            locator.Register<IUrlCommunityCardStream, UrlCommunityCardStream>();
            locator.Register<IFunctionCardStream, FunctionCardStream>();
            locator.Register<INewsCardStream, NewsCardStream>();
            locator.Register<IPeopleCardStream, PeopleCardStream>();
            locator.Register<ISampleCardStream, SampleCardStream>();

            // Runs after the shared registrations, so a platform entry for the same service type
            // overwrites the shared one, because the locator's dictionary assignment replaces it.
            registerPlatform?.Invoke(locator);

            // The first resolve here builds the configuration singleton, so all registrations must
            // already be in place. If initialization throws, IsCompleted stays false.
            await locator.Resolve<IConfigurationManager>().InitializeAsync();
            IsCompleted = true;
        }
    }
}
