/*
 * Builds a fixed configuration tree in code and hands it out, parsed, as a
 * DictionaryConfigurationItem. GetDictionary is the entry point: it reads the cached field and,
 * only while that field is null, calls InitializeDictionary, which assembles nested
 * BinaryConfigurationFileItem nodes and passes the root to DictionaryConfigurationItem.ParseItem.
 * The tree has two top-level sections. Manifest holds endpoint templates, networking numbers and
 * feature flags. Custom holds app strings, nested option groups, a market tag and an empty
 * overrides group. The cached field is the only state, and once it holds a non-null result every
 * later call on the same instance returns that same reference without rebuilding.
 */
namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// An instance has no constructor logic, so creating one allocates only the object itself, and
    /// the tree costs nothing until GetDictionary is first called. The cache lives on the instance,
    /// not on the type, so two instances each build and parse a separate tree.
    /// </summary>
    public class PrebuiltDictionary_ja_jp
    {
        /// <summary>
        /// Lazily filled cache of the parsed tree. It starts null and receives ParseItem's result
        /// inside InitializeDictionary. Nothing in this class ever sets it back to null, so once it
        /// is filled it stays the same object for the instance's lifetime.
        /// </summary>
        DictionaryConfigurationItem dictionary;

        /// <summary>
        /// Returns the parsed configuration, building it on demand. The null test is the only
        /// guard, so if ParseItem ever returned null, each call would repeat the full build and
        /// parse and still return null. Because the same reference is returned each time, a caller
        /// that mutates the returned object affects every later caller of this instance.
        /// </summary>
        public DictionaryConfigurationItem GetDictionary()
        {
            // A non-null field means the tree was already built, so the costly construction below
            // is skipped and the call reduces to a field read.
            if (dictionary == null)
            {
                // InitializeDictionary returns nothing and stores its result in the field, which
                // is why the return below reads the field rather than a local value.
                InitializeDictionary();
            }

            // On the first call this is the object just produced by ParseItem; on later calls it
            // is the same reference handed out before.
            return dictionary;
        }

        /// <summary>
        /// Builds every node in a single nested object-initializer expression and converts the root
        /// with one ParseItem call, so the field moves straight from null to the finished result
        /// with no half-built tree in between. Each node sets all seven properties explicitly. In
        /// this tree, non-default values appear only in the field that matches the node's Type:
        /// ChildItems for Dictionary and List, StringValue for String, Int32Value for Int32 and
        /// BoolValue for Bool. Trailing commas after the last element of some arrays are legal C#
        /// and add no elements.
        /// </summary>
        void InitializeDictionary()
        {
            // The root is the only dictionary without a key: HasKey is false because it sits under
            // no parent, while every dictionary below it has HasKey true. Its ChildItems hold two
            // sections, Manifest and Custom. To change a value, follow its Key path, for example
            // Manifest, Networking, Timeout. To add one, append a node to the right ChildItems
            // array with HasKey true and a Key its siblings do not already use. The rest of the
            // tree follows that pattern, with all sibling keys in each dictionary distinct.
            dictionary = DictionaryConfigurationItem.ParseItem(new BinaryConfigurationFileItem()
            {
                Type = ItemType.Dictionary,
                Key = "",
                HasKey = false,
                StringValue = null,
                Int32Value = 0,
                BoolValue = false,
                ChildItems = new BinaryConfigurationFileItem[] {
                    new BinaryConfigurationFileItem()
                    {
                        // Manifest groups three dictionaries in this order: DataSources,
                        // Networking and Features. Leaves sit at most four levels below the root,
                        // for example root, Manifest, DataSources, an endpoint, then its Type
                        // leaf, and no part of the tree goes deeper.
                        Type = ItemType.Dictionary,
                        Key = "Manifest",
                        HasKey = true,
                        StringValue = null,
                        Int32Value = 0,
                        BoolValue = false,
                        ChildItems = new BinaryConfigurationFileItem[] {
                            new BinaryConfigurationFileItem()
                            {
                                // DataSources holds ten endpoint dictionaries, each with exactly
                                // two String leaves in the same order, Type and URLTemplate. Every
                                // Type leaf holds GET, an HTTP method name. The word Type has two
                                // meanings here: the node property Type is ItemType.String, while
                                // the Key named Type is the setting itself, and its text sits in
                                // StringValue.
                                Type = ItemType.Dictionary,
                                Key = "DataSources",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new BinaryConfigurationFileItem[] {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // TopicsEndpoint, SponsorshipsEndpoint and
                                        // NewslettersEndpoint have templates with no brace tokens,
                                        // so they can be requested exactly as written. The
                                        // remaining seven endpoints each contain at least one
                                        // token in braces.
                                        Type = ItemType.Dictionary,
                                        Key = "TopicsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // The template after this leaf ends in a topics
                                                // segment with a trailing slash. Every URLTemplate
                                                // in this group except UrlEndpoint's uses one host,
                                                // and that host is the same text stored later under
                                                // Custom as the host entry.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/topics/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "SponsorshipsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // This endpoint's path ends in sponsorships/today/,
                                                // so the day it covers is fixed in the path itself
                                                // rather than passed in as a token. Features later
                                                // carries a separate Sponsorships flag, and the two
                                                // nodes are independent in this tree.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/sponsorships/today/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "NewslettersEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // The newsletters template is, like topics, a
                                                // constant path ending in a slash. Newsletter
                                                // subscriber settings are not stored here but in
                                                // Custom's NewsletterConfiguration group, which
                                                // keeps its own endpoint string outside DataSources.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/newsletters/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "NewsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // The news template starts a run of six that share
                                                // one shape: a section segment, then {Path}, then
                                                // page, then {Page}, then a trailing slash. If a
                                                // caller put tech in place of {Path} and 2 in place
                                                // of {Page}, the path would read news/tech/page/2/.
                                                // The token spellings are the same in all six
                                                // templates.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/news/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "LearningEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Learning uses the same two tokens under a learning
                                                // segment. With intro for {Path} and 1 for {Page},
                                                // the path would read learning/intro/page/1/.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/learning/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "SamplesEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Samples follows the same pattern under a samples
                                                // segment, so code that fills {Path} and {Page} for
                                                // news can fill this template the same way.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/samples/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "CommunitiesEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Communities uses the same paged shape under a
                                                // communities segment, and its Type leaf, like all
                                                // ten, holds GET.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/communities/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "FunctionsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Functions repeats the paged shape under a
                                                // functions segment. Apart from that segment, this
                                                // template is identical character for character to
                                                // the news template.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/functions/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "PeopleEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // People is the last of the six paged templates,
                                                // under a people segment. It is also the last
                                                // endpoint before UrlEndpoint, whose template breaks
                                                // the pattern.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/people/{Path}/page/{Page}/",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "UrlEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // UrlEndpoint's template is only the {Url} token, so
                                                // the whole address, host included, must come from
                                                // whoever fills it in. It is the one DataSources
                                                // entry that does not share the common host.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key = "URLTemplate",
                                                HasKey = true,
                                                StringValue = "{Url}",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key = "Networking",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new BinaryConfigurationFileItem[] {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // Networking holds three Int32 leaves, Timeout 10,
                                        // RetryCount 0 and RetryDelay 5, and the tree states no
                                        // unit for any of them. With RetryCount at 0, a loop that
                                        // retries up to that many times would make no retries at
                                        // all. RetryDelay would then only come into play once
                                        // RetryCount is raised above zero.
                                        Type = ItemType.Int32,
                                        Key = "Timeout",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 10,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Int32,
                                        Key = "RetryCount",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Int32,
                                        Key = "RetryDelay",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 5,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                }
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key = "Features",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new BinaryConfigurationFileItem[] {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // Features holds four dictionaries, Sponsorships,
                                        // TopicPromoCards, PromptToRate and WelcomeExperience,
                                        // each with a single Bool leaf keyed Enabled. Because each
                                        // flag sits in its own dictionary, further settings for a
                                        // feature can sit beside Enabled without changing the path
                                        // to the flag itself.
                                        Type = ItemType.Dictionary,
                                        Key = "Sponsorships",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Sponsorships is switched on. For a Bool node only
                                                // BoolValue differs from the defaults, while
                                                // Int32Value and StringValue stay 0 and null.
                                                Type = ItemType.Bool,
                                                Key = "Enabled",
                                                HasKey = true,
                                                StringValue = null,
                                                Int32Value = 0,
                                                BoolValue = true,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "TopicPromoCards",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // TopicPromoCards is the one flag in Features set to
                                                // false; the other three Enabled leaves are true.
                                                Type = ItemType.Bool,
                                                Key = "Enabled",
                                                HasKey = true,
                                                StringValue = null,
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "PromptToRate",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // PromptToRate is on. Its Enabled leaf has the same
                                                // key as the other three flags, so only the
                                                // enclosing dictionary's name tells them apart.
                                                Type = ItemType.Bool,
                                                Key = "Enabled",
                                                HasKey = true,
                                                StringValue = null,
                                                Int32Value = 0,
                                                BoolValue = true,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key = "WelcomeExperience",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // WelcomeExperience is on. It closes the Features
                                                // group and with it the Manifest section, and the
                                                // next sibling at the root's level is Custom.
                                                Type = ItemType.Bool,
                                                Key = "Enabled",
                                                HasKey = true,
                                                StringValue = null,
                                                Int32Value = 0,
                                                BoolValue = true,
                                                ChildItems = null
                                            },
                                        }
                                    }
                                }
                            }
                        }
                    },
                    new BinaryConfigurationFileItem()
                    {
                        Type = ItemType.Dictionary,
                        Key = "Custom",
                        HasKey = true,
                        StringValue = null,
                        Int32Value = 0,
                        BoolValue = false,
                        ChildItems = new BinaryConfigurationFileItem[] {
                            new BinaryConfigurationFileItem()
                            {
                                // Custom starts with twelve String leaves, and ExcludedTopics is
                                // the only one with a null StringValue. In FirstPartyUrlPattern
                                // each doubled backslash in this C# literal becomes one, so the
                                // regex sees escaped slashes and dots. It matches https, a colon,
                                // two slashes, one of three alternative hosts, a slash, then
                                // anything. With no ^ or $ anchors, a search-style match also
                                // accepts it inside a longer string. ImageCacheUrl has a {0} slot
                                // for String.Format, so formatting it with abc gives a path ending
                                // abc.jpg. FeedbackReportUrl and ContributingUrl differ only by a
                                // trailing slash.
                                Type = ItemType.String,
                                Key = "PrivacyStatementLink",
                                HasKey = true,
                                StringValue = "https://news-app.example/privacy-policy",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "AppTopic",
                                HasKey = true,
                                StringValue = "Power BI",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "ExcludedTopics",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "DefaultTheme",
                                HasKey = true,
                                StringValue = "Dark",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "GitHubRepository",
                                HasKey = true,
                                StringValue = "https://github.com/sample-org/powerbi",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "FirstPartyUrlPattern",
                                HasKey = true,
                                StringValue = "https:\\/\\/(news-app\\.example|pages\\.news-app\\.example|images\\.news-app\\.example)\\/.*",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "ImageCacheUrl",
                                HasKey = true,
                                StringValue = "https://images.news-app.example/microsoft-power-bi-images/{0}.jpg",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "FeedbackReportUrl",
                                HasKey = true,
                                StringValue = "https://news-app.example/powerbi/contributing/",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "ContributingUrl",
                                HasKey = true,
                                StringValue = "https://news-app.example/powerbi/contributing",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "ContactInfoUrl",
                                HasKey = true,
                                StringValue = "https://news-app.example/contact",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "RapidApiHost",
                                HasKey = true,
                                StringValue = "powerbi.p.rapidapi.com",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "RapidApiKey",
                                HasKey = true,
                                StringValue = "<RAPIDAPI_KEY>",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key = "NewsConfiguration",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new BinaryConfigurationFileItem[] {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // NewsConfiguration holds two Bool leaves,
                                        // SeparateTodayNews and ShowFakeNews, both false. Since
                                        // false is also the default BoolValue, these nodes carry
                                        // no field that differs from the defaults. Their Bool type
                                        // and keyed presence are what make them entries.
                                        Type = ItemType.Bool,
                                        Key = "SeparateTodayNews",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Bool,
                                        Key = "ShowFakeNews",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                }
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key = "NewsletterConfiguration",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new BinaryConfigurationFileItem[] {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // NewsletterConfiguration holds a String endpoint, a
                                        // String key entry and a List, in that order. Its endpoint
                                        // is the only entry in Custom whose key ends in Endpoint.
                                        // Unlike the ten in DataSources, it has no Type leaf
                                        // beside it, so no HTTP method is recorded for it in this
                                        // tree.
                                        Type = ItemType.String,
                                        Key = "CreateSubscriberEndpoint",
                                        HasKey = true,
                                        StringValue = "https://news-app.example/wp-json/wp/v2/wpo_mailster",
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.String,
                                        Key = "APIKey",
                                        HasKey = true,
                                        StringValue = "<NEWSLETTER_API_KEY>",
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.List,
                                        Key = "ListIds",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new BinaryConfigurationFileItem[] {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // ListIds is the only List node in the tree. Its two
                                                // items are unkeyed Int32 nodes holding 1 and 3 in
                                                // that order, so each is identified by position
                                                // rather than by key, and inserting a value shifts
                                                // the index of those after it. These two items and
                                                // the root are the only nodes with HasKey false.
                                                Type = ItemType.Int32,
                                                Key = "",
                                                HasKey = false,
                                                StringValue = null,
                                                Int32Value = 1,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.Int32,
                                                Key = "",
                                                HasKey = false,
                                                StringValue = null,
                                                Int32Value = 3,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                        }
                                    },
                                }
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key = "CacheConfiguration",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new BinaryConfigurationFileItem[] {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // CacheConfiguration holds DefaultMaxRetentionTimeInDays
                                        // at 1 and DefaultExpiry at 1800, the latter with no unit
                                        // in its key. After this group Custom ends with two more
                                        // entries. Market is a String holding ja-jp, the same
                                        // letters as the class name's suffix but with a hyphen for
                                        // the underscore. Overrides is a Dictionary whose
                                        // ChildItems is null rather than an empty array, so it has
                                        // no entries, and adding overrides means replacing that
                                        // null with an array of keyed nodes. Overrides is the last
                                        // child of Custom and of the tree.
                                        Type = ItemType.Int32,
                                        Key = "DefaultMaxRetentionTimeInDays",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 1,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Int32,
                                        Key = "DefaultExpiry",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 1800,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                }
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key = "Market",
                                HasKey = true,
                                StringValue = "ja-jp",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem()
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
            });
        }
    }
}
