using System;
using Shared.Core.Models;

namespace Shared.Core.Infrastructure.Navigation
{
    /// <summary>
    /// Opens pages, addresses in the in-app browser, and the system's notification settings.
    /// </summary>
    public interface INavigator
    {
        void NavigateTo(Type viewModelType, object parameters = null, string title = null);

        void NavigateTo(Uri uri, string title = null);

        void NavigateToNotificationSettings(object source);
    }

    /// <summary>
    /// A view that can show a page itself instead of the navigator changing content.
    /// </summary>
    public interface INavigationHandler
    {
        bool HandleNavigation(Type viewModelType, object parameters = null, bool animated = true);
    }

    /// <summary>
    /// What the in-app browser opens.
    /// </summary>
    public class WebContentNavigationParameters
    {
        public string Url { get; set; }

        public string OriginalUrl { get; set; }

        public string EditUrl { get; set; }

        public string ShareUrl { get; set; }

        public string SourceUrl { get; set; }

        public string Title { get; set; }

        public string UserAgent { get; set; }

        public string CustomCSS { get; set; }

        public string Referrer { get; set; }
    }

    /// <summary>
    /// The topic a topic hub opens.
    /// </summary>
    public class TopicStreamNavigationParameters
    {
        public Topic Topic { get; set; }
    }
}
