/*
 * Backs the welcome-flow page that offers a newsletter subscription. Its four texts come from
 * localized strings, and every navigation and logging call goes straight to the shared
 * WelcomeFlowBuilder. Subscribing starts the service call in the background and moves the flow on
 * at once, so the page never waits on the network.
 */
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Newsletter;
using Shared.Core.Infrastructure.Welcome;
using System.Threading.Tasks;

namespace Shared.Core.ViewModels
{
    public class NewsletterSubscriptionWelcomeViewModel : BaseViewModel, IWelcomeViewModel
    {
        private readonly WelcomeFlowBuilder flowBuilder;
        private readonly IStrings strings;

        public NewsletterSubscriptionWelcomeViewModel(
            WelcomeFlowBuilder flowBuilder,
            IStrings strings)
        {
            this.flowBuilder = flowBuilder;
            this.strings = strings;
        }

        public string Title => strings.GetString("newsletter_subscription_title");

        public string Description => strings.GetString("newsletter_subscription_description");

        public string CustomActionText => strings.GetString("newsletter_subscription_button");

        public string ContinueText => strings.GetString("not_now");

        public void SubscribeToNewsletter(string email)
        {
            // The subscription runs on the thread pool and is not awaited. Any fault is handed to
            // LogAndContinueOnFaulted instead of reaching the caller. The service is resolved
            // inside the task, at the moment the task runs.
            Task.Run(async () =>
            {
                var newsletterSubscriptionService = Locator.Instance.Resolve<INewsletterSubscriptionService>();
                await newsletterSubscriptionService.Subscribe(email);

            }).LogAndContinueOnFaulted();

            // This runs right after the task is queued, so the flow advances whether or not the
            // subscription succeeds.
            GoToNext();
        }

        public void GoToNext(bool animated = true)
        {
            flowBuilder.TransitionToNextAsync(animated).LogAndContinueOnFaulted();
        }

        public void LogImpression()
        {
            flowBuilder.LogImpression("Newsletter");
        }

        public void LogNextButtonClick()
        {
            flowBuilder.LogNextButtonClick();
        }

        public void LogCustomActionButtonClick()
        {
            flowBuilder.LogCustomActionButtonClick();
        }

        public void Skip()
        {
            flowBuilder.Skip();
        }
    }
}
