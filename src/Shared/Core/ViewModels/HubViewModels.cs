/*
 * Two hubs that each supply their pages to BaseHubViewModel, which calls CreatePages only while
 * its Pages list is empty and makes the first page current. Each hub's title is looked up from the
 * strings on every read.
 */
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.ViewModels.Services;
using Shared.Core.ViewModels.Settings;
using Shared.Core.ViewModels.Topics;

namespace Shared.Core.ViewModels
{
    /// <summary>
    /// The Explore tab: the services page.
    /// </summary>
    public class ExploreHubViewModel : BaseHubViewModel
    {
        public override string Title => Locator.Instance.Resolve<IStrings>().GetString("explore");

        protected override IViewModel[] CreatePages()
        {
            return new IViewModel[] { Locator.Instance.Resolve<ServiceCardsViewModel>() };
        }
    }

    /// <summary>
    /// The Me tab: the settings page, then the topics page.
    /// </summary>
    public class MyHubViewModel : BaseHubViewModel
    {
        public override string Title => Locator.Instance.Resolve<IStrings>().GetString("me");

        protected override IViewModel[] CreatePages()
        {
            // Order matters: settings comes first, so it is the page made current on the first
            // start.
            return new IViewModel[] { Locator.Instance.Resolve<SettingsViewModel>(), Locator.Instance.Resolve<TopicCardsViewModel>() };
        }
    }
}
