/*
 * Drives a fixed two-step welcome flow of topics, then newsletter, by keeping an index into the
 * step array. Steps call back into the builder to advance, skip and log analytics. MoveTo clamps
 * the index, and its guard raises Completed at most once. Click events reuse the step name
 * recorded by the latest impression.
 */
using System;
using System.Threading.Tasks;
using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.ViewModels;

namespace Shared.Core.Infrastructure.Welcome
{
    /// <summary>
    /// A step of the welcome flow.
    /// </summary>
    public interface IWelcomeViewModel : IViewModel
    {
        string Title { get; }

        string Description { get; }

        string CustomActionText { get; }

        string ContinueText { get; }

        void GoToNext(bool animated = true);

        void LogImpression();

        void LogNextButtonClick();

        void LogCustomActionButtonClick();

        void Skip();
    }

    /// <summary>
    /// The welcome flow: topics, then newsletter. Next past the last step, or skip, ends it;
    /// Completed is raised once. Impressions and clicks are tracked under the step name last shown.
    /// </summary>
    public sealed class WelcomeFlowBuilder
    {
        private readonly IAnalyticsManager analyticsManager;
        private readonly IWelcomeViewModel[] steps;
        /// <summary>
        /// Ranges from 0 to steps.Length, and steps.Length means the flow is finished.
        /// </summary>
        private int index;
        /// <summary>
        /// Stays null until the first LogImpression, so earlier clicks are tracked with a null step
        /// name.
        /// </summary>
        private string stepName;

        public WelcomeFlowBuilder(IAnalyticsManager analyticsManager, IStrings strings)
        {
            this.analyticsManager = analyticsManager;
            this.steps = new IWelcomeViewModel[] { new TopicsWelcomeViewModel(this, strings), new NewsletterSubscriptionWelcomeViewModel(this, strings) };
        }

        public event EventHandler Completed;

        public bool IsCompleted => this.index >= this.steps.Length;

        /// <summary>
        /// Null after completion, so callers must check before using the step.
        /// </summary>
        public IWelcomeViewModel CurrentStep => this.IsCompleted ? null : this.steps[this.index];

        public Task TransitionToNextAsync(bool animated)
        {
            // For example, from index 1 the move goes to 2, which equals steps.Length and
            // completes the flow.
            this.MoveTo(this.index + 1);
            return Task.CompletedTask;
        }

        public void Skip()
        {
            // Jumps straight to the end, which raises Completed unless the flow is already done.
            this.MoveTo(this.steps.Length);
        }

        public void LogImpression(string name)
        {
            this.stepName = name;
            this.analyticsManager.TrackWelcomeImpressionEvent(name);
        }

        public void LogNextButtonClick()
        {
            this.analyticsManager.TrackWelcomeClickEvent(this.stepName, "Next");
        }

        public void LogCustomActionButtonClick()
        {
            this.analyticsManager.TrackWelcomeClickEvent(this.stepName, "CustomAction");
        }

        private void MoveTo(int step)
        {
            // Serializes index changes so that two concurrent moves cannot both see the flow as
            // unfinished and both complete it.
            lock (this.steps)
            {
                // Once completed, every later move returns here, which is what limits Completed to
                // a single raise.
                if (this.IsCompleted)
                {
                    return;
                }

                // Clamps the target, so a target past the end still lands exactly on steps.Length.
                this.index = Math.Min(step, this.steps.Length);
            }

            if (this.IsCompleted)
            {
                // Raised outside the lock, so handlers cannot block other moves while they run.
                this.Completed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
