using System;
using System.Collections.Generic;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.ViewModels.Settings;
using Shared.Core.ViewModels.Topics;

namespace Shared.Core.Infrastructure.Launch
{
    /// <summary>
    /// The parts of an app link chrome://powerbi/&lt;page&gt;?k=v.
    /// </summary>
    public class ProtocolParts
    {
        public string Page { get; set; }

        public Dictionary<string, string> Parameters { get; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// Reads app links and opens the pages they name.
    /// </summary>
    public static class LaunchUriHelper
    {
        /// <summary>
        /// Gives the parts of an app link; anything else gives null and false.
        /// </summary>
        public static bool ParseProtocolParts(Uri uri, out ProtocolParts parts)
        {
            parts = null;
            if (uri == null || !uri.IsAbsoluteUri || uri.Scheme != "chrome" || !string.Equals(uri.Host, "powerbi", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            parts = new ProtocolParts { Page = uri.AbsolutePath.Trim('/') };
            foreach (var pair in uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var keyValue = pair.Split('=', 2);
                parts.Parameters[Uri.UnescapeDataString(keyValue[0])] = keyValue.Length > 1 ? Uri.UnescapeDataString(keyValue[1]) : string.Empty;
            }

            return true;
        }

        /// <summary>
        /// Opens the settings or topics page an app link names; false when it names neither.
        /// </summary>
        public static bool ProcessDeepLink(Uri uri)
        {
            if (!ParseProtocolParts(uri, out var parts))
            {
                return false;
            }

            var navigator = Locator.Instance.Resolve<INavigator>();
            switch (parts.Page.ToLowerInvariant())
            {
                case "settings":
                    navigator.NavigateTo(typeof(SettingsViewModel), parts);
                    return true;
                case "topics":
                    navigator.NavigateTo(typeof(TopicCardsViewModel));
                    return true;
                default:
                    return false;
            }
        }
    }
}
