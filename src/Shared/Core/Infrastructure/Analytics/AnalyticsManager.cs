/*
 * Defines the tracked usage events and writes each of them to the logger. Each event becomes one
 * Information message under the "Analytics" category, made of the event name, a space and its
 * value.
 */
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

        void TrackLoadMoreContentEvent(string serviceName);

        void TrackWelcomeImpressionEvent(string stepName);

        void TrackWelcomeClickEvent(string stepName, string buttonName);
    }

    /// <summary>
    /// The analytics service is outside the app; each event is written to the log.
    /// </summary>
    public class AnalyticsManager : IAnalyticsManager
    {
        public void TrackChangePinnedServicesEvent(IList<string> pinnedServiceNames)
        {
            // The names are joined with commas and no spaces; for example, ["A", "B"] logs
            // "ChangePinnedServices A,B".
            this.Track("ChangePinnedServices", string.Join(",", pinnedServiceNames));
        }

        public void TrackLoadMoreContentEvent(string serviceName)
        {
            this.Track("LoadMoreContent", serviceName);
        }

        public void TrackWelcomeImpressionEvent(string stepName)
        {
            this.Track("WelcomeImpression", stepName);
        }

        public void TrackWelcomeClickEvent(string stepName, string buttonName)
        {
            // Step and button are joined by a space; for example, ("Intro", "Skip") logs
            // "WelcomeClick Intro Skip".
            this.Track("WelcomeClick", stepName + " " + buttonName);
        }

        private void Track(string eventName, string value)
        {
            Logger.Instance.LogMessage("Analytics", LoggingLevel.Information, eventName + " " + value);
        }
    }
}
