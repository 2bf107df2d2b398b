/*
 * Backs the topic-picking page of the welcome flow. It shows a localized title and a done label
 * and has no description or custom action text. Every navigation and logging call is forwarded to
 * the shared WelcomeFlowBuilder under the impression name ExploreTopics.
 */
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Welcome;
using System.Threading.Tasks;

namespace Shared.Core.ViewModels
{
    public sealed class TopicsWelcomeViewModel : BaseViewModel, IWelcomeViewModel
    {
        private readonly WelcomeFlowBuilder flowBuilder;
        private readonly IStrings strings;

        public TopicsWelcomeViewModel(
            WelcomeFlowBuilder flowBuilder,
            IStrings strings)
        {
            this.flowBuilder = flowBuilder;
            this.strings = strings;
        }

        public string Title => strings.GetString("topics_welcome_title");

        public string Description => string.Empty;

        public string CustomActionText => string.Empty;

        public string ContinueText => strings.GetString("done");

        public override async Task StartAsync()
        {
            await base.StartAsync();
        }

        public void GoToNext(bool animated = true)
        {
            // The transition task is started but not awaited, so GoToNext returns before the flow
            // has moved on.
            flowBuilder.TransitionToNextAsync(animated);
        }

        public void LogImpression()
        {
            flowBuilder.LogImpression("ExploreTopics");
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
