using System;
using System.Threading.Tasks;
using Shared.Core.Infrastructure.Configuration;

namespace Shared.Core.Infrastructure.Localization
{
    /// <summary>
    /// A market the app runs in.
    /// </summary>
    public class MarketInfo
    {
        public MarketInfo(string market)
        {
            this.Market = market;
        }

        public string Market { get; }
    }

    /// <summary>
    /// Tells when the market changes; the platform calls OnLocaleChangedAsync on a locale change.
    /// </summary>
    public interface IMarketChangeService
    {
        event EventHandler<MarketInfo> MarketChanged;

        MarketInfo MarketInfo { get; }

        Task OnLocaleChangedAsync();
    }

    /// <summary>
    /// When the current market differs from the one last seen, initializes the configuration again
    /// and raises MarketChanged.
    /// </summary>
    public class MarketChangeService : IMarketChangeService
    {
        private readonly IMarketization marketization;
        private readonly IConfigurationManager configurationManager;

        public MarketChangeService(IMarketization marketization, IConfigurationManager configurationManager)
        {
            this.marketization = marketization;
            this.configurationManager = configurationManager;
            this.MarketInfo = new MarketInfo(marketization.GetCurrentMarket());
        }

        public event EventHandler<MarketInfo> MarketChanged;

        public MarketInfo MarketInfo { get; private set; }

        public async Task OnLocaleChangedAsync()
        {
            var market = this.marketization.GetCurrentMarket();
            if (market == this.MarketInfo.Market)
            {
                return;
            }

            await this.configurationManager.InitializeAsync();
            this.MarketInfo = new MarketInfo(market);
            this.MarketChanged?.Invoke(this, this.MarketInfo);
        }
    }
}
