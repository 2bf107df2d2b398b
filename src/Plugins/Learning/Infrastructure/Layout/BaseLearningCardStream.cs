/*
 * Turns learning resources fetched by the derived streams into content card view models, so the
 * learning, search and URL streams all render resources the same way. CreateContentCardsAsync
 * drops null entries and converts each resource through ConvertLearningResourceToContent. It then
 * sets the card type, thumbnail scaling and featured state from the resulting Content. Conversion
 * parses the resource type, builds attribution and image data from the first provider and resource
 * images, and resolves sharing, edit and source URIs, logging any that fail and continuing.
 * Learning paths become collection content whose top items are converted recursively.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using Plugins.Learning.Models;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Analytics;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Converters;
using Shared.Core.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Layout;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Logging;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.Infrastructure.Topics;
using Shared.Core.Infrastructure.URLs;
using Shared.Core.Models;
using Shared.Core.ViewModels;
using Shared.Core.ViewModels.Content;

namespace Plugins.Learning.Infrastructure.Layout
{
    public abstract class BaseLearningCardStream : LinearCardStream
    {
        /// <summary>
        /// Service identifier stamped on every converted Content; derived streams also use it for
        /// load-more analytics and to match the services of favorite topics.
        /// </summary>
        protected const string ServiceName = "learning";
        /// <summary>
        /// Dependencies shared with derived streams: configurationManager feeds their query
        /// construction, strings supplies localized card text, and urls builds the edit link.
        /// </summary>
        protected readonly IConfigurationManager configurationManager;
        protected readonly IStrings strings;
        protected readonly IUrls urls;
        protected readonly ITopicsManager topicsManager;
        protected readonly IAnalyticsManager analyticsManager;

        public BaseLearningCardStream(IConfigurationManager configurationManager,
                                      IStrings strings,
                                      IUrls urls,
                                      ITopicsManager topicsManager,
                                      IAnalyticsManager analyticsManager)
        {
            this.configurationManager = configurationManager;
            this.strings = strings;
            this.urls = urls;
            this.topicsManager = topicsManager;
            this.analyticsManager = analyticsManager;
        }

        /// <summary>
        /// Builds one card per non-null resource, in input order. Each resource is converted first
        /// so the card settings can read the Content's type, image and heat. The checks run in
        /// sequence, so the featured check below overrides a Collection card type set before it.
        /// </summary>
        protected virtual async Task<List<ContentCardViewModel>> CreateContentCardsAsync(List<LearningResource> learningResources, bool shouldShowHighlight)
        {
            List<ContentCardViewModel> cardViewModels = new List<ContentCardViewModel>();

            foreach (var learningResource in learningResources.Where(r => r != null).ToList())
            {
                var content = ConvertLearningResourceToContent(learningResource);

                if (content != null)
                {
                    // Every card starts with highlighting off and shows a thumbnail only when the
                    // content carries an image; the navigator is resolved from the locator for
                    // each card.
                    var cardViewModel = new ContentCardViewModel(
                            content,
                            strings.GetString("learning_service_name"),
                            Locator.Instance.Resolve<INavigator>(),
                            strings)
                    {
                        ShouldShowThumbnail = content.Image != null,
                        ShouldShowHighlight = false
                    };

                    if (content.ContentType == ContentType.Collection)
                    {
                        cardViewModel.CardType = ContentCardType.Collection;
                    }

                    // Books scale their thumbnail with FitCenter; other types keep the view
                    // model's default scaling.
                    if (content.ContentType == ContentType.Book)
                    {
                        cardViewModel.ThumbnailScaleType = ImageScaleType.FitCenter;
                    }

                    // Heat of at least 1,000,000,000 marks featured content and replaces any
                    // Collection card type: a path with heat 1,000,000,000 becomes
                    // FeaturedContent, while one with 999,999,999 stays Collection. A missing
                    // featured message falls back to the localized default.
                    if (content.Heat >= 1000000000)
                    {
                        cardViewModel.CardType = ContentCardType.FeaturedContent;
                        cardViewModel.FeaturedMessage = content.FeaturedMessage ?? strings.GetString("learning_service_featured_content_message");
                    }

                    cardViewModels.Add(cardViewModel);
                }
            }

            return cardViewModels;
        }


        /// <summary>
        /// Maps a LearningResource onto the shared Content model, calling itself for each top item
        /// of a learning path.
        /// </summary>
        private Content ConvertLearningResourceToContent(LearningResource learningResource)
        {
            ContentType contentType;
            // Type is matched to a ContentType name ignoring case, so "book" and "Book" both give
            // Book; values that do not parse become Custom instead of failing.
            if (!Enum.TryParse(learningResource.Type, ignoreCase: true, out contentType))
            {
                contentType = ContentType.Custom;
            }

            var attribution = CreateAttributionFromProvider(learningResource.Provider);
            // Only the first resource image is used, and it carries no attribution of its own.
            var attributedImageData = CreateAttributedImageData(learningResource.Images?.FirstOrDefault(), null);
            Content content = null;

            // Each URI is optional: TryCreate leaves the out variable null on failure, the problem
            // is logged as a warning, and conversion continues with a null link.
            if (!Uri.TryCreate(learningResource.WebUrl, UriKind.Absolute, out Uri sharingUri))
            {
                Logger.Instance.LogMessage("Learning", LoggingLevel.Warning, "Failed to create uri for the learning resource " + learningResource.WebUrl);
            }

            // The edit link is derived from the resource's Path through IUrls instead of being
            // read from the resource.
            if (!Uri.TryCreate(this.urls.GetGitHubEditUrl(learningResource.Path), UriKind.Absolute, out Uri threeDotMenuEditUri))
            {
                Logger.Instance.LogMessage("Learning", LoggingLevel.Warning, "Failed to create edit uri for the learning resource " + learningResource.Path);
            }

            if (!Uri.TryCreate(learningResource.SourceUrl, UriKind.Absolute, out Uri threeDotMenuSourceUri))
            {
                Logger.Instance.LogMessage("Learning", LoggingLevel.Warning, "Failed to create source uri for the learning resource " + learningResource.SourceUrl);
            }

            // Learning paths are always typed Collection, whatever their Type string, and their
            // nested items are converted recursively; any item that comes back null is skipped.
            if (learningResource is LearningPath learningPath)
            {
                var learningResources = new List<Content>();
                if (learningPath.TopItems != null)
                {
                    foreach (var item in learningPath.TopItems)
                    {
                        var learningResourceData = ConvertLearningResourceToContent(item);
                        if (learningResourceData != null)
                        {
                            learningResources.Add(learningResourceData);
                        }
                    }
                }

                // A path passes its source URI where single resources pass the sharing URI. Its
                // subtitle is the localized n_learning_resources string formatted with Size as
                // argument zero.
                content = new Content(
                    learningPath.Title,
                    HtmlToTextConverter.ToPlainText(learningPath.Excerpt),
                    ContentType.Collection,
                    attributedImageData,
                    attribution,
                    null,
                    false,
                    threeDotMenuSourceUri,
                    sharingUri,
                    threeDotMenuEditUri,
                    sharingUri,
                    threeDotMenuSourceUri,
                    learningPath.Heat,
                    ServiceName,
                    string.Format(strings.GetString("n_learning_resources"), learningPath.Size),
                    learningPath.FeaturedMessage,
                    learningResources);
            }
            else
            {
                string duration = null;
                // Length is read as an XML Schema duration, so "PT1H30M" parses to one hour thirty
                // minutes before ToDisplayText formats it. Text that XmlConvert rejects, such as
                // "90 min", throws and is shown as-is.
                if (!string.IsNullOrEmpty(learningResource.Length))
                {
                    try
                    {
                        duration = XmlConvert.ToTimeSpan(learningResource.Length).ToDisplayText();
                    }
                    catch
                    {
                        duration = learningResource.Length;
                    }
                }

                // An empty or missing duration becomes null so that only real durations get the
                // clock prefix; for example "90 min" turns into "🕒 90 min". Duration and price are
                // then joined with the bullet separator through the Concat extension.
                duration = string.IsNullOrEmpty(duration) ? null : "🕒 " + duration;
                string price = learningResource.Price;
                string durationAndPrice = " • ".Concat(duration, price);

                content = new Content(
                    learningResource.Title,
                    HtmlToTextConverter.ToPlainText(learningResource.Excerpt),
                    contentType,
                    attributedImageData,
                    attribution,
                    null,
                    false,
                    sharingUri,
                    sharingUri,
                    threeDotMenuEditUri,
                    sharingUri,
                    threeDotMenuSourceUri,
                    learningResource.Heat,
                    ServiceName,
                    durationAndPrice,
                    learningResource.FeaturedMessage,
                    null);
            }

            return content;
        }

        /// <summary>
        /// Returns null when the provider has neither a usable name nor an icon, which includes a
        /// null provider. Otherwise a publisher is built even if one of the two is missing.
        /// </summary>
        private static Attribution CreateAttributionFromProvider(LearningProvider provider)
        {
            var image = CreateIconImageFromProvider(provider);
            string name = provider?.Name;

            if (string.IsNullOrWhiteSpace(name) && image == null)
            {
                return null;
            }

            var publisher = new Publisher(name, image);
            return new Attribution(publisher);
        }

        /// <summary>
        /// Builds the provider icon from the provider's first image when that image has a non-blank
        /// URL. Its dimensions are used only when both are present; otherwise the icon defaults to
        /// 16 by 16, so width 32 with no height still gives 16x16.
        /// </summary>
        private static Image CreateIconImageFromProvider(LearningProvider provider)
        {
            var learningImage = provider?.Images?.FirstOrDefault();
            string url = learningImage?.Url;
            if (!string.IsNullOrWhiteSpace(url))
            {
                var icon = new Image(url);

                if (learningImage.Width != null && learningImage.Height != null)
                {
                    icon.Width = (int)learningImage.Width;
                    icon.Height = (int)learningImage.Height;
                }
                else
                {
                    icon.Width = 16;
                    icon.Height = 16;
                }

                return icon;
            }

            return null;
        }

        /// <summary>
        /// Image data is produced only for a non-blank URL with both width and height known; an
        /// image missing either dimension yields null, just like a missing image.
        /// </summary>
        private static AttributedImageData CreateAttributedImageData(LearningImage image, Attribution attribution)
        {
            if (!string.IsNullOrWhiteSpace(image?.Url))
            {
                if (image.Width != null && image.Height != null)
                {
                    return new AttributedImageData(image.Url, string.Empty, string.Empty, attribution, (int)image.Width, (int)image.Height, image.IsCached);
                }
            }

            return null;
        }
    }
}
