/*
 * Builds one fixed, nested configuration tree from code literals and hands it out as a parsed
 * DictionaryConfigurationItem. The raw tree is made of BinaryConfigurationFileItem nodes. A
 * keyless root dictionary holds two sections: "Manifest", with data-source endpoints, networking
 * numbers and feature switches, and "Custom", with links, strings, nested option groups and a
 * market string. GetDictionary is the only public entry point. On its first call it runs
 * InitializeDictionary, which assembles the whole literal and then passes its root to
 * DictionaryConfigurationItem.ParseItem once. The parsed result is kept in a field, and later
 * calls return it without building it again.
 */
namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Takes no input: every value comes from literals inside InitializeDictionary, so every
    /// instance yields the same keys and values. Each instance keeps its own cache field, so two
    /// instances each build and parse a separate copy of the tree.
    /// </summary>
    public class PrebuiltDictionary_ru_ru
    {
        /// <summary>
        /// Holds the parsed tree, or null before the first build. Only InitializeDictionary assigns
        /// it, and it does so as its last step. A non-null value here therefore means the literal
        /// was fully built and ParseItem has returned.
        /// </summary>
        DictionaryConfigurationItem dictionary;

        /// <summary>
        /// Returns the parsed tree and builds it on demand. Callers need no setup call beforehand.
        /// Once the field is set, repeated calls on the same instance skip InitializeDictionary
        /// entirely and return the same reference each time.
        /// </summary>
        public DictionaryConfigurationItem GetDictionary()
        {
            // The null test is the only guard. If ParseItem returned null, the field would stay
            // null, and the next call would build and parse the whole tree again. If
            // InitializeDictionary throws before its final assignment, the field is left null, so
            // a later call starts over from scratch.
            if (dictionary == null)
            {
                // Fills the field as a side effect instead of returning a value, so the return
                // statement below reads the field after this call finishes.
                InitializeDictionary();
            }

            // Hands back the cached object itself, so every caller of this instance shares one
            // parsed tree, and any change one caller makes to it is what the others see.
            return dictionary;
        }

        /// <summary>
        /// Builds the raw tree as one nested object-initializer expression and then parses it.
        /// Every node sets all six properties explicitly. In this tree the node's Type decides
        /// which property carries its payload: Dictionary and List nodes use ChildItems, String
        /// nodes use StringValue, Int32 nodes use Int32Value and Bool nodes use BoolValue. The
        /// other properties hold null, 0 or false. Values are ordinary C# string literals, so
        /// backslashes are doubled. In FirstPartyUrlPattern, for example, the source text "\\."
        /// becomes "\." at run time, which a regular expression reads as a literal dot, and "\\/"
        /// becomes "\/".
        /// </summary>
        void InitializeDictionary()
        {
            // The root dictionary has HasKey false because it sits under no parent. Every node
            // that is a direct child of a dictionary in this tree has HasKey true and a named Key.
            // The root's two children are "Manifest" first and "Custom" second, and together they
            // make up all the top-level sections of the tree.
            var root = new BinaryConfigurationFileItem
            {
                Type = ItemType.Dictionary,
                Key = "",
                HasKey = false,
                StringValue = null,
                Int32Value = 0,
                BoolValue = false,
                ChildItems = new[]
                {
                    new BinaryConfigurationFileItem
                    {
                        // "Manifest" groups three dictionaries, in this order: "DataSources",
                        // "Networking" and "Features". A value's place in the tree is given by the
                        // chain of keys above it. For example, root, then "Manifest", then
                        // "Networking", then "Timeout" leads to an Int32 node holding 10.
                        Type = ItemType.Dictionary,
                        Key = "Manifest",
                        HasKey = true,
                        StringValue = null,
                        Int32Value = 0,
                        BoolValue = false,
                        ChildItems = new[]
                        {
                            new BinaryConfigurationFileItem
                            {
                                // "DataSources" holds ten endpoint dictionaries. Each has exactly
                                // two String children, keyed "Type" and "URLTemplate", and all ten
                                // set "Type" to "GET". A new endpoint should keep both keys and
                                // this two-child shape, so that it matches every sibling already
                                // here.
                                Type = ItemType.Dictionary,
                                Key = "DataSources",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // The first three endpoints, for topics, sponsorships and
                                        // newsletters, have templates with no brace tokens. For
                                        // these three, the stored string is already a full address
                                        // with nothing left to fill in.
                                        Type = ItemType.Dictionary,
                                        Key = "TopicsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // The request method is stored as plain text in
                                                // StringValue rather than as a typed value, so the
                                                // node holds exactly the characters "GET". A
                                                // different method would be a change to this string
                                                // alone, with Type left as String.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/topics/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "SponsorshipsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // The same key names, "Type" and "URLTemplate",
                                                // repeat in every endpoint dictionary. They do not
                                                // clash, because each pair is nested under its own
                                                // endpoint key, and that endpoint key gives the full
                                                // path.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/sponsorships/today/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "NewslettersEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // "NewslettersEndpoint" sits under "DataSources". It
                                                // is separate from the "NewsletterConfiguration"
                                                // dictionary under "Custom", which holds its own
                                                // endpoint string and settings. Editing one of the
                                                // two leaves the other unchanged.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/newsletters/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "NewsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // From "NewsEndpoint" on, six templates (news,
                                                // learning, samples, communities, functions and
                                                // people) carry {Path} and {Page} tokens in the same
                                                // positions. Their stored text is therefore a
                                                // pattern rather than a finished address. For
                                                // example, replacing {Path} with x and {Page} with 2
                                                // in the ending "news/{Path}/page/{Page}/" would
                                                // give "news/x/page/2/".
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/news/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "LearningEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // The learning template has the same token layout as
                                                // the news template. It differs only in the first
                                                // path segment before {Path}.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/learning/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "SamplesEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // The samples template uses the same {Path} and
                                                // {Page} layout. A change to the token names here
                                                // would make it differ from its five sibling
                                                // templates.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/samples/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "CommunitiesEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // The communities template follows the same
                                                // two-token pattern. As with the others, the "Type"
                                                // node above it holds "GET".
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/communities/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "FunctionsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // The functions template follows the same two-token
                                                // pattern. Its only distinct text is its first path
                                                // segment.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/functions/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "PeopleEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // The people template is the last of the six
                                                // two-token templates. Together with the news
                                                // template, it shows that every paged endpoint in
                                                // this tree ends with the segment "page/{Page}/".
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/people/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "UrlEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // "UrlEndpoint" differs from every sibling. Its
                                                // whole template is the single token {Url}, so this
                                                // tree fixes no host or path for it, and the
                                                // complete address is whatever value stands in for
                                                // that token.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "{Url}",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.Dictionary,
                                Key = "Networking",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // "Networking" holds three Int32 settings: Timeout is 10,
                                        // RetryCount is 0 and RetryDelay is 5. The tree records no
                                        // units for any of them. The two retry values are set
                                        // independently, so RetryDelay still holds 5 while
                                        // RetryCount is 0.
                                        Type = ItemType.Int32,
                                        Key = "Timeout",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 10,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Int32,
                                        Key = "RetryCount",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Int32,
                                        Key = "RetryDelay",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 5,
                                        BoolValue = false,
                                        ChildItems = null
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.Dictionary,
                                Key = "Features",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // "Features" holds four dictionaries, each wrapping a
                                        // single Bool node keyed "Enabled". A switch therefore
                                        // sits at the path Features, then the feature name, then
                                        // Enabled, rather than as a bare Bool directly under
                                        // "Features". The current values are: Sponsorships true,
                                        // TopicPromoCards false, PromptToRate true and
                                        // WelcomeExperience true.
                                        Type = ItemType.Dictionary,
                                        Key = "Sponsorships",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // Turning a feature on or off means changing this
                                                // BoolValue alone. Type must stay Bool, so that the
                                                // value stays in the property that matches its Type.
                                                Type = ItemType.Bool,
                                                Key = "Enabled",
                                                HasKey = true,
                                                StringValue = null,
                                                Int32Value = 0,
                                                BoolValue = true,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "TopicPromoCards",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // TopicPromoCards is the only feature whose Enabled
                                                // holds false. Other nodes also carry false in their
                                                // unused BoolValue property. Here, though, Type is
                                                // Bool, so false is this node's real setting and not
                                                // filler.
                                                Type = ItemType.Bool,
                                                Key = "Enabled",
                                                HasKey = true,
                                                StringValue = null,
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "PromptToRate",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // PromptToRate is enabled. Its wrapper dictionary
                                                // has the same one-child shape as the other
                                                // features, so it could take further keys beside
                                                // "Enabled" without moving the switch.
                                                Type = ItemType.Bool,
                                                Key = "Enabled",
                                                HasKey = true,
                                                StringValue = null,
                                                Int32Value = 0,
                                                BoolValue = true,
                                                ChildItems = null
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "WelcomeExperience",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // WelcomeExperience is enabled. It is the last entry
                                                // under "Features", and it closes the "Manifest"
                                                // section before "Custom" begins.
                                                Type = ItemType.Bool,
                                                Key = "Enabled",
                                                HasKey = true,
                                                StringValue = null,
                                                Int32Value = 0,
                                                BoolValue = true,
                                                ChildItems = null
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    },
                    new BinaryConfigurationFileItem
                    {
                        Type = ItemType.Dictionary,
                        Key = "Custom",
                        HasKey = true,
                        StringValue = null,
                        Int32Value = 0,
                        BoolValue = false,
                        ChildItems = new[]
                        {
                            new BinaryConfigurationFileItem
                            {
                                // "Custom" holds seventeen children: thirteen String nodes and
                                // four dictionaries. ExcludedTopics is a String node whose
                                // StringValue is null, so it carries no text at all, unlike every
                                // other String here. FirstPartyUrlPattern is a regular expression
                                // with three host alternatives in parentheses, followed by "/.*".
                                // ImageCacheUrl uses a positional {0} token instead of the named
                                // tokens found in the endpoint templates. AppTopic holds "Power
                                // BI", and DefaultTheme holds "Dark".
                                Type = ItemType.String,
                                Key = "PrivacyStatementLink",
                                HasKey = true,
                                StringValue = "https://app.example/privacy-policy",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "AppTopic",
                                HasKey = true,
                                StringValue = "Power BI",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ExcludedTopics",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "DefaultTheme",
                                HasKey = true,
                                StringValue = "Dark",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "GitHubRepository",
                                HasKey = true,
                                StringValue = "https://github.com/sample-org/powerbi",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "FirstPartyUrlPattern",
                                HasKey = true,
                                StringValue = "https:\\/\\/(app\\.example|docs\\.example|media\\.example)\\/.*",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ImageCacheUrl",
                                HasKey = true,
                                StringValue = "https://media.example/microsoft-power-bi-images/{0}.jpg",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "FeedbackReportUrl",
                                HasKey = true,
                                StringValue = "https://app.example/powerbi/contributing/",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ContributingUrl",
                                HasKey = true,
                                StringValue = "https://app.example/powerbi/contributing",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ContactInfoUrl",
                                HasKey = true,
                                StringValue = "https://app.example/contact",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "RapidApiHost",
                                HasKey = true,
                                StringValue = "powerbi.p.rapidapi.com",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "RapidApiKey",
                                HasKey = true,
                                StringValue = "<RAPIDAPI_KEY>",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.Dictionary,
                                Key = "NewsConfiguration",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // "NewsConfiguration" holds two Bool switches,
                                        // SeparateTodayNews and ShowFakeNews, and both are false.
                                        // Both sit directly under this dictionary, with no
                                        // "Enabled" wrapper around them.
                                        Type = ItemType.Bool,
                                        Key = "SeparateTodayNews",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Bool,
                                        Key = "ShowFakeNews",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.Dictionary,
                                Key = "NewsletterConfiguration",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // "NewsletterConfiguration" groups three nodes: a
                                        // subscriber endpoint string, an "APIKey" string and the
                                        // "ListIds" list. The endpoint string is a fixed address
                                        // with no brace tokens, unlike most of the data-source
                                        // templates.
                                        Type = ItemType.String,
                                        Key = "CreateSubscriberEndpoint",
                                        HasKey = true,
                                        StringValue = "https://app.example/wp-json/wp/v2/wpo_mailster",
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.String,
                                        Key = "APIKey",
                                        HasKey = true,
                                        StringValue = "<NEWSLETTER_API_KEY>",
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.List,
                                        Key = "ListIds",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // "ListIds" is the only List node in the tree. Its
                                                // children have HasKey false and no key text, so
                                                // only their order in the array tells them apart. It
                                                // holds the Int32 values 1 and 3, in that order, and
                                                // adding another entry means appending another
                                                // keyless Int32 node.
                                                Type = ItemType.Int32,
                                                Key = "",
                                                HasKey = false,
                                                StringValue = null,
                                                Int32Value = 1,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.Int32,
                                                Key = "",
                                                HasKey = false,
                                                StringValue = null,
                                                Int32Value = 3,
                                                BoolValue = false,
                                                ChildItems = null
                                            }
                                        }
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.Dictionary,
                                Key = "CacheConfiguration",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // "CacheConfiguration" holds
                                        // DefaultMaxRetentionTimeInDays, set to 1, and
                                        // DefaultExpiry, set to 1800. Only the first names a unit
                                        // in its key. After this group, "Custom" ends with
                                        // "Market", a String holding "ru-ru", and "Overrides", a
                                        // Dictionary whose ChildItems is null rather than an empty
                                        // array, so it adds no entries in this tree.
                                        Type = ItemType.Int32,
                                        Key = "DefaultMaxRetentionTimeInDays",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 1,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.Int32,
                                        Key = "DefaultExpiry",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 1800,
                                        BoolValue = false,
                                        ChildItems = null
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "Market",
                                HasKey = true,
                                StringValue = "ru-ru",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.Dictionary,
                                Key = "Overrides",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            }
                        }
                    }
                }
            };

            // Parsing runs once, after the whole literal has been built, and only its result is
            // stored. The raw tree in root is a local variable and is not kept in any field of
            // this class. Because this assignment is the last step, the field goes straight from
            // null to the finished parsed result.
            dictionary = DictionaryConfigurationItem.ParseItem(root);
        }
    }
}
