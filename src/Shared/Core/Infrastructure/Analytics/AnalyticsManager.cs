using System.Collections.Generic;
using Shared.Core.Infrastructure.Logging;

namespace Shared.Core.Infrastructure.Analytics
{
    /// <summary>
    /// The usage events the app tracks.
    /// </summary>
    public interface IAnalyticsManager
    {
        void TrackChangePinnedServicesEvent(IList<string> pinnedServiceNames);
    }

    /// <summary>
    /// The analytics service is outside the app; each event is written to the log.
    /// </summary>
    public class AnalyticsManager : IAnalyticsManager
    {
        public void TrackChangePinnedServicesEvent(IList<string> pinnedServiceNames)
        {
            this.Track("ChangePinnedServices", string.Join(",", pinnedServiceNames));
        }

        private void Track(string eventName, string value)
        {
            Logger.Instance.LogMessage("Analytics", LoggingLevel.Information, eventName + " " + value);
        }
    }
}
