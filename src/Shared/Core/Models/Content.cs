/*
 * Defines immutable content models for cards: a piece of content with its texts, image, credit,
 * addresses, heat, service name and optional children, plus the publisher and image types it uses.
 * Each constructor only stores its arguments, with no validation or defaults, so null references
 * and empty lists pass through unchanged. Images are the exception to immutability: Width and
 * Height stay settable after construction.
 */
using System;
using System.Collections.Generic;

namespace Shared.Core.Models
{
    /// <summary>
    /// The kinds of content a card can show.
    /// </summary>
    public enum ContentType
    {
        Article,
        Video,
        Book,
        Course,
        Collection,
        Custom,
    }

    /// <summary>
    /// One piece of content of a service, ready for a card.
    /// </summary>
    public class Content
    {
        /// <summary>
        /// No argument is checked, so any reference parameter may be null, and consumers must
        /// handle null titles, images or addresses.
        /// </summary>
        public Content(
            string title,
            string excerpt,
            ContentType contentType,
            AttributedImageData image,
            Attribution attribution,
            DateTime? publishedDate,
            bool isSponsored,
            Uri webUri,
            Uri shareUri,
            Uri editUri,
            Uri originalUri,
            Uri sourceUri,
            long heat,
            string serviceName,
            string subtitle,
            string featuredMessage,
            List<Content> children)
        {
            this.Title = title;
            this.Excerpt = excerpt;
            this.ContentType = contentType;
            this.Image = image;
            this.Attribution = attribution;
            // Null when the content has no publication date, as opposed to a default DateTime
            // value.
            this.PublishedDate = publishedDate;
            this.IsSponsored = isSponsored;
            this.WebUri = webUri;
            this.ShareUri = shareUri;
            this.EditUri = editUri;
            this.OriginalUri = originalUri;
            this.SourceUri = sourceUri;
            this.Heat = heat;
            this.ServiceName = serviceName;
            this.Subtitle = subtitle;
            this.FeaturedMessage = featuredMessage;
            // Stores the caller's list reference itself, so later changes to that list show
            // through Children.
            this.Children = children;
        }

        public string Title { get; }

        public string Excerpt { get; }

        public ContentType ContentType { get; }

        public AttributedImageData Image { get; }

        public Attribution Attribution { get; }

        public DateTime? PublishedDate { get; }

        public bool IsSponsored { get; }

        public Uri WebUri { get; }

        public Uri ShareUri { get; }

        public Uri EditUri { get; }

        public Uri OriginalUri { get; }

        public Uri SourceUri { get; }

        /// <summary>
        /// Stored as given, with no range check. Its meaning as a ranking value depends on whoever
        /// builds the content.
        /// </summary>
        public long Heat { get; }

        public string ServiceName { get; }

        public string Subtitle { get; }

        public string FeaturedMessage { get; }

        public List<Content> Children { get; }
    }

    /// <summary>
    /// Who a piece of content is credited to.
    /// </summary>
    public class Attribution
    {
        /// <summary>
        /// The publisher may be null, since nothing checks it.
        /// </summary>
        public Attribution(Publisher publisher)
        {
            this.Publisher = publisher;
        }

        public Publisher Publisher { get; }
    }

    /// <summary>
    /// A publisher's name and icon.
    /// </summary>
    public class Publisher
    {
        public Publisher(string name, Image icon)
        {
            this.Name = name;
            this.Icon = icon;
        }

        public string Name { get; }

        public Image Icon { get; }
    }

    /// <summary>
    /// An image address with its size.
    /// </summary>
    public class Image
    {
        /// <summary>
        /// Width and Height start at zero here and keep that value until a caller or a subclass
        /// sets them.
        /// </summary>
        public Image(string url)
        {
            this.Url = url;
        }

        public string Url { get; }

        /// <summary>
        /// Settable, unlike the other members, so a consumer can fill in the size after the image
        /// is loaded.
        /// </summary>
        public int Width { get; set; }

        public int Height { get; set; }
    }

    /// <summary>
    /// A content image with its caption, credit and size.
    /// </summary>
    public class AttributedImageData : Image
    {
        /// <summary>
        /// Passes only the URL to the base constructor and then sets the inherited Width and Height
        /// through their setters, so the size is known at construction.
        /// </summary>
        public AttributedImageData(string url, string title, string caption, Attribution attribution, int width, int height, bool isCached)
            : base(url)
        {
            this.Title = title;
            this.Caption = caption;
            this.Attribution = attribution;
            this.Width = width;
            this.Height = height;
            this.IsCached = isCached;
        }

        public string Title { get; }

        public string Caption { get; }

        /// <summary>
        /// This credit belongs to the image and is separate from the Attribution of the Content
        /// that holds it, so the two may differ.
        /// </summary>
        public Attribution Attribution { get; }

        /// <summary>
        /// Recorded as given. Nothing in these models reads it.
        /// </summary>
        public bool IsCached { get; }
    }
}
