/*
 * Groups glyph key strings into nested classes by the area they belong to, and ServicesManager
 * fills ServiceDefinition.Glyph from the Services group.
 */
namespace App
{
    /// <summary>
    /// Each value is its group prefix, an underscore and the member name, so equal member names
    /// stay distinct across groups, e.g. Settings_Topics and TabItem_Topics.
    /// </summary>
    public static class Glyphs
    {
        public static class NavItems
        {
            public const string Hamburger = "NavItem_Hamburger";
        }
        /// <summary>
        /// ServicesManager assigns seven of these to its service definitions: Learning, Functions,
        /// Samples, News, People, Communities and Newsletters.
        /// </summary>
        public static class Services
        {
            public const string Newsletters = "Service_Newsletters";
            public const string News = "Service_News";
            public const string Learning = "Service_Learning";
            public const string Projects = "Service_Projects";
            public const string APIs = "Service_APIs";
            public const string People = "Service_People";
            public const string Companies = "Service_Companies";
            public const string Events = "Service_Events";
            public const string Jobs = "Service_Jobs";
            public const string Forums = "Service_Forums";
            public const string Samples = "Service_Samples";
            public const string Functions = "Service_Functions";
            public const string Communities = "Service_Communities";
        }

        /// <summary>
        /// Prefix is Settings_, plural, unlike the singular NavItem_ and TabItem_ prefixes, so
        /// check the prefix when matching these keys elsewhere.
        /// </summary>
        public static class SettingItems
        {
            public const string History = "Settings_History";
            public const string Bookmarks = "Settings_Bookmarks";
            public const string Topics = "Settings_Topics";
            public const string DarkTheme = "Settings_DarkTheme";
            public const string Notifications = "Settings_Notifications";
            public const string Issues = "Settings_Issues";
            public const string Contributing = "Settings_Contributing";
            public const string Checkmark = "Settings_Checkmark";
            public const string ContactInfo = "Settings_ContactInfo";
        }

        /// <summary>
        /// Topics here shares a member name with SettingItems.Topics but not its value.
        /// </summary>
        public static class TabItems
        {
            public const string More = "TabItem_More";
            public const string Topics = "TabItem_Topics";
            public const string Me = "TabItem_Me";
        }

    }
}
