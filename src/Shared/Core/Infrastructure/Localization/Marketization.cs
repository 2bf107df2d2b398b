using System.Globalization;

namespace Shared.Core.Infrastructure.Localization
{
    /// <summary>
    /// Tells the market the app runs in.
    /// </summary>
    public interface IMarketization
    {
        string FallbackMarket { get; }

        string GetCurrentMarket();
    }

    /// <summary>
    /// The market is the current UI culture's name in lower case, for example "de-de".
    /// </summary>
    public class Marketization : IMarketization
    {
        public string FallbackMarket => "en-us";

        public string GetCurrentMarket()
        {
            return CultureInfo.CurrentUICulture.Name.ToLowerInvariant();
        }
    }
}
