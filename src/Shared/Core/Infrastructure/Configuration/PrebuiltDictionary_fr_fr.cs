
/*
 * Builds a fixed, nested configuration tree in memory and returns it in parsed form as a
 * DictionaryConfigurationItem. GetDictionary is the public entry point. On its first call it runs
 * InitializeDictionary, which assembles BinaryConfigurationFileItem nodes, passes the root to
 * DictionaryConfigurationItem.ParseItem, and stores the result in a private field; later calls
 * return that stored result. The keyless root has two branches: Manifest holds the data source
 * endpoints, networking numbers and feature switches, and Custom holds app-level strings, nested
 * sections and the "fr-fr" market value. Every value in the tree is a literal written in this
 * class, so changing configuration here means editing code.
 */
namespace Shared.Core.Infrastructure.Configuration {

    /// <summary>
    /// Simple mechanism to return a dictionary of properties based with the real configuration
    /// based on the system language already embedded in the code.
    /// </summary>
    public class PrebuiltDictionary_fr_fr {

        /// <summary>
        /// Holds the parsed tree once GetDictionary has built it. It is null until then and no code
        /// here sets it back to null. After it holds a non-null value, every caller gets the same
        /// reference instead of a new tree.
        /// </summary>
        private DictionaryConfigurationItem dictionary;

        /// <summary>
        /// Returns the parsed configuration and builds it lazily on first use, so the cost of
        /// building and parsing the tree is paid only if something asks for it. A caller needs no
        /// setup call first: the null check below decides whether to build.
        /// </summary>
        public DictionaryConfigurationItem GetDictionary() {
            // The null test is the only "already built" marker. If ParseItem ever returned null,
            // this test would pass again on the next call, and the whole tree would be rebuilt and
            // reparsed each time GetDictionary runs.
            if (this.dictionary == null) {
                // Runs only when the field is still null. InitializeDictionary assigns the field
                // as its last step, so after a normal return the next line reads a filled field.
                this.InitializeDictionary();
            }

            // Hands out the cached object itself rather than a copy made here, so all callers of
            // this instance share one parsed result.
            return this.dictionary;
        }

