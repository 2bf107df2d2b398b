/*
 * Builds a fixed configuration tree for the ko-kr market in code and hands it out as a parsed
 * DictionaryConfigurationItem. The tree is written as nested BinaryConfigurationFileItem objects,
 * and each node's Type decides which member carries its content: ChildItems for Dictionary and
 * List nodes, or StringValue, Int32Value or BoolValue for leaves. GetDictionary calls
 * InitializeDictionary on first use, which builds the tree, parses it and stores the result in a
 * field. Later calls on the same instance return that stored object. The root has two branches:
 * Manifest holds data-source endpoints, networking numbers and feature switches, and Custom holds
 * app-level strings and nested settings ending with the market code and an empty Overrides node.
 */
namespace Shared.Core.Infrastructure.Configuration
{
    using System;

    /// <summary>
    /// Each instance caches its own parsed result, so two instances each build and parse a separate
    /// tree; reusing one instance is what keeps the work to a single parse.
    /// </summary>
    public class PrebuiltDictionary_ko_kr
    {
        /// <summary>
        /// Null means the tree has not been built yet. A null value here makes the next
        /// GetDictionary call rebuild and reparse the whole tree, so the field is assigned only
        /// once, from InitializeDictionary.
        /// </summary>
        DictionaryConfigurationItem dictionary = null;

        /// <summary>
        /// Returns the parsed tree and builds it only when the cached field is still null. Callers
        /// of one instance all receive the same object reference, so if that object can be changed,
        /// a change made by one caller is visible to every later caller of the instance.
        /// </summary>
        public DictionaryConfigurationItem GetDictionary()
        {
            // This null check makes the build lazy. The first call pays for constructing and
            // parsing the tree, and later calls skip straight to the return once the field holds a
            // result.
            if (dictionary == null)
            { 
                // InitializeDictionary fills the field as a side effect instead of returning a
                // value, so it must run before the return below; otherwise the first caller would
                // get the still-null field.
                InitializeDictionary();
            }

            // Returns either what InitializeDictionary has just stored or the object cached by an
            // earlier call on this instance.
            return dictionary;
        }

