/*
 * Builds a fixed, in-memory configuration tree for the pt-br market and turns it, once per
 * instance, into a DictionaryConfigurationItem that callers read through GetDictionary. The tree
 * is made of nested BinaryConfigurationFileItem nodes. Each node is tagged with an ItemType, and
 * only the value field matching that tag is filled. GetDictionary is the only entry point: on its
 * first call it runs InitializeDictionary, which assembles the whole tree, passes the root to
 * DictionaryConfigurationItem.ParseItem and stores the result in the field that later calls
 * return. Under the root sit a Manifest branch (request endpoints, networking numbers, feature
 * switches) and a Custom branch (app-specific strings and nested settings).
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Nothing is built at construction time; the tree is assembled only when GetDictionary first
    /// needs it. The cache is an instance field, not a static one, so two instances of this class
    /// each build and parse their own separate tree.
    /// </summary>
    public class PrebuiltDictionary_pt_br
    {
        /// <summary>
        /// Holds the parsed result of the prebuilt tree. It is null until InitializeDictionary has
        /// run to completion, and after that it is the object every later GetDictionary call on
        /// this instance returns.
        /// </summary>
        private DictionaryConfigurationItem dictionary;

        /// <summary>
        /// Returns the parsed configuration, building it on demand. Example: on the first call the
        /// field is null, so InitializeDictionary runs and assigns it, and that reference is
        /// returned. On a second call the check fails, nothing is rebuilt, and the identical
        /// reference comes back, so any state held in that object is shared by every caller of this
        /// instance.
        /// </summary>
        public DictionaryConfigurationItem GetDictionary()
        {
            // This null check is the only thing that prevents a rebuild. If ParseItem ever
            // produced null, the field would stay null, and each later call would assemble and
            // parse the whole tree again.
            if (this.dictionary == null)
            {
                // Assigns this.dictionary as a side effect instead of returning a value, so the
                // return below relies on this call having completed and set the field.
                this.InitializeDictionary();
            }

            return this.dictionary;
        }

        /// <summary>
        /// Builds the entire tree as a single object-initializer expression and then parses it in
        /// one step. Calling it a second time would replace the cached result with a freshly built
        /// and parsed one, which is why only the null check in GetDictionary calls it.
        /// </summary>
        private void InitializeDictionary()
        {
            // The root has an empty Key and HasKey set to false because it is not named inside any
            // parent dictionary. Its only two children are Manifest and Custom. Every node below
            // spells out all seven properties, and the properties that do not match its Type are
            // set to null, 0 or false. As a result, no node relies on implicit defaults, and the
            // Type tag alone says which value field is meant.
            var root = new BinaryConfigurationFileItem
            {
                Type = ItemType.Dictionary,
                Key = string.Empty,
                HasKey = false,
                StringValue = null,
                Int32Value = 0,
                BoolValue = false,
                ChildItems = new []
                {
                    new BinaryConfigurationFileItem
                    {
                        // Manifest groups three dictionaries in this order: DataSources with the
                        // request endpoints, Networking with three Int32 settings, and Features
                        // with one Enabled switch per feature.
                        Type = ItemType.Dictionary,
                        Key = "Manifest",
                        HasKey = true,
                        StringValue = null,
                        Int32Value = 0,
                        BoolValue = false,
                        ChildItems = new []
                        {
                            new BinaryConfigurationFileItem
                            {
                                // DataSources holds ten endpoint entries. Each entry is a
                                // dictionary with exactly two String children, Type and
                                // URLTemplate, in that order, and every Type is GET. Nine
                                // templates share one host. Three of them are bare resource paths,
                                // and six follow the resource name with {Path}, a literal page
                                // segment and {Page}. The tenth, UrlEndpoint, has no host at all.
                                Type = ItemType.Dictionary,
                                Key = "DataSources",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new []
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // TopicsEndpoint's template contains no braced tokens,
                                        // only a fixed resource path that ends in a slash.
                                        Type = ItemType.Dictionary,
                                        Key = "TopicsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // The verb is stored in StringValue like any other
                                                // String node. HasKey is true here because the node
                                                // is named inside the enclosing endpoint dictionary.
                                                // The same two-child shape repeats for each endpoint
                                                // below.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // SponsorshipsEndpoint is also a fixed template. It
                                                // is the only endpoint whose resource name is
                                                // followed by another literal segment (today)
                                                // instead of ending or continuing with {Path}.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // NewslettersEndpoint is a bare resource path like
                                                // TopicsEndpoint. The separate
                                                // CreateSubscriberEndpoint string under
                                                // Custom/NewsletterConfiguration is a different
                                                // entry and is not part of DataSources.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // NewsEndpoint is the first of the six paged
                                                // templates. After the host come news, {Path}, page
                                                // and {Page}, each followed by a slash. For example,
                                                // if the tokens were replaced textually with Path =
                                                // latest and Page = 2, the path would read
                                                // news/latest/page/2/. Nothing in this class fills
                                                // the tokens; they are stored verbatim.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // LearningEndpoint has the same paged shape as
                                                // NewsEndpoint. Only the learning resource segment
                                                // tells it apart from the other paged entries.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // SamplesEndpoint follows the same paged pattern,
                                                // with samples as the resource segment.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // CommunitiesEndpoint follows the same paged
                                                // pattern, with communities as the resource segment.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // FunctionsEndpoint follows the same paged pattern,
                                                // with functions as the resource segment.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // PeopleEndpoint is the last of the six paged
                                                // templates, with people as the resource segment.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // UrlEndpoint's template is only the token {Url},
                                                // with no host or path of its own, so the complete
                                                // address has to come from the value given for Url.
                                                // Its Type is still GET, like every other endpoint
                                                // in DataSources.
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
                                ChildItems = new []
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // Networking holds three Int32 nodes whose values are in
                                        // Int32Value: Timeout is 10, RetryCount is 0 and
                                        // RetryDelay is 5. The tree records no units for any of
                                        // them.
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
                                ChildItems = new []
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // Features holds four dictionaries, in this order:
                                        // Sponsorships, TopicPromoCards, PromptToRate and
                                        // WelcomeExperience. Each one has a single Bool child
                                        // named Enabled, and the switch value is in BoolValue.
                                        Type = ItemType.Dictionary,
                                        Key = "Sponsorships",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // Sponsorships is switched on. This feature entry
                                                // sits under Features and is a separate node from
                                                // SponsorshipsEndpoint under DataSources.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // TopicPromoCards is the only feature switched off.
                                                // Its false value is also the filler written into
                                                // BoolValue of every non-Bool node, so it is the
                                                // Bool Type tag that marks this false as a real
                                                // setting.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // PromptToRate is switched on.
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // WelcomeExperience is switched on. It is the last
                                                // child of Features, which closes the Manifest
                                                // branch.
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
                        ChildItems = new []
                        {
                            new BinaryConfigurationFileItem
                            {
                                // Custom starts with String entries: links, the app topic,
                                // ExcludedTopics, the theme, a repository link, a URL pattern, an
                                // image address, host and key strings. Nested dictionaries and a
                                // few further scalars follow. ExcludedTopics is a String node
                                // whose StringValue is null. In FirstPartyUrlPattern, the C#
                                // literal turns each doubled backslash into a single backslash, so
                                // the runtime text escapes its slashes and dots the way a regular
                                // expression does. ImageCacheUrl uses a numbered {0} slot in
                                // composite-format style rather than the named tokens of the
                                // endpoint templates.
                                Type = ItemType.String,
                                Key = "PrivacyStatementLink",
                                HasKey = true,
                                StringValue = "https://publisher.example/privacy-policy",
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
                                StringValue = "https://github.com/example-publisher/powerbi",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "FirstPartyUrlPattern",
                                HasKey = true,
                                StringValue = "https:\\/\\/(publisher\\.example|docs\\.publisher\\.example|images\\.publisher\\.example)\\/.*",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ImageCacheUrl",
                                HasKey = true,
                                StringValue = "https://images.publisher.example/microsoft-power-bi-images/{0}.jpg",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "FeedbackReportUrl",
                                HasKey = true,
                                StringValue = "https://publisher.example/powerbi/contributing/",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ContributingUrl",
                                HasKey = true,
                                StringValue = "https://publisher.example/powerbi/contributing",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem
                            {
                                Type = ItemType.String,
                                Key = "ContactInfoUrl",
                                HasKey = true,
                                StringValue = "https://publisher.example/contact",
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
                                ChildItems = new []
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // NewsConfiguration holds two Bool switches,
                                        // SeparateTodayNews and ShowFakeNews. Both are false.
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
                                ChildItems = new []
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // NewsletterConfiguration mixes kinds:
                                        // CreateSubscriberEndpoint and APIKey are String nodes,
                                        // and ListIds is the only List node anywhere in the tree.
                                        Type = ItemType.String,
                                        Key = "CreateSubscriberEndpoint",
                                        HasKey = true,
                                        StringValue = "https://publisher.example/wp-json/wp/v2/wpo_mailster",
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
                                        ChildItems = new []
                                        {
                                            new BinaryConfigurationFileItem
                                            {
                                                // ListIds elements have an empty Key and HasKey set
                                                // to false, like the root, because members of a list
                                                // sit under no name. Their order is kept as written,
                                                // so the list holds 1 followed by 3, both in
                                                // Int32Value.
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
                                ChildItems = new []
                                {
                                    new BinaryConfigurationFileItem
                                    {
                                        // CacheConfiguration holds two Int32 values:
                                        // DefaultMaxRetentionTimeInDays is 1 and DefaultExpiry is
                                        // 1800. The tree gives no unit for DefaultExpiry.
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
                                StringValue = "pt-br",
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

            // Runs only after the whole initializer has been evaluated, so an exception while
            // building or parsing leaves the field null, and the next GetDictionary call tries
            // again. Before this point, Custom ends with Market set to pt-br and then Overrides.
            // Overrides is a Dictionary whose ChildItems is null rather than an empty array, so
            // the tree passed to ParseItem contains one dictionary with no child array at all.
            this.dictionary = DictionaryConfigurationItem.ParseItem(root);
        }
    }
}
