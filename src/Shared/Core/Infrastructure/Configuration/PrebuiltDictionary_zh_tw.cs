/*
 * Holds one market's configuration as a fixed tree of BinaryConfigurationFileItem nodes and
 * converts it into a DictionaryConfigurationItem the first time it is asked for. GetDictionary is
 * the only public entry: when the cached field is null it calls InitializeDictionary, which builds
 * the whole tree in one object initializer, hands the root to
 * DictionaryConfigurationItem.ParseItem and stores the result in that field. The root has two
 * keyed children, Manifest and Custom. These are the same names
 * PrebuiltDictionaryConfigurationManager reads from the dictionary it gets for a market, passing
 * Manifest to the AppManifest constructor and keeping Custom as it is. Every node sets all seven
 * properties, but CreateConfigurationItem reads only the value field that matches Type, so the
 * other value fields carry no meaning.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Builds and caches the configuration for one market. The cache lives in an instance field,
    /// not a static one, so each instance builds and parses its own copy of the tree on its first
    /// GetDictionary call. Callers that need a single shared tree have to share one instance.
    /// </summary>
    public class PrebuiltDictionary_zh_tw
    {
        /// <summary>
        /// Parsed result of the tree built in InitializeDictionary. It is null until the first
        /// GetDictionary call and is then kept, so later callers of the same instance get the same
        /// object reference instead of a fresh parse.
        /// </summary>
        private DictionaryConfigurationItem dictionary;

        /// <summary>
        /// Returns the parsed configuration and builds it on demand. The first call pays for
        /// building every node and parsing the whole tree. Later calls return the stored reference
        /// and never run the initializer again, as long as the first parse produced a non-null
        /// result.
        /// </summary>
        public DictionaryConfigurationItem GetDictionary()
        {
            // The null test is the only guard. If ParseItem ever returned null, the field would
            // stay null, and every later call would build and parse the whole tree again instead
            // of returning a cached value.
            if (this.dictionary == null)
            {
                // Fills this.dictionary as a side effect and returns nothing. The return below
                // therefore depends on this call having assigned the field before control comes
                // back.
                this.InitializeDictionary();
            }

            // Hands back whatever ParseItem produced, with no further null check and no wrapping.
            // Every caller of this instance receives the same reference after the first build.
            return this.dictionary;
        }

        /// <summary>
        /// Builds the complete node tree in memory and converts it in one step. Nothing is read
        /// from a file or stream: every key and value is a literal in this method, so changing this
        /// market's configuration means editing the initializer below. Nesting depth matters,
        /// because each node's place under its parent dictionary is the path readers use to find
        /// it.
        /// </summary>
        private void InitializeDictionary()
        {
            // Holds the raw root only until it is passed to ParseItem. Nothing keeps the unparsed
            // tree after this method returns; only the parsed dictionary stays in the field.
            BinaryConfigurationFileItem binaryConfigurationFileItem;
            // Root node: a Dictionary with HasKey false and an empty Key, since it sits under no
            // parent. It has two children, Manifest and Custom, which are the top-level names the
            // configuration manager looks up. Renaming either one would leave that lookup with no
            // matching entry. StringValue is set to null here and on most nodes, which replaces
            // the empty string the constructor assigns.
            binaryConfigurationFileItem = new BinaryConfigurationFileItem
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
                        // Manifest section, which the configuration manager passes whole to the
                        // AppManifest constructor. It holds three dictionaries: DataSources with
                        // the request endpoints, Networking with three integer settings and
                        // Features with four per-feature switches. Keys at this level are matched
                        // by name, so their spelling has to match what AppManifest reads.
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
                                // DataSources holds ten endpoint entries. Each is a Dictionary
                                // with exactly two String children, Type and URLTemplate, and
                                // every Type is GET. Entries differ only by key and template, so a
                                // new endpoint needs a unique key and the same two children to
                                // match its siblings.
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
                                        // Topics endpoint. Its template contains no braced tokens,
                                        // so the address is complete as written. The sponsorships
                                        // and newsletters entries that follow have the same
                                        // token-free shape, unlike the paged endpoints after them.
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
                                                // As a String node, CreateConfigurationItem turns
                                                // this into a StringConfigurationItem holding the
                                                // text GET. Nothing here restricts the value to a
                                                // set of allowed verbs, so any string typed here
                                                // reaches the parsed dictionary unchanged.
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
                                                // The sponsorships template ends in a fixed path
                                                // segment with no tokens. The Features section also
                                                // has a separate Sponsorships dictionary whose
                                                // Enabled flag is true. The two settings live in
                                                // different sections and are read independently.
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
                                                // Newsletters endpoint, also token-free. It is
                                                // separate from NewsletterConfiguration under
                                                // Custom, which has its own subscriber endpoint, a
                                                // key and a list of ids. Changing one does not
                                                // affect the other.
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
                                                // From the news endpoint on, six templates contain
                                                // the literal tokens {Path} and {Page} and end in a
                                                // slash. This class does not replace them; they
                                                // reach the parsed dictionary as written, and the
                                                // code that reads URLTemplate has to fill both
                                                // before the text forms a usable address.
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
                                                // Learning endpoint, with the same {Path}/{Page}
                                                // template shape as news. Only the leading path
                                                // segment differs, so whatever fills the tokens for
                                                // one paged endpoint can fill them for this one in
                                                // the same way.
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
                                                // Samples endpoint, a further paged template with
                                                // both tokens. Like every entry in DataSources, it
                                                // sets Type before URLTemplate. Since children are
                                                // looked up by key, that order has no meaning to
                                                // readers.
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
                                                // Communities endpoint, again with the {Path} and
                                                // {Page} tokens and a trailing slash after the page
                                                // segment. As a String node, its template stays one
                                                // opaque string; nothing here splits or checks the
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
                                                // Functions endpoint. Its template follows the same
                                                // paged pattern, and only the resource segment sets
                                                // it apart from the news, learning, samples,
                                                // communities and people entries.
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
                                                // People endpoint, the last of the six paged
                                                // templates. After it comes UrlEndpoint, which uses
                                                // a different token.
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
                                                // UrlEndpoint's template is the single token {Url}
                                                // and nothing else, so the whole address comes from
                                                // the value that replaces that token. Its Type is
                                                // still GET, as on every other endpoint.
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
                                        // Networking holds three Int32 values: Timeout 10,
                                        // RetryCount 0 and RetryDelay 5. No units are stated in
                                        // this tree; they depend on the code that reads these
                                        // keys. RetryCount 0 is written out explicitly, and it is
                                        // stored exactly like every other default 0 in Int32Value.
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
                                        // Features holds four dictionaries, each with a single
                                        // Bool child named Enabled. Reading a flag takes two
                                        // lookups: first the feature name, then Enabled. A new
                                        // feature must follow the same nesting to be found in the
                                        // same way.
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
                                                // Sponsorships is switched on. For Bool nodes
                                                // CreateConfigurationItem reads only BoolValue and
                                                // builds a BooleanConfigurationItem from it, so this
                                                // true is the whole setting.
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
                                                // features switched off. Its false equals the bool
                                                // default, so writing it out changes no value, but
                                                // it keeps the Enabled key present for lookups.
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
                                                // PromptToRate is switched on. Its node has the same
                                                // shape as its siblings: a single keyed Bool child
                                                // under the feature's own dictionary.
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
                                                // WelcomeExperience is the last Features entry and
                                                // is switched on. With it, three of the four
                                                // features are enabled.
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
                                // Custom section, which the configuration manager keeps as its
                                // Custom dictionary instead of wrapping it in a typed class. It
                                // has seventeen entries: twelve plain strings, three nested
                                // configuration dictionaries, the Market string and an Overrides
                                // dictionary. ExcludedTopics is a String node whose StringValue is
                                // null, not empty. FirstPartyUrlPattern is regex text: in the C#
                                // literal each doubled backslash becomes one, so the pattern sees
                                // escaped slashes and dots. ImageCacheUrl uses a positional {0}
                                // token in string.Format style, unlike the named tokens in
                                // DataSources.
                                Type = ItemType.String,
                                Key = "PrivacyStatementLink",
                                HasKey = true,
                                StringValue = "https://app-maker.example/privacy-policy",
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
                                StringValue = "https://github.com/example-org/powerbi",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "FirstPartyUrlPattern",
                                HasKey = true,
                                StringValue = "https:\\/\\/(app-maker\\.example|app-maker-pages\\.example|image-host\\.example)\\/.*",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ImageCacheUrl",
                                HasKey = true,
                                StringValue = "https://image-host.example/microsoft-power-bi-images/{0}.jpg",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "FeedbackReportUrl",
                                HasKey = true,
                                StringValue = "https://app-maker.example/powerbi/contributing/",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ContributingUrl",
                                HasKey = true,
                                StringValue = "https://app-maker.example/powerbi/contributing",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ContactInfoUrl",
                                HasKey = true,
                                StringValue = "https://app-maker.example/contact",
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
                                        // Both are written out even though false is the bool
                                        // default, so each expected key exists in the parsed
                                        // dictionary.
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
                                        // NewsletterConfiguration mixes three kinds of node: a
                                        // String endpoint, a String APIKey and a List named
                                        // ListIds. The endpoint is a complete address with no
                                        // braced tokens, unlike the DataSources templates.
                                        Type = ItemType.String,
                                        Key = "CreateSubscriberEndpoint",
                                        HasKey = true,
                                        StringValue = "https://app-maker.example/wp-json/wp/v2/wpo_mailster",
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
                                                // ListIds is the only List in this tree. Its
                                                // children have HasKey false and an empty Key
                                                // because list entries are addressed by position,
                                                // not by name. The two Int32 entries hold 1 and then
                                                // 3, and ParseItem receives them in that order.
                                                Type = ItemType.Int32,
                                                Key = string.Empty,
                                                HasKey = false,
                                                StringValue = null,
                                                Int32Value = 1,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem
                                            {
                                                Type = ItemType.Int32,
                                                Key = string.Empty,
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
                                        // CacheConfiguration has two Int32 values.
                                        // DefaultMaxRetentionTimeInDays is 1, and its name states
                                        // its unit; DefaultExpiry is 1800, with its unit set by
                                        // its reader. After this section comes Market, which holds
                                        // the same market code as this class's name, and then
                                        // Overrides, a Dictionary whose ChildItems is null rather
                                        // than an empty array, so any code that walks its children
                                        // must handle null.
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
                                StringValue = "zh-tw",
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

            // Only the root is passed here. CreateConfigurationItem, the per-node factory, sends
            // Dictionary and List nodes to their ParseItem methods and wraps Bool, Int32 and
            // String nodes in their item classes. It throws PlatformException for a null node, and
            // for any other Type it logs an error and returns null.
            this.dictionary = DictionaryConfigurationItem.ParseItem(binaryConfigurationFileItem);
        }
    }
}