        /// <summary>
        /// Builds the whole raw item graph in one object initializer and passes its root to
        /// DictionaryConfigurationItem.ParseItem. Only the parsed result is kept in a field. The
        /// local BinaryConfigurationFileItem graph is not stored anywhere after this method
        /// returns.
        /// </summary>
        void InitializeDictionary()
        {
            // The root is a Dictionary with an empty Key and HasKey false. The List elements under
            // ListIds use the same pairing: nodes that are not reached by name leave HasKey false,
            // and every named node in this tree sets HasKey true together with its Key.
            var config = new BinaryConfigurationFileItem()
            {
                Type = ItemType.Dictionary,
                Key = String.Empty,
                HasKey = false,
                ChildItems = new BinaryConfigurationFileItem[]
                {
                    new BinaryConfigurationFileItem()
                    {
                        // Manifest contains three dictionaries in this order: DataSources,
                        // Networking and Features. A setting is reached by going down one
                        // ChildItems array per level, for example Manifest, then DataSources, then
                        // NewsEndpoint, then URLTemplate.
                        Type = ItemType.Dictionary,
                        Key =  "Manifest",
                        HasKey = true,
                        ChildItems = new BinaryConfigurationFileItem[]
                        {
                            new BinaryConfigurationFileItem()
                            {
                                // DataSources holds ten endpoint entries: Topics, Sponsorships,
                                // Newsletters, News, Learning, Samples, Communities, Functions,
                                // People and Url. Each entry is a Dictionary with the same two
                                // String children, Type and URLTemplate. All ten set Type to GET,
                                // and a new endpoint added here would follow the same two-key
                                // shape.
                                Type = ItemType.Dictionary,
                                Key =  "DataSources",
                                HasKey = true,
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // The Topics template contains no braces, so it is a
                                        // complete address that needs no substitution, unlike the
                                        // paged templates further down that carry {Path} and
                                        // {Page}.
                                        Type = ItemType.Dictionary,
                                        Key =  "TopicsEndpoint",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Type is stored as a plain string holding the HTTP
                                                // method name, not as an enum, so its spelling is
                                                // only checked by whatever reads it; every endpoint
                                                // in this tree uses the same GET text.
                                                Type = ItemType.String,
                                                Key =  "Type",
                                                HasKey = true,
                                                StringValue = "GET"
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key =  "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/topics/"
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "SponsorshipsEndpoint",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Like Topics, the Sponsorships template has no
                                                // placeholders; its fixed path already ends with a
                                                // today segment, so the template itself takes no
                                                // date value.
                                                Type = ItemType.String,
                                                Key =  "Type",
                                                HasKey = true,
                                                StringValue = "GET"
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key =  "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/sponsorships/today/"
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "NewslettersEndpoint",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // The Newsletters template is also complete as
                                                // written. It is the third and last fixed endpoint
                                                // before the paged group that starts at
                                                // NewsEndpoint.
                                                Type = ItemType.String,
                                                Key =  "Type",
                                                HasKey = true,
                                                StringValue = "GET"
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key =  "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/newsletters/"
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "NewsEndpoint",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // From here through PeopleEndpoint, every template
                                                // ends with two named placeholders, {Path} and
                                                // {Page}, separated by a literal page segment. For
                                                // example, substituting a section name for Path and
                                                // 2 for Page gives an address ending in that section
                                                // name followed by /page/2/. The brace names are
                                                // literal text in the string, so any code that fills
                                                // them in has to match these exact names.
                                                Type = ItemType.String,
                                                Key =  "Type",
                                                HasKey = true,
                                                StringValue = "GET"
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key =  "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/news/{Path}/page/{Page}/"
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "LearningEndpoint",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Learning uses the same {Path} and {Page} shape as
                                                // News and differs only in its first path segment.
                                                Type = ItemType.String,
                                                Key =  "Type",
                                                HasKey = true,
                                                StringValue = "GET"
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key =  "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/learning/{Path}/page/{Page}/"
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "SamplesEndpoint",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Samples follows the same paged shape, with its own
                                                // first segment in front of {Path}.
                                                Type = ItemType.String,
                                                Key =  "Type",
                                                HasKey = true,
                                                StringValue = "GET"
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key =  "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/samples/{Path}/page/{Page}/"
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "CommunitiesEndpoint",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Communities follows the same paged shape as the
                                                // entries before it, again differing only in the
                                                // first segment.
                                                Type = ItemType.String,
                                                Key =  "Type",
                                                HasKey = true,
                                                StringValue = "GET"
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key =  "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/communities/{Path}/page/{Page}/"
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "FunctionsEndpoint",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Functions is another paged template, built the
                                                // same way as News, Learning, Samples and
                                                // Communities.
                                                Type = ItemType.String,
                                                Key =  "Type",
                                                HasKey = true,
                                                StringValue = "GET"
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key =  "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/functions/{Path}/page/{Page}/"
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "PeopleEndpoint",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // People is the last of the six paged endpoints:
                                                // News, Learning, Samples, Communities, Functions
                                                // and People.
                                                Type = ItemType.String,
                                                Key =  "Type",
                                                HasKey = true,
                                                StringValue = "GET"
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key =  "URLTemplate",
                                                HasKey = true,
                                                StringValue = "https://powerbi.p.rapidapi.com/people/{Path}/page/{Page}/"
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "UrlEndpoint",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // The URLTemplate here is only the {Url}
                                                // placeholder. After substitution the request goes
                                                // to whatever full address the caller supplies, so
                                                // this is the one endpoint in DataSources that has
                                                // no host written into the tree.
                                                Type = ItemType.String,
                                                Key =  "Type",
                                                HasKey = true,
                                                StringValue = "GET"
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.String,
                                                Key =  "URLTemplate",
                                                HasKey = true,
                                                StringValue = "{Url}"
                                            }
                                        }
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key =  "Networking",
                                HasKey = true,
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // Networking holds three Int32 leaves: Timeout 10,
                                        // RetryCount 0 and RetryDelay 5. The tree states no units
                                        // for them. Only Int32Value is set on these leaves, so
                                        // Type must stay Int32 to match; changing Type without
                                        // moving the number into the matching value member would
                                        // leave that member unset.
                                        Type = ItemType.Int32,
                                        Key =  "Timeout",
                                        HasKey = true,
                                        Int32Value = 10
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Int32,
                                        Key =  "RetryCount",
                                        HasKey = true,
                                        Int32Value = 0
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Int32,
                                        Key =  "RetryDelay",
                                        HasKey = true,
                                        Int32Value = 5
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key =  "Features",
                                HasKey = true,
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // Features holds four switches. Each switch is a
                                        // Dictionary wrapping a single Bool named Enabled rather
                                        // than a bare Bool, which leaves room for more settings
                                        // beside Enabled under the same feature key. Sponsorships,
                                        // PromptToRate and WelcomeExperience are on, and
                                        // TopicPromoCards is off.
                                        Type = ItemType.Dictionary,
                                        Key =  "Sponsorships",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // Sponsorships is enabled here. Its feature key
                                                // matches the Sponsorships name used for
                                                // SponsorshipsEndpoint under DataSources.
                                                Type = ItemType.Bool,
                                                Key =  "Enabled",
                                                HasKey = true,
                                                BoolValue = true
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "TopicPromoCards",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // TopicPromoCards is the only feature in this tree
                                                // whose Enabled leaf is false.
                                                Type = ItemType.Bool,
                                                Key =  "Enabled",
                                                HasKey = true,
                                                BoolValue = false
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "PromptToRate",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // PromptToRate is enabled. The key name Enabled
                                                // repeats under every feature, so a lookup has to
                                                // include the feature key in its path to reach the
                                                // right switch.
                                                Type = ItemType.Bool,
                                                Key =  "Enabled",
                                                HasKey = true,
                                                BoolValue = true
                                            }
                                        }
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Dictionary,
                                        Key =  "WelcomeExperience",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // WelcomeExperience is the last feature switch and
                                                // is enabled, which closes Features and with it the
                                                // Manifest branch.
                                                Type = ItemType.Bool,
                                                Key =  "Enabled",
                                                HasKey = true,
                                                BoolValue = true
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    },
                    new BinaryConfigurationFileItem()
                    {
                        Type = ItemType.Dictionary,
                        Key =  "Custom",
                        HasKey = true,
                        ChildItems = new BinaryConfigurationFileItem[]
                        {
                            new BinaryConfigurationFileItem()
                            {
                                // Custom holds app-level strings plus nested dictionaries.
                                // ExcludedTopics has a null StringValue rather than an empty
                                // string, so code reading it has to cope with null.
                                // FirstPartyUrlPattern is a regex in an ordinary C# literal, so
                                // doubled backslashes reach the engine as single ones: \\/ becomes
                                // \/ and \\. becomes \., matching a literal slash and dot, with
                                // three host alternatives and a trailing .* for any path.
                                // ImageCacheUrl uses the positional {0} slot of composite
                                // formatting, unlike the named braces in the endpoint templates.
                                // RapidApiHost repeats the host in the DataSources templates, so
                                // changing the host means changing both places.
                                Type = ItemType.String,
                                Key =  "PrivacyStatementLink",
                                HasKey = true,
                                StringValue = "https://appvendor.example/privacy-policy"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "AppTopic",
                                HasKey = true,
                                StringValue = "Power BI"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "ExcludedTopics",
                                HasKey = true,
                                StringValue = null
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "DefaultTheme",
                                HasKey = true,
                                StringValue = "Dark"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "GitHubRepository",
                                HasKey = true,
                                StringValue = "https://github.com/example-org/powerbi"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "FirstPartyUrlPattern",
                                HasKey = true,
                                StringValue = "https:\\/\\/(appvendor\\.example|appvendor-pages\\.example|imagehost\\.example)\\/.*"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "ImageCacheUrl",
                                HasKey = true,
                                StringValue = "https://imagehost.example/microsoft-power-bi-images/{0}.jpg"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "FeedbackReportUrl",
                                HasKey = true,
                                StringValue = "https://appvendor.example/powerbi/contributing/"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "ContributingUrl",
                                HasKey = true,
                                StringValue = "https://appvendor.example/powerbi/contributing"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "ContactInfoUrl",
                                HasKey = true,
                                StringValue = "https://appvendor.example/contact"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "RapidApiHost",
                                HasKey = true,
                                StringValue = "powerbi.p.rapidapi.com"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "RapidApiKey",
                                HasKey = true,
                                StringValue = "YOUR_RAPIDAPI_KEY"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key =  "NewsConfiguration",
                                HasKey = true,
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // NewsConfiguration holds two Bool flags,
                                        // SeparateTodayNews and ShowFakeNews. Both are false, so
                                        // neither news option is switched on in this market's
                                        // tree.
                                        Type = ItemType.Bool,
                                        Key =  "SeparateTodayNews",
                                        HasKey = true,
                                        BoolValue = false
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Bool,
                                        Key =  "ShowFakeNews",
                                        HasKey = true,
                                        BoolValue = false
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key =  "NewsletterConfiguration",
                                HasKey = true,
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // NewsletterConfiguration combines two String leaves, the
                                        // subscriber-creation address and an API key, with
                                        // ListIds, which is the only List node anywhere in this
                                        // tree.
                                        Type = ItemType.String,
                                        Key =  "CreateSubscriberEndpoint",
                                        HasKey = true,
                                        StringValue = "https://appvendor.example/wp-json/wp/v2/wpo_mailster"
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.String,
                                        Key =  "APIKey",
                                        HasKey = true,
                                        StringValue = "YOUR_NEWSLETTER_API_KEY"
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.List,
                                        Key =  "ListIds",
                                        HasKey = true,
                                        ChildItems = new BinaryConfigurationFileItem[]
                                        {
                                            new BinaryConfigurationFileItem()
                                            {
                                                // List elements have no name: Key is empty and
                                                // HasKey is false, so they are told apart only by
                                                // position. Here ListIds holds 1 and then 3, in that
                                                // order.
                                                Type = ItemType.Int32,
                                                Key = String.Empty,
                                                HasKey = false,
                                                Int32Value = 1
                                            },
                                            new BinaryConfigurationFileItem()
                                            {
                                                Type = ItemType.Int32,
                                                Key = String.Empty,
                                                HasKey = false,
                                                Int32Value = 3
                                            }
                                        }
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key =  "CacheConfiguration",
                                HasKey = true,
                                ChildItems = new BinaryConfigurationFileItem[]
                                {
                                    new BinaryConfigurationFileItem()
                                    {
                                        // CacheConfiguration stores DefaultMaxRetentionTimeInDays
                                        // as 1, and its key name gives days as the unit.
                                        // DefaultExpiry is 1800, with no unit stated anywhere in
                                        // the tree.
                                        Type = ItemType.Int32,
                                        Key =  "DefaultMaxRetentionTimeInDays",
                                        HasKey = true,
                                        Int32Value = 1
                                    },
                                    new BinaryConfigurationFileItem()
                                    {
                                        Type = ItemType.Int32,
                                        Key =  "DefaultExpiry",
                                        HasKey = true,
                                        Int32Value = 1800
                                    }
                                }
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.String,
                                Key =  "Market",
                                HasKey = true,
                                StringValue = "ko-kr"
                            },
                            new BinaryConfigurationFileItem()
                            {
                                Type = ItemType.Dictionary,
                                Key =  "Overrides",
                                HasKey = true
                            }
                        }
                    }
                }
            };

            // ParseItem turns the raw root into the DictionaryConfigurationItem that GetDictionary
            // returns, and storing it in the field is what stops later calls from rebuilding the
            // tree. The Market leaf just above is ko-kr, matching the class's suffix. Overrides,
            // the last child of Custom, is a Dictionary whose ChildItems is never assigned, so it
            // reaches the parser with no children.
            dictionary = DictionaryConfigurationItem.ParseItem(config);
        }
    }
}