        /// <summary>
        /// Builds the whole tree as one object initializer and parses it at the end. Because the
        /// field is assigned only after both steps finish, an exception thrown while parsing leaves
        /// the field as it was, null on the first call. GetDictionary is its only caller in this
        /// class.
        /// </summary>
        private void InitializeDictionary() {
            // The root node sets the pattern every node follows. A keyless node has Key
            // string.Empty and HasKey false, and every node spells out all seven properties.
            // Container nodes (Dictionary, and the one List below) leave StringValue null,
            // Int32Value 0 and BoolValue false and put their content in ChildItems. Leaf nodes set
            // ChildItems to null. For example, a String leaf sets only StringValue and leaves the
            // other two value fields at their defaults.
            var configurationFile = new BinaryConfigurationFileItem {
                Type = ItemType.Dictionary,
                Key = string.Empty,
                HasKey = false,
                StringValue = null,
                Int32Value = 0,
                BoolValue = false,
                ChildItems = new[] {
                    new BinaryConfigurationFileItem {
                        // Manifest groups three dictionaries in this order: DataSources for
                        // request endpoints, Networking for three integer settings, and Features
                        // for on/off switches. Each one is a keyed child of this node, so its
                        // values are reached through the path Manifest, then the section name,
                        // then the entry key.
                        Type = ItemType.Dictionary,
                        Key = "Manifest",
                        HasKey = true,
                        StringValue = null,
                        Int32Value = 0,
                        BoolValue = false,
                        ChildItems = new[] {
                            new BinaryConfigurationFileItem {
                                // DataSources holds ten endpoint dictionaries, each with a key
                                // ending in "Endpoint". Every endpoint has exactly two String
                                // children, Type and URLTemplate, in that order. A new endpoint
                                // added here should copy that two-entry shape so it matches the
                                // ten that exist.
                                Type = ItemType.Dictionary,
                                Key = "DataSources",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[] {
                                    new BinaryConfigurationFileItem {
                                        // TopicsEndpoint is one of three endpoints (with
                                        // Sponsorships and Newsletters) whose template has no
                                        // brace tokens, so its URLTemplate can be used as written.
                                        // Like all fixed templates here, it ends with a slash.
                                        Type = ItemType.Dictionary,
                                        Key = "TopicsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // Type holds the HTTP method name as a plain string,
                                                // not as an enum value. All ten endpoints in this
                                                // tree store "GET", so a different method would be
                                                // written here as a different string.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "SponsorshipsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // SponsorshipsEndpoint has a fixed template with no
                                                // tokens. Its last path segment is a literal word
                                                // rather than a placeholder, so whatever that
                                                // segment selects is chosen by the server and not by
                                                // a value filled in by the client.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "NewslettersEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // NewslettersEndpoint follows the same
                                                // Type-plus-fixed-template shape as TopicsEndpoint.
                                                // Only the path segment differs, and no brace token
                                                // appears in it.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "NewsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // NewsEndpoint is the first template with brace
                                                // tokens, {Path} and {Page}. This class stores them
                                                // verbatim and fills in neither. If each token is
                                                // replaced by a value, for example Path "latest" and
                                                // Page "2", the text becomes a path ending in
                                                // /news/latest/page/2/, with the trailing slash
                                                // kept.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "LearningEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // LearningEndpoint has the same {Path}/page/{Page}/
                                                // shape as NewsEndpoint and differs only in its
                                                // first path segment. The six token-bearing
                                                // endpoints all share this shape, so any code that
                                                // fills one can fill the others the same way.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "SamplesEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // SamplesEndpoint is another {Path} and {Page}
                                                // template with the same layout as NewsEndpoint.
                                                // Only the leading segment changes.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "CommunitiesEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // CommunitiesEndpoint uses the shared
                                                // {Path}/page/{Page}/ layout under its own leading
                                                // segment, again stored with both tokens unresolved.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "FunctionsEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // FunctionsEndpoint keeps the same two tokens and
                                                // trailing slash as the other paged endpoints. Only
                                                // its leading segment tells it apart.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "PeopleEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // PeopleEndpoint is the last of the six paged
                                                // templates, with {Path} and {Page} in the same
                                                // positions as in NewsEndpoint.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "UrlEndpoint",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // UrlEndpoint is the only endpoint with no fixed
                                                // host or path: its whole template is the single
                                                // token {Url}. The full address therefore comes
                                                // entirely from whatever value replaces that token,
                                                // while Type still says "GET" like every other
                                                // endpoint.
                                                Type = ItemType.String,
                                                Key = "Type",
                                                HasKey = true,
                                                StringValue = "GET",
                                                Int32Value = 0,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                            new BinaryConfigurationFileItem {
                                Type = ItemType.Dictionary,
                                Key = "Networking",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[] {
                                    new BinaryConfigurationFileItem {
                                        // Networking holds three Int32 leaves in this order:
                                        // Timeout 10, RetryCount 0 and RetryDelay 5. No unit is
                                        // stated for any of them in this tree. RetryCount 0 equals
                                        // the default Int32Value that container nodes also carry,
                                        // so only its Int32 Type and its key mark it as a real
                                        // setting and not an unused field.
                                        Type = ItemType.Int32,
                                        Key = "Timeout",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 10,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Int32,
                                        Key = "RetryCount",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem {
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
                            new BinaryConfigurationFileItem {
                                Type = ItemType.Dictionary,
                                Key = "Features",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[] {
                                    new BinaryConfigurationFileItem {
                                        // Features holds four dictionaries: Sponsorships,
                                        // TopicPromoCards, PromptToRate and WelcomeExperience.
                                        // Each has exactly one Bool child keyed "Enabled", so
                                        // every switch is found by the same path shape: Manifest,
                                        // Features, the feature name, then Enabled. A new switch
                                        // should keep that single-entry dictionary form rather
                                        // than a bare Bool leaf.
                                        Type = ItemType.Dictionary,
                                        Key = "Sponsorships",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // Sponsorships is switched on. This is separate from
                                                // the SponsorshipsEndpoint entry under DataSources,
                                                // which keeps its address whether or not this flag
                                                // is set.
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "TopicPromoCards",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // TopicPromoCards is the only feature switched off.
                                                // Its BoolValue of false is the same value that
                                                // non-Bool nodes carry by default, so the Bool Type
                                                // on this node is what makes the false an actual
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "PromptToRate",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // PromptToRate is switched on, with the same
                                                // one-entry Enabled layout as the other features.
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
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.Dictionary,
                                        Key = "WelcomeExperience",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // WelcomeExperience is switched on. It is the last
                                                // child of Features and of Manifest, so the next
                                                // node is Custom, the second child of the root.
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
                    new BinaryConfigurationFileItem {
                        Type = ItemType.Dictionary,
                        Key = "Custom",
                        HasKey = true,
                        StringValue = null,
                        Int32Value = 0,
                        BoolValue = false,
                        ChildItems = new[] {
                            new BinaryConfigurationFileItem {
                                // Custom mixes String leaves with nested dictionaries. Three of
                                // its entries keep nothing in a value field: ExcludedTopics is a
                                // String leaf with StringValue null, RapidApiKey and APIKey hold
                                // literal text, and Overrides is a Dictionary whose ChildItems is
                                // null instead of an empty array. In FirstPartyUrlPattern, each
                                // doubled backslash in the C# literal becomes one backslash in the
                                // stored string, so the regular expression escapes its slashes and
                                // dots. ImageCacheUrl uses a numbered {0} token instead of the
                                // named tokens used in the endpoint templates.
                                Type = ItemType.String,
                                Key = "PrivacyStatementLink",
                                HasKey = true,
                                StringValue = "https://publisher.example/privacy-policy",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "AppTopic",
                                HasKey = true,
                                StringValue = "Power BI",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "ExcludedTopics",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "DefaultTheme",
                                HasKey = true,
                                StringValue = "Dark",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "GitHubRepository",
                                HasKey = true,
                                StringValue = "https://github.com/example-publisher/powerbi",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "FirstPartyUrlPattern",
                                HasKey = true,
                                StringValue = "https:\\/\\/(publisher\\.example|example-publisher\\.github\\.io|example-images\\.github\\.io)\\/.*",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "ImageCacheUrl",
                                HasKey = true,
                                StringValue = "https://example-images.github.io/microsoft-power-bi-images/{0}.jpg",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "FeedbackReportUrl",
                                HasKey = true,
                                StringValue = "https://publisher.example/powerbi/contributing/",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "ContributingUrl",
                                HasKey = true,
                                StringValue = "https://publisher.example/powerbi/contributing",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "ContactInfoUrl",
                                HasKey = true,
                                StringValue = "https://publisher.example/contact",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "RapidApiHost",
                                HasKey = true,
                                StringValue = "powerbi.p.rapidapi.com",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "RapidApiKey",
                                HasKey = true,
                                StringValue = "YOUR_RAPIDAPI_KEY",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
                                Type = ItemType.Dictionary,
                                Key = "NewsConfiguration",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[] {
                                    new BinaryConfigurationFileItem {
                                        // NewsConfiguration holds two Bool leaves,
                                        // SeparateTodayNews and ShowFakeNews, and both are false.
                                        // Like TopicPromoCards, they rely on the Bool Type to show
                                        // that false is the chosen value and not an unused
                                        // default.
                                        Type = ItemType.Bool,
                                        Key = "SeparateTodayNews",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem {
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
                            new BinaryConfigurationFileItem {
                                Type = ItemType.Dictionary,
                                Key = "NewsletterConfiguration",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[] {
                                    new BinaryConfigurationFileItem {
                                        // NewsletterConfiguration is the only section that
                                        // contains a List. It holds two String leaves,
                                        // CreateSubscriberEndpoint and APIKey, followed by
                                        // ListIds, the one node in the tree whose Type is List.
                                        Type = ItemType.String,
                                        Key = "CreateSubscriberEndpoint",
                                        HasKey = true,
                                        StringValue = "https://publisher.example/wp-json/wp/v2/wpo_mailster",
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.String,
                                        Key = "APIKey",
                                        HasKey = true,
                                        StringValue = "YOUR_NEWSLETTER_API_KEY",
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem {
                                        Type = ItemType.List,
                                        Key = "ListIds",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 0,
                                        BoolValue = false,
                                        ChildItems = new[] {
                                            new BinaryConfigurationFileItem {
                                                // List elements use the same keyless form as the
                                                // root: Key string.Empty and HasKey false. They are
                                                // told apart only by their position in ChildItems.
                                                // ListIds holds two Int32 entries, 1 then 3, so the
                                                // order of these nodes is the order of the values.
                                                Type = ItemType.Int32,
                                                Key = string.Empty,
                                                HasKey = false,
                                                StringValue = null,
                                                Int32Value = 1,
                                                BoolValue = false,
                                                ChildItems = null
                                            },
                                            new BinaryConfigurationFileItem {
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
                            new BinaryConfigurationFileItem {
                                Type = ItemType.Dictionary,
                                Key = "CacheConfiguration",
                                HasKey = true,
                                StringValue = null,
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = new[] {
                                    new BinaryConfigurationFileItem {
                                        // CacheConfiguration holds two Int32 leaves:
                                        // DefaultMaxRetentionTimeInDays set to 1, and
                                        // DefaultExpiry set to 1800 with no unit stated. After
                                        // this section, Custom ends with Market, a String set to
                                        // "fr-fr" that matches the suffix of the class name, and
                                        // Overrides, the empty dictionary with null ChildItems.
                                        Type = ItemType.Int32,
                                        Key = "DefaultMaxRetentionTimeInDays",
                                        HasKey = true,
                                        StringValue = null,
                                        Int32Value = 1,
                                        BoolValue = false,
                                        ChildItems = null
                                    },
                                    new BinaryConfigurationFileItem {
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
                            new BinaryConfigurationFileItem {
                                Type = ItemType.String,
                                Key = "Market",
                                HasKey = true,
                                StringValue = "fr-fr",
                                Int32Value = 0,
                                BoolValue = false,
                                ChildItems = null
                            },
                            new BinaryConfigurationFileItem {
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

            // The last step converts the raw node tree into the DictionaryConfigurationItem that
            // GetDictionary returns. Assigning the field only here means the cache is filled in
            // one step, with the result of a finished parse.
            this.dictionary = DictionaryConfigurationItem.ParseItem(configurationFile);
        }
    }
}
