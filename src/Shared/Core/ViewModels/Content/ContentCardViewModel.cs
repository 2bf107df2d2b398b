using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Navigation;

namespace Shared.Core.ViewModels.Content
{
    /// <summary>
    /// How a content card is laid out.
    /// </summary>
    public enum ContentCardType
    {
        Default,
        Collection,
        FeaturedContent,
        Contribution,
    }

    /// <summary>
    /// How a card's thumbnail fills its frame.
    /// </summary>
    public enum ImageScaleType
    {
        CenterCrop,
        FitCenter,
    }

    /// <summary>
    /// One card of a feed: its content, how it is shown, and opening its link.
    /// </summary>
    public class ContentCardViewModel
    {
        private readonly INavigator navigator;

        public ContentCardViewModel(Models.Content content, string serviceName, INavigator navigator, IStrings strings)
        {
            this.Content = content;
            this.ServiceName = serviceName;
            this.navigator = navigator;
        }

        public Models.Content Content { get; }

        public string ServiceName { get; }

        public ContentCardType CardType { get; set; }

        public ImageScaleType ThumbnailScaleType { get; set; }

        public bool ShouldShowThumbnail { get; set; }

        public bool ShouldShowHighlight { get; set; }

        public string FeaturedMessage { get; set; }

        /// <summary>
        /// Opens the content's link in the in-app browser; a card without a link does nothing.
        /// </summary>
        public void Open()
        {
            if (this.Content.WebUri != null)
            {
                this.navigator.NavigateTo(this.Content.WebUri, this.Content.Title);
            }
        }
    }
}
