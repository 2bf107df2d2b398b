using System.Text.RegularExpressions;
using Shared.Core.Infrastructure.Configuration;

namespace Shared.Core.Infrastructure.Extensions
{
    /// <summary>
    /// Tells the app's own pages from others.
    /// </summary>
    public static class UrlExtensions
    {
        /// <summary>
        /// True when the URL matches, from its start, the custom FirstPartyUrlPattern.
        /// </summary>
        public static bool IsFirstPartyUrl(this string url)
        {
            var pattern = Locator.Instance.Resolve<IConfigurationManager>().Custom?.GetString("FirstPartyUrlPattern");
            return !url.IsNullOrEmpty() && !pattern.IsNullOrEmpty() && Regex.IsMatch(url, "^(?:" + pattern + ")", RegexOptions.IgnoreCase);
        }
    }
}
