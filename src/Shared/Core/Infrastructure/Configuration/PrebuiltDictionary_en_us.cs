/*
 * Builds a fixed, in-memory configuration tree for the en-us market and hands it out as a parsed
 * dictionary. The tree is written as nested BinaryConfigurationFileItem literals: a keyless root
 * with two keyed branches. Manifest holds the data-source endpoints, networking numbers and
 * feature switches, and Custom holds app-level strings and sub-settings. GetDictionary is the only
 * public entry point. On first use it runs InitializeDictionary, which assembles the tree and
 * passes it once through DictionaryConfigurationItem.ParseItem. The parsed result is cached in a
 * private field, so later calls on the same instance return that object without rebuilding
 * anything.
 */
using System;

namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Each instance has its own cache, so two instances each build and parse their own tree;
    /// callers that want one shared result must keep and reuse a single instance. Nothing here
    /// reads a file or the network. Every value comes from the literals below, so changing a
    /// setting means editing this source and rebuilding.
    /// </summary>
    public class PrebuiltDictionary_en_us
    {
        /// <summary>
        /// Holds the parsed result. It stays null until the first GetDictionary call and is written
        /// only by InitializeDictionary; it is the one piece of state the two methods share.
        /// </summary>
        private DictionaryConfigurationItem dictionary;
    
        /// <summary>
        /// Returns the cached parsed dictionary, building it on demand. Trace: on a new instance
        /// the field is null, so InitializeDictionary runs and sets the field, and that value is
        /// returned. On a second call the field is non-null, so the method returns at once. Callers
        /// get the same reference each time, so anything changed through it is seen by every later
        /// caller of this instance.
        /// </summary>
        public DictionaryConfigurationItem GetDictionary()
        {
            // Null is the only signal for "not built yet". If ParseItem returned null, the field
            // would stay null and the next call would rebuild and re-parse the whole tree.
            if (dictionary == null)
            {
                // This must run before the return below, because the field is read right after it.
                // Skipping it on the first call would hand back null.
                InitializeDictionary();
            }
            
            // The field is returned as stored, with no copy made here, so it is whatever ParseItem
            // produced during this call or an earlier one.
            return dictionary;
        }

        /// <summary>
        /// Assembles the raw tree as one object initializer, then parses it. Every node sets all
        /// seven properties explicitly, including those it does not use. Across this tree the value
        /// field in use follows Type: String nodes fill StringValue, Int32 nodes fill Int32Value,
        /// Bool nodes fill BoolValue, and Dictionary and List nodes fill ChildItems. The other
        /// fields stay null, 0 or false. Keep that pairing when adding a node, so each node carries
        /// its value in the field that matches its Type.
        /// </summary>
        private void InitializeDictionary()
        {
            // The root is a Dictionary with an empty Key and HasKey false, since it has no parent
            // to be keyed in. Its ChildItems array has exactly two keyed entries, Manifest and
            // Custom, in that order. Every key path into the tree starts with one of those two
            // names.
            var dict = new BinaryConfigurationFileItem
            {
                Type = ItemType.Dictionary,
                Key = string.Empty,
                HasKey = false,
                StringValue = null,
                Int32Value = 0,
                BoolValue = false,
                ChildItems = new BinaryConfigurationFileItem[] 
                {
                    new BinaryConfigurationFileItem
                    {
                        // Manifest groups three keyed dictionaries: DataSources, Networking and
                        // Features. A deeper setting is reached by chaining keys. For example,
                        // Manifest then DataSources then NewsEndpoint then URLTemplate leads to
                        // the news address template.
                        Type = ItemType.Dictionary,
                        Key = "Manifest",
                        HasKey = true,
                        StringValue = null,
                        Int32Value = 0,
                        BoolValue = false,
                        ChildItems = new BinaryConfigurationFileItem[]
                        {
                            new BinaryConfigurationFileItem
                            {
                                // DataSources holds ten endpoint dictionaries, each named with an
                                // Endpoint suffix: Topics, Sponsorships, Newsletters, News,
                                // Learning, Samples, Communities, Functions, People and Url. Each
                                // has the same two String children, Type then URLTemplate, and in
                                // every one the Type string is GET. A new endpoint should copy
                                // this two-child shape so it reads like its siblings.
                                Type = ItemType.Dictionary,
                                Key = "DataSources",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // This is the first endpoint. Its two children are keyed
                                        // String nodes with HasKey true and ChildItems null, the
                                        // leaf shape used throughout DataSources.
                                        Type = ItemType.Dictionary,
                                        Key = "TopicsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // TopicsEndpoint's template is a complete address
                                                // with no braced tokens, so it is usable exactly as
                                                // stored. Keys are plain string literals, so the
                                                // compiler will not catch a misspelled or
                                                // differently cased key such as Type or URLTemplate.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // SponsorshipsEndpoint follows the same Type and
                                                // URLTemplate layout. Its template also contains no
                                                // braced tokens, so its address is fixed by this
                                                // literal alone. This endpoint is separate from the
                                                // Sponsorships switch under Features; the two sit in
                                                // different branches, and changing one leaves the
                                                // other untouched.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // NewslettersEndpoint's template is also token-free.
                                                // Of the ten endpoints, three (Topics, Sponsorships
                                                // and Newsletters) have fixed templates. Six embed
                                                // the named tokens {Path} and {Page}, and
                                                // UrlEndpoint consists of a single token.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // NewsEndpoint's template carries two named tokens,
                                                // {Path} and {Page}, written in braces. Nothing in
                                                // this class replaces them, so they remain literal
                                                // text in StringValue until someone substitutes them
                                                // by name. For example, with Path set to x and Page
                                                // set to 2, the trailing part of the address would
                                                // read x/page/2/.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // LearningEndpoint uses the same {Path}/page/{Page}/
                                                // tail as NewsEndpoint and differs only in the fixed
                                                // segment before it. Token names must be spelled
                                                // identically across templates, because a
                                                // substitution keyed on Path or Page would skip a
                                                // token spelled differently.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // SamplesEndpoint follows the same token pattern.
                                                // Like the other tokenized templates, it ends in a
                                                // slash after the {Page} token, so a substituted
                                                // value is followed by a trailing slash.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // CommunitiesEndpoint also has the {Path} and {Page}
                                                // pair. Only the fixed segment changes from entry to
                                                // entry, so adding a similar source means copying
                                                // this node and editing that segment and the key.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // FunctionsEndpoint repeats the tokenized shape. Its
                                                // Type string is GET, as in every endpoint in this
                                                // branch; no entry here carries any other method
                                                // value.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // PeopleEndpoint is the last of the six tokenized
                                                // templates. The structure matches News, Learning,
                                                // Samples, Communities and Functions exactly.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // UrlEndpoint's template is only the {Url} token,
                                                // with no fixed text around it. The whole address is
                                                // therefore whatever value replaces that token, and
                                                // an empty replacement leaves nothing of the
                                                // template.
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
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // Networking holds three Int32 settings in this order:
                                        // Timeout 10, RetryCount 0 and RetryDelay 5. No unit is
                                        // stored with any of them; each is a bare Int32Value with
                                        // StringValue null. The tree enforces no relation between
                                        // them, so RetryDelay keeps its value of 5 even though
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
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // Features has four switch dictionaries: Sponsorships,
                                        // TopicPromoCards, PromptToRate and WelcomeExperience.
                                        // Each has a single Bool child keyed Enabled. The flag
                                        // sits one level below the feature name, so its key path
                                        // ends in the feature name followed by Enabled, not the
                                        // feature name alone.
                                        Type = ItemType.Dictionary,
                                        Key = "Sponsorships",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // Sponsorships is enabled, so BoolValue is true. As
                                                // with every Bool node here, StringValue is null and
                                                // Int32Value is 0.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // TopicPromoCards is the only one of the four
                                                // features set to false. Turning it on means
                                                // changing BoolValue here; Type stays Bool.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // PromptToRate is enabled, with the same
                                                // single-child Enabled shape as its siblings.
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // WelcomeExperience is enabled, making three of the
                                                // four feature switches true.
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
                        ChildItems = new BinaryConfigurationFileItem[]
                        {
                            new BinaryConfigurationFileItem
                            {
                                // Custom holds seventeen keyed entries. Plain String settings come
                                // first, then the NewsConfiguration, NewsletterConfiguration and
                                // CacheConfiguration dictionaries, then Market and Overrides.
                                // ExcludedTopics is String-typed, but its StringValue is null, so
                                // it carries no text. FirstPartyUrlPattern is a regular expression
                                // in a non-verbatim literal, so each doubled backslash is stored
                                // as one, escaping the slashes and dots for the regex engine.
                                // ImageCacheUrl uses {0}, a positional composite-format slot,
                                // unlike the named tokens in the endpoint templates.
                                Type = ItemType.String,
                                Key = "PrivacyStatementLink",
                                HasKey = true,
                                StringValue = "https://sample-publisher.example/privacy-policy",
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
                                StringValue = "https://github.com/sample-publisher/powerbi",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "FirstPartyUrlPattern",
                                HasKey = true,
                                StringValue = "https:\\/\\/(sample-publisher\\.example|pages\\.sample-publisher\\.example|images\\.sample-publisher\\.example)\\/.*",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ImageCacheUrl",
                                HasKey = true,
                                StringValue = "https://images.sample-publisher.example/microsoft-power-bi-images/{0}.jpg",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "FeedbackReportUrl",
                                HasKey = true,
                                StringValue = "https://sample-publisher.example/powerbi/contributing/",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ContributingUrl",
                                HasKey = true,
                                StringValue = "https://sample-publisher.example/powerbi/contributing",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ContactInfoUrl",
                                HasKey = true,
                                StringValue = "https://sample-publisher.example/contact",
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
                                StringValue = "YOUR_RAPIDAPI_KEY",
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
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // NewsConfiguration holds two Bool switches,
                                        // SeparateTodayNews and ShowFakeNews, and both are false.
                                        // Only BoolValue is meaningful on these nodes, so enabling
                                        // either means setting BoolValue to true.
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
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // NewsletterConfiguration pairs a subscriber endpoint
                                        // address and an APIKey string with the ListIds list. This
                                        // address has no braced tokens, and it lives under Custom
                                        // rather than under Manifest and DataSources. Its key path
                                        // therefore starts with Custom and then
                                        // NewsletterConfiguration.
                                        Type = ItemType.String,
                                        Key = "CreateSubscriberEndpoint",
                                        HasKey = true,
                                        StringValue = "https://sample-publisher.example/wp-json/wp/v2/wpo_mailster",
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem
                                    {
                                        Type = ItemType.String,
                                        Key = "APIKey",
                                        HasKey = true,
                                        StringValue = "YOUR_NEWSLETTER_API_KEY",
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
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // ListIds is the only List node in the tree. Its
                                                // elements have HasKey false and an empty Key, so
                                                // they are identified by position, not by name:
                                                // element 0 holds 1 and element 1 holds 3. Adding an
                                                // id means appending another unkeyed Int32 node of
                                                // the same shape.
                                                Type = ItemType.Int32,
                                                Key = String.Empty,
                                                HasKey = false,
                                                StringValue = null,
                                                Int32Value = 1,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.Int32,
                                                Key = String.Empty,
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
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // CacheConfiguration holds two Int32 values:
                                        // DefaultMaxRetentionTimeInDays is 1 and DefaultExpiry is
                                        // 1800. Only the first names its unit. Market follows as
                                        // the String en-us, matching the class suffix. Overrides
                                        // closes Custom as a Dictionary whose ChildItems is null
                                        // rather than an empty array, so it has no entries.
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
                                StringValue = "en-us",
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

            // Parsing runs once per build, after the whole literal has been assembled. The raw
            // tree is a local variable, and this class keeps only ParseItem's return value. The
            // field is assigned last, so GetDictionary's null check sees a value only after
            // parsing has returned. If ParseItem throws, the field stays null and the exception
            // propagates out of GetDictionary.
            this.dictionary = DictionaryConfigurationItem.ParseItem(dict);
        }
    }
}
