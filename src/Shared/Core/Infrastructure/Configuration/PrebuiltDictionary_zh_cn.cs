/*
 * Builds a fixed configuration tree for the zh-cn market the first time it is asked for, then
 * returns the parsed form of that tree. InitializeDictionary assembles nested
 * BinaryConfigurationFileItem nodes in code. The keyless root holds two sections: Manifest, with
 * endpoint templates, networking numbers and feature switches, and Custom, with links, app
 * settings and nested setting groups. That root goes to DictionaryConfigurationItem.ParseItem.
 * GetDictionary keeps the result in one private field and builds the tree only while that field is
 * null, so callers need no setup call first. Every value is a literal in this source.
 */
using System;
using System.IO;

namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Each instance keeps its own cache. The field below is an instance field, not a static one,
    /// so two separate instances each build and parse their own copy of the tree on first use.
    /// </summary>
    public class PrebuiltDictionary_zh_cn
    {
        /// <summary>
        /// Holds the parsed result. It stays null until InitializeDictionary has built the tree and
        /// ParseItem has returned. It is the only state this class keeps, and GetDictionary treats
        /// a null value as meaning the tree is not built yet.
        /// </summary>
        private DictionaryConfigurationItem dictionary;

        /// <summary>
        /// Returns the parsed configuration and builds it on the first call. Later calls on the
        /// same instance skip the build and return the same reference that was stored in the field,
        /// so the tree is parsed once per instance as long as parsing gives a non-null result.
        /// </summary>
        public DictionaryConfigurationItem GetDictionary()
        {
            // Null is the only signal that the tree is not built. If ParseItem ever returned null,
            // this test would pass again on every call, and the whole tree would be rebuilt and
            // parsed again each time.
            if (dictionary == null)
            {
                // This call fills the field as a side effect instead of returning a value, so the
                // return below depends on it having assigned the field. If building or parsing
                // throws, the exception reaches the caller and the field stays null, so a later
                // call starts over from scratch.
                InitializeDictionary();
            }
            // On a first call this is the value InitializeDictionary just stored. On later calls
            // it is the cached value, with no further work done.
            return dictionary;
        }

        /// <summary>
        /// Turns off the IDE0055 formatting rule for this one method, so analyzer formatting
        /// neither flags nor reflows the deeply nested initializer below. The attribute has no
        /// effect when the program runs.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0055:Fix formatting", Justification = "<Pending>")]
        private void InitializeDictionary()
        {
            // Root node: a Dictionary with HasKey false, since it sits under no parent key. Every
            // node in the tree sets Type and fills only the field that matches it: StringValue for
            // String, Int32Value for Int32, BoolValue for Bool, and ChildItems for Dictionary or
            // List. Its other value fields hold null, 0 or false. Dictionary and List nodes spell
            // those defaults out rather than leave them off, and String, Int32 and Bool leaves
            // never set ChildItems.
            var item =
                new BinaryConfigurationFileItem
                {
                    Type = ItemType.Dictionary,
                    Key = string.Empty,
                    HasKey = false,
                    StringValue = null,
                    Int32Value = 0,
                    BoolValue = false,
                    ChildItems =
                    [
                        new BinaryConfigurationFileItem
                        {
                            // First of the two root sections, keyed Manifest. Its children are
                            // three dictionaries in this order: DataSources, Networking and
                            // Features. A keyed node inside a Dictionary sets HasKey true and
                            // gives a Key, and that Key is the name under which the node's value
                            // is passed to ParseItem. Renaming a Key here renames the setting
                            // itself.
                            Type = ItemType.Dictionary,
                            Key = "Manifest",
                            HasKey = true,
                            StringValue = null,
                            Int32Value = 0,
                            BoolValue = false,
                            ChildItems =
                            [
                                new BinaryConfigurationFileItem
                                {
                                    // DataSources holds ten endpoint entries. Each is a Dictionary
                                    // with exactly two String children in the same order: Type,
                                    // which holds the HTTP method text, and URLTemplate. All ten
                                    // use GET. Nine templates share one host, and Custom repeats
                                    // that host as RapidApiHost, so changing the host means
                                    // editing both places. UrlEndpoint, the tenth entry, names no
                                    // host at all.
                                    Type = ItemType.Dictionary,
                                    Key = "DataSources",
                                    HasKey = true,
                                    StringValue = null,
                                    Int32Value = 0,
                                    BoolValue = false,
                                    ChildItems =
                                    [
                                        new BinaryConfigurationFileItem
                                        {
                                            // The topics, sponsorships and newsletters templates
                                            // contain no placeholders, so each stored string is
                                            // already a complete address ending in a slash.
                                            // Nothing in this class substitutes values into any
                                            // template; each template is stored exactly as
                                            // written.
                                            Type = ItemType.Dictionary,
                                            Key = "TopicsEndpoint",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // The key "Type" names a setting that carries the
                                                    // method text GET. The node's own Type property,
                                                    // ItemType.String, is a separate thing: it tells how
                                                    // to read this node. The same word serves two roles
                                                    // here.
                                                    Type = ItemType.String,
                                                    Key = "Type",
                                                    HasKey = true,
                                                    StringValue = "GET",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.String,
                                                    Key = "URLTemplate",
                                                    HasKey = true,
                                                    StringValue = "https://powerbi.p.rapidapi.com/topics/",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "SponsorshipsEndpoint",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // The sponsorships address ends in a fixed "today"
                                                    // segment and carries no placeholder, so nothing in
                                                    // this template can vary from call to call.
                                                    Type = ItemType.String,
                                                    Key = "Type",
                                                    HasKey = true,
                                                    StringValue = "GET",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.String,
                                                    Key = "URLTemplate",
                                                    HasKey = true,
                                                    StringValue = "https://powerbi.p.rapidapi.com/sponsorships/today/",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "NewslettersEndpoint",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // The newsletters entry is the last of the three
                                                    // plain templates. Every entry after it up to
                                                    // UrlEndpoint carries placeholders.
                                                    Type = ItemType.String,
                                                    Key = "Type",
                                                    HasKey = true,
                                                    StringValue = "GET",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.String,
                                                    Key = "URLTemplate",
                                                    HasKey = true,
                                                    StringValue = "https://powerbi.p.rapidapi.com/newsletters/",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "NewsEndpoint",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // From here through PeopleEndpoint, each template
                                                    // contains two placeholders, {Path} and {Page},
                                                    // stored as literal braces in the string. For
                                                    // example, if a consumer put "latest" in {Path} and
                                                    // 2 in {Page}, the address would end with
                                                    // news/latest/page/2/. Here the braces remain plain
                                                    // text.
                                                    Type = ItemType.String,
                                                    Key = "Type",
                                                    HasKey = true,
                                                    StringValue = "GET",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.String,
                                                    Key = "URLTemplate",
                                                    HasKey = true,
                                                    StringValue = "https://powerbi.p.rapidapi.com/news/{Path}/page/{Page}/",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "LearningEndpoint",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // The learning template differs from the news
                                                    // template only in its first path segment. Both
                                                    // placeholder names and the "page" segment between
                                                    // them appear in the same positions.
                                                    Type = ItemType.String,
                                                    Key = "Type",
                                                    HasKey = true,
                                                    StringValue = "GET",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.String,
                                                    Key = "URLTemplate",
                                                    HasKey = true,
                                                    StringValue = "https://powerbi.p.rapidapi.com/learning/{Path}/page/{Page}/",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "SamplesEndpoint",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // For every entry that uses the shared host, the
                                                    // first path segment is the key lowercased with its
                                                    // Endpoint suffix removed. For example,
                                                    // SamplesEndpoint gives samples and NewsEndpoint
                                                    // gives news. That makes a wrong segment easy to
                                                    // spot against its key.
                                                    Type = ItemType.String,
                                                    Key = "Type",
                                                    HasKey = true,
                                                    StringValue = "GET",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.String,
                                                    Key = "URLTemplate",
                                                    HasKey = true,
                                                    StringValue = "https://powerbi.p.rapidapi.com/samples/{Path}/page/{Page}/",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "CommunitiesEndpoint",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // The communities entry uses the same paged layout.
                                                    // A page number filled into {Page} lands between the
                                                    // fixed "page/" segment and the closing slash, so
                                                    // page 1 would end with page/1/.
                                                    Type = ItemType.String,
                                                    Key = "Type",
                                                    HasKey = true,
                                                    StringValue = "GET",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.String,
                                                    Key = "URLTemplate",
                                                    HasKey = true,
                                                    StringValue = "https://powerbi.p.rapidapi.com/communities/{Path}/page/{Page}/",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "FunctionsEndpoint",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // Only two strings change from one paged entry to
                                                    // the next: the key and the first path segment. To
                                                    // add a paged endpoint, copy one of these blocks and
                                                    // change those two strings, and the Dictionary will
                                                    // still hold Type followed by URLTemplate.
                                                    Type = ItemType.String,
                                                    Key = "Type",
                                                    HasKey = true,
                                                    StringValue = "GET",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.String,
                                                    Key = "URLTemplate",
                                                    HasKey = true,
                                                    StringValue = "https://powerbi.p.rapidapi.com/functions/{Path}/page/{Page}/",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "PeopleEndpoint",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // The people entry is the last one that points at
                                                    // the shared host. Like the other paged templates,
                                                    // it ends with a slash after the page placeholder.
                                                    Type = ItemType.String,
                                                    Key = "Type",
                                                    HasKey = true,
                                                    StringValue = "GET",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.String,
                                                    Key = "URLTemplate",
                                                    HasKey = true,
                                                    StringValue = "https://powerbi.p.rapidapi.com/people/{Path}/page/{Page}/",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "UrlEndpoint",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // This whole template is the single placeholder
                                                    // {Url}, so unlike every other entry it fixes no
                                                    // host and no path. The complete address has to come
                                                    // from whatever value replaces Url. The entry still
                                                    // declares GET, like every other endpoint.
                                                    Type = ItemType.String,
                                                    Key = "Type",
                                                    HasKey = true,
                                                    StringValue = "GET",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.String,
                                                    Key = "URLTemplate",
                                                    HasKey = true,
                                                    StringValue = "{Url}",
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                    ],
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.Dictionary,
                                    Key = "Networking",
                                    HasKey = true,
                                    StringValue = null,
                                    Int32Value = 0,
                                    BoolValue = false,
                                    ChildItems =
                                    [
                                        new BinaryConfigurationFileItem
                                        {
                                            // Networking holds three Int32 values: Timeout 10,
                                            // RetryCount 0 and RetryDelay 5. No unit is stated for
                                            // them here. RetryDelay still has a value even though
                                            // RetryCount asks for no retries, so both must be read
                                            // together to know the retry behaviour.
                                            Type = ItemType.Int32,
                                            Key = "Timeout",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 10,
                                            BoolValue = false,
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Int32,
                                            Key = "RetryCount",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Int32,
                                            Key = "RetryDelay",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 5,
                                            BoolValue = false,
                                        },
                                    ],
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.Dictionary,
                                    Key = "Features",
                                    HasKey = true,
                                    StringValue = null,
                                    Int32Value = 0,
                                    BoolValue = false,
                                    ChildItems =
                                    [
                                        new BinaryConfigurationFileItem
                                        {
                                            // Features holds four child dictionaries, and each has
                                            // one Bool child keyed Enabled. Sponsorships,
                                            // PromptToRate and WelcomeExperience are true, and
                                            // TopicPromoCards is false. Promo cards are the only
                                            // switch turned off.
                                            Type = ItemType.Dictionary,
                                            Key = "Sponsorships",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // A Bool leaf carries its state in BoolValue alone.
                                                    // Int32Value stays 0 and StringValue stays null, so
                                                    // reading the wrong field returns that default
                                                    // rather than the switch.
                                                    Type = ItemType.Bool,
                                                    Key = "Enabled",
                                                    HasKey = true,
                                                    StringValue = null,
                                                    Int32Value = 0,
                                                    BoolValue = true,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "TopicPromoCards",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // Here BoolValue false is the actual setting. Yet it
                                                    // has the same value as the default false left in
                                                    // BoolValue on every non-Bool node, so only the
                                                    // node's Type tells a real false apart from an
                                                    // unused field.
                                                    Type = ItemType.Bool,
                                                    Key = "Enabled",
                                                    HasKey = true,
                                                    StringValue = null,
                                                    Int32Value = 0,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "PromptToRate",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // PromptToRate follows the same single-child
                                                    // pattern. Adding another flag to one of these
                                                    // groups means adding a new keyed child next to
                                                    // Enabled.
                                                    Type = ItemType.Bool,
                                                    Key = "Enabled",
                                                    HasKey = true,
                                                    StringValue = null,
                                                    Int32Value = 0,
                                                    BoolValue = true,
                                                },
                                            ],
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Dictionary,
                                            Key = "WelcomeExperience",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // WelcomeExperience is the last of the four feature
                                                    // groups and is on. The Features section, and with
                                                    // it Manifest, closes after this block.
                                                    Type = ItemType.Bool,
                                                    Key = "Enabled",
                                                    HasKey = true,
                                                    StringValue = null,
                                                    Int32Value = 0,
                                                    BoolValue = true,
                                                },
                                            ],
                                        },
                                    ],
                                },
                            ],
                        },
                        new BinaryConfigurationFileItem
                        {
                            Type = ItemType.Dictionary,
                            Key = "Custom",
                            HasKey = true,
                            StringValue = null,
                            Int32Value = 0,
                            BoolValue = false,
                            ChildItems =
                            [
                                new BinaryConfigurationFileItem
                                {
                                    // Custom is the second root child. It mixes String settings
                                    // with four nested dictionaries. ExcludedTopics is a String
                                    // node whose StringValue is null, so it carries no text at
                                    // all. ImageCacheUrl holds a numbered {0} slot in the style of
                                    // string.Format, which fills it from one argument.
                                    // FirstPartyUrlPattern is a regular expression written in an
                                    // ordinary C# string, so each doubled backslash becomes one at
                                    // run time and escapes the slashes and dots. It matches https
                                    // followed by one of three alternative hosts, a slash, and
                                    // anything after that.
                                    Type = ItemType.String,
                                    Key = "PrivacyStatementLink",
                                    HasKey = true,
                                    StringValue = "https://app.example/privacy-policy",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "AppTopic",
                                    HasKey = true,
                                    StringValue = "Power BI",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "ExcludedTopics",
                                    HasKey = true,
                                    StringValue = null,
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "DefaultTheme",
                                    HasKey = true,
                                    StringValue = "Dark",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "GitHubRepository",
                                    HasKey = true,
                                    StringValue = "https://github.com/sample-org/powerbi",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "FirstPartyUrlPattern",
                                    HasKey = true,
                                    StringValue = "https:\\/\\/(app\\.example|repo\\.example|media\\.example)\\/.*",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "ImageCacheUrl",
                                    HasKey = true,
                                    StringValue = "https://media.example/microsoft-power-bi-images/{0}.jpg",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "FeedbackReportUrl",
                                    HasKey = true,
                                    StringValue = "https://app.example/powerbi/contributing/",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "ContributingUrl",
                                    HasKey = true,
                                    StringValue = "https://app.example/powerbi/contributing",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "ContactInfoUrl",
                                    HasKey = true,
                                    StringValue = "https://app.example/contact",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "RapidApiHost",
                                    HasKey = true,
                                    StringValue = "powerbi.p.rapidapi.com",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "RapidApiKey",
                                    HasKey = true,
                                    StringValue = "<RAPIDAPI_KEY>",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.Dictionary,
                                    Key = "NewsConfiguration",
                                    HasKey = true,
                                    StringValue = null,
                                    Int32Value = 0,
                                    BoolValue = false,
                                    ChildItems =
                                    [
                                        new BinaryConfigurationFileItem
                                        {
                                            // NewsConfiguration holds two Bool settings,
                                            // SeparateTodayNews and ShowFakeNews, and both are
                                            // false. As with the feature switches, false here is a
                                            // chosen setting, not a missing entry, and both nodes
                                            // still need HasKey true to be found by name.
                                            Type = ItemType.Bool,
                                            Key = "SeparateTodayNews",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Bool,
                                            Key = "ShowFakeNews",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                        },
                                    ],
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.Dictionary,
                                    Key = "NewsletterConfiguration",
                                    HasKey = true,
                                    StringValue = null,
                                    Int32Value = 0,
                                    BoolValue = false,
                                    ChildItems =
                                    [
                                        new BinaryConfigurationFileItem
                                        {
                                            // NewsletterConfiguration has three children in this
                                            // order: a String endpoint address, a String APIKey,
                                            // and the ListIds list. The endpoint is stored as a
                                            // full address with no placeholders.
                                            Type = ItemType.String,
                                            Key = "CreateSubscriberEndpoint",
                                            HasKey = true,
                                            StringValue = "https://app.example/wp-json/wp/v2/wpo_mailster",
                                            Int32Value = 0,
                                            BoolValue = false,
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.String,
                                            Key = "APIKey",
                                            HasKey = true,
                                            StringValue = "<NEWSLETTER_API_KEY>",
                                            Int32Value = 0,
                                            BoolValue = false,
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.List,
                                            Key = "ListIds",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 0,
                                            BoolValue = false,
                                            ChildItems =
                                            [
                                                new BinaryConfigurationFileItem
                                                {
                                                    // ListIds is the only List node in the tree. Its
                                                    // elements are unkeyed, so each one sets HasKey
                                                    // false, as the root does, and is known only by its
                                                    // position: 1 comes first, then 3. The collection
                                                    // expression keeps that order, and an element added
                                                    // later must also be Int32 and unkeyed to match.
                                                    Type = ItemType.Int32,
                                                    Key = string.Empty,
                                                    HasKey = false,
                                                    StringValue = null,
                                                    Int32Value = 1,
                                                    BoolValue = false,
                                                },
                                                new BinaryConfigurationFileItem
                                                {
                                                    Type = ItemType.Int32,
                                                    Key = string.Empty,
                                                    HasKey = false,
                                                    StringValue = null,
                                                    Int32Value = 3,
                                                    BoolValue = false,
                                                },
                                            ],
                                        },
                                    ],
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.Dictionary,
                                    Key = "CacheConfiguration",
                                    HasKey = true,
                                    StringValue = null,
                                    Int32Value = 0,
                                    BoolValue = false,
                                    ChildItems =
                                    [
                                        new BinaryConfigurationFileItem
                                        {
                                            // CacheConfiguration holds two Int32 values,
                                            // DefaultMaxRetentionTimeInDays 1 and DefaultExpiry
                                            // 1800, with no unit stated for the second. Two
                                            // settings follow this group. Market is zh-cn, which
                                            // matches the class name suffix. Overrides is a
                                            // Dictionary with no ChildItems assigned, so its
                                            // children are whatever BinaryConfigurationFileItem
                                            // gives by default.
                                            Type = ItemType.Int32,
                                            Key = "DefaultMaxRetentionTimeInDays",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 1,
                                            BoolValue = false,
                                        },
                                        new BinaryConfigurationFileItem
                                        {
                                            Type = ItemType.Int32,
                                            Key = "DefaultExpiry",
                                            HasKey = true,
                                            StringValue = null,
                                            Int32Value = 1800,
                                            BoolValue = false,
                                        },
                                    ],
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.String,
                                    Key = "Market",
                                    HasKey = true,
                                    StringValue = "zh-cn",
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                                new BinaryConfigurationFileItem
                                {
                                    Type = ItemType.Dictionary,
                                    Key = "Overrides",
                                    HasKey = true,
                                    StringValue = null,
                                    Int32Value = 0,
                                    BoolValue = false,
                                },
                            ],
                        },
                    ],
                };

            // Passes the finished root to ParseItem and stores what it returns. The assignment
            // happens only after both building and parsing have finished, so if either one throws,
            // the field stays null and the next GetDictionary call tries again. The raw
            // BinaryConfigurationFileItem tree lives only in a local variable, and this class does
            // not keep it after the call.
            dictionary = DictionaryConfigurationItem.ParseItem(item);
        }
    }
}
