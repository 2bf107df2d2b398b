using Shared.Core.Infrastructure.Configuration.Manifest;
using Shared.Core.Infrastructure.Exceptions;
using Shared.Core.Infrastructure.Localization;
using System.Threading.Tasks;

namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Provides configuration management.
    /// </summary>
    public sealed class PrebuiltDictionaryConfigurationManager : IConfigurationManager
    {
        private readonly IMarketization marketization;

        /// <summary>
        /// Initializes a new instance of the <see cref="PrebuiltDictionaryConfigurationManager"/> class.
        /// </summary>
        /// <param name="marketization">The marketization to use.</param>
        public PrebuiltDictionaryConfigurationManager(IMarketization marketization)
        {
            // The null check runs before the field is set, so a manager never exists without a
            // marketization.
            ArgumentValidator.ValidateNull(nameof(marketization), marketization);

            this.marketization = marketization;
        }

        /// <summary>
        /// Gets the market to use.
        /// </summary>
        public string Market => this.marketization.GetCurrentMarket();

        /// <summary>
        /// Gets the fallback market.
        /// </summary>
        public string FallbackMarket => this.marketization.FallbackMarket;

        /// <summary>
        /// Gets the manifest configuration.
        /// </summary>
        public AppManifest Manifest { get; private set; }


        /// <summary>
        /// Gets the custom configuration sections.
        /// </summary>
        public DictionaryConfigurationItem Custom { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the configuration manager has been initialized.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Initializes the configuration manager asynchronously.
        /// </summary>
        /// <returns>A task representing the asynchronous configuration.</returns>
        public async Task InitializeAsync()
        {
            // The current market is read once into a local, so both HasDictionary checks and the
            // lookup use the same value, even if the current market changes during the call.
            var marketToUse = this.Market;
            if (!PrebuiltDictionary.HasDictionary(marketToUse))
            {
                // If the current market has no built-in dictionary, the fallback market is tried
                // instead. No third choice is tried after that.
                marketToUse = this.FallbackMarket;
            }

            // If neither market has a dictionary, the method returns with IsInitialized still
            // false and with Manifest and Custom unset (null). Callers should check IsInitialized
            // before reading them.
            if (PrebuiltDictionary.HasDictionary(marketToUse))
            {
                // The method never awaits anything, so all of its work happens synchronously
                // before the returned task completes.
                var dictionary = PrebuiltDictionary.GetDictionary(marketToUse);
                this.Manifest = new AppManifest(dictionary.GetDictionary("Manifest"));

                this.Custom = dictionary.GetDictionary("Custom");

                // The flag is set last, so it is only true after both Manifest and Custom have
                // been assigned.
                this.IsInitialized = true;
            }
        }
    }
}
