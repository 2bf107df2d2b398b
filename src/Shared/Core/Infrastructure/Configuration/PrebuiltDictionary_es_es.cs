/*
 * Builds a fixed configuration tree entirely from literals and hands it out as a parsed
 * DictionaryConfigurationItem, built at most once per instance. GetDictionary checks a cached
 * field and, while it is still null, calls InitializeDictionary. That method assembles a nested
 * graph of BinaryConfigurationFileItem nodes and passes its root to
 * DictionaryConfigurationItem.ParseItem, storing the result in the field. The unkeyed root has two
 * branches. Manifest holds data-source endpoints, networking values and feature flags; Custom
 * holds app links, API settings, news, newsletter and cache settings, a market code and an
 * overrides table. Nothing is read from a file or the network.
 */
using System;
using System.Collections.Generic;

namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Each instance keeps its own cache, so separate instances build and parse separate trees;
    /// GetDictionary is the only public member.
    /// </summary>
    public class PrebuiltDictionary_es_es
    {
        /// <summary>
        /// Holds the parsed tree: null until InitializeDictionary has finished on this instance,
        /// then reused by every later GetDictionary call.
        /// </summary>
        DictionaryConfigurationItem dictionary;

        /// <summary>
        /// Returns the cached tree, building it on the first call; after that, every call returns
        /// the same object reference rather than a new copy.
        /// </summary>
        public DictionaryConfigurationItem GetDictionary()
        {
            // Checks only for null, so once a tree is stored it is never rebuilt or refreshed for
            // the life of the instance.
            if (this.dictionary == null)
            {
                this.InitializeDictionary();
            }

            return dictionary;
        }

        /// <summary>
        /// Builds the raw graph in one object-initializer expression, then converts it. The raw
        /// nodes are reachable only through the local rootItem, so this class keeps none of them
        /// after the method returns.
        /// </summary>
        void InitializeDictionary()
        {
            // Every node sets all seven properties. Only the field that matches Type carries a set
            // value: StringValue for String, Int32Value for Int32, BoolValue for Bool, and
            // ChildItems for Dictionary and List. The other fields hold null, 0 or false as
            // fillers. HasKey is true for members of a Dictionary and false for the root and for
            // List elements, whose Key is empty.
            BinaryConfigurationFileItem rootItem = new BinaryConfigurationFileItem()
{
	Type = ItemType.Dictionary,
	Key = string.Empty,
	HasKey = false,
	StringValue = null,
	Int32Value = 0,
	BoolValue = false,
	ChildItems = 
	new BinaryConfigurationFileItem[]
	{
	new BinaryConfigurationFileItem()
	{
		// Manifest is the first top-level branch and groups three sub-dictionaries: DataSources,
		// Networking and Features.
		Type = ItemType.Dictionary,
		Key = "Manifest",
		HasKey = true,
		StringValue = null,
		Int32Value = 0,
		BoolValue = false,
		ChildItems = 
		new BinaryConfigurationFileItem[]
		{
		new BinaryConfigurationFileItem()
		{
			// Ten endpoint entries follow, and each is a dictionary with exactly two string
			// children: Type, which is GET in every entry, and URLTemplate. Keys are distinct at
			// this level, so a lookup by name such as NewsEndpoint matches a single entry.
			Type = ItemType.Dictionary,
			Key = "DataSources",
			HasKey = true,
			StringValue = null,
			Int32Value = 0,
			BoolValue = false,
			ChildItems = 
			new BinaryConfigurationFileItem[]
			{
			new BinaryConfigurationFileItem()
			{
				// The Topics, Sponsorships and Newsletters templates contain no brace tokens, so
				// each stored string is already a complete request address.
				Type = ItemType.Dictionary,
				Key = "TopicsEndpoint",
				HasKey = true,
				StringValue = null,
				Int32Value = 0,
				BoolValue = false,
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
					// Type holds the request verb as text, not as an enum.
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
				}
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
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
					// Has the same two-child shape as the topics entry; only the template differs.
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
				}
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
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
					// The newsletters template is fixed as well and ends with a trailing slash,
					// like the others.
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
				}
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
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
					// The six endpoints from News through People share one template shape with
					// {Path} and {Page} tokens. For example, if a caller replaced {Path} with
					// reports and {Page} with 2, this template would end in /news/reports/page/2/,
					// keeping the trailing slash.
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
				}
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
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
					// The learning, samples, communities, functions and people templates differ
					// from the news one only in the first path segment.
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
				}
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
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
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
				}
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
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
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
				}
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
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
					// Same {Path}/{Page} shape as the entries above.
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
				}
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
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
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
				}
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
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
					// This template is the bare token {Url}, so whatever stands in for that token
					// becomes the whole address. In the other nine entries, the host and leading
					// path are fixed in the template.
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
				}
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
			ChildItems = 
			new BinaryConfigurationFileItem[]
			{
			new BinaryConfigurationFileItem()
			{
				// Holds three Int32 settings: Timeout 10, RetryCount 0 and RetryDelay 5; their
				// units are not stated here. RetryCount's 0 is its actual value on an Int32 node,
				// not a filler, so the configured retry count is zero while RetryDelay still holds
				// 5.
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
			}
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
			ChildItems = 
			new BinaryConfigurationFileItem[]
			{
			new BinaryConfigurationFileItem()
			{
				// Each feature is its own dictionary with a single Bool child named Enabled, so
				// toggling a feature means changing BoolValue, not removing the entry. Current
				// values are: Sponsorships true, TopicPromoCards false, PromptToRate true,
				// WelcomeExperience true.
				Type = ItemType.Dictionary,
				Key = "Sponsorships",
				HasKey = true,
				StringValue = null,
				Int32Value = 0,
				BoolValue = false,
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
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
			new BinaryConfigurationFileItem()
			{
				Type = ItemType.Dictionary,
				Key = "TopicPromoCards",
				HasKey = true,
				StringValue = null,
				Int32Value = 0,
				BoolValue = false,
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
					// This is the only feature flag set to false. False is also the filler used on
					// non-Bool nodes, so only Type marks this false as the configured value.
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
			new BinaryConfigurationFileItem()
			{
				Type = ItemType.Dictionary,
				Key = "PromptToRate",
				HasKey = true,
				StringValue = null,
				Int32Value = 0,
				BoolValue = false,
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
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
			new BinaryConfigurationFileItem()
			{
				Type = ItemType.Dictionary,
				Key = "WelcomeExperience",
				HasKey = true,
				StringValue = null,
				Int32Value = 0,
				BoolValue = false,
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
					// The last feature entry; after it, both Manifest and the root's first branch
					// close.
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
	new BinaryConfigurationFileItem()
	{
		Type = ItemType.Dictionary,
		Key = "Custom",
		HasKey = true,
		StringValue = null,
		Int32Value = 0,
		BoolValue = false,
		ChildItems = 
		new BinaryConfigurationFileItem[]
		{
		new BinaryConfigurationFileItem()
		{
			Type = ItemType.String,
			Key = "PrivacyStatementLink",
			HasKey = true,
			StringValue = "https://app-maker.example/privacy-policy",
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
			StringValue = "https://github.com/app-maker/powerbi",
			Int32Value = 0,
			BoolValue = false,
			ChildItems = null
		},
		new BinaryConfigurationFileItem()
		{
			Type = ItemType.String,
			Key = "FirstPartyUrlPattern",
			HasKey = true,
			StringValue = "https:\\/\\/(app-maker\\.example|app-maker-pages\\.example|image-host\\.example)\\/.*",
			Int32Value = 0,
			BoolValue = false,
			ChildItems = null
		},
		new BinaryConfigurationFileItem()
		{
			Type = ItemType.String,
			Key = "ImageCacheUrl",
			HasKey = true,
			StringValue = "https://image-host.example/microsoft-power-bi-images/{0}.jpg",
			Int32Value = 0,
			BoolValue = false,
			ChildItems = null
		},
		new BinaryConfigurationFileItem()
		{
			Type = ItemType.String,
			Key = "FeedbackReportUrl",
			HasKey = true,
			StringValue = "https://app-maker.example/powerbi/contributing/",
			Int32Value = 0,
			BoolValue = false,
			ChildItems = null
		},
		new BinaryConfigurationFileItem()
		{
			Type = ItemType.String,
			Key = "ContributingUrl",
			HasKey = true,
			StringValue = "https://app-maker.example/powerbi/contributing",
			Int32Value = 0,
			BoolValue = false,
			ChildItems = null
		},
		new BinaryConfigurationFileItem()
		{
			Type = ItemType.String,
			Key = "ContactInfoUrl",
			HasKey = true,
			StringValue = "https://app-maker.example/contact",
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
			StringValue = "YOUR_RAPIDAPI_KEY",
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
			ChildItems = 
			new BinaryConfigurationFileItem[]
			{
			new BinaryConfigurationFileItem()
			{
				// NewsConfiguration holds two Bool flags, SeparateTodayNews and ShowFakeNews, and
				// both are set to false.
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
			}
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
			ChildItems = 
			new BinaryConfigurationFileItem[]
			{
			new BinaryConfigurationFileItem()
			{
				// The newsletter settings mix node types: two strings for the subscriber endpoint
				// and its key, then ListIds, a List whose children are unkeyed Int32 values.
				Type = ItemType.String,
				Key = "CreateSubscriberEndpoint",
				HasKey = true,
				StringValue = "https://app-maker.example/wp-json/wp/v2/wpo_mailster",
				Int32Value = 0,
				BoolValue = false,
				ChildItems = null
			},
			new BinaryConfigurationFileItem()
			{
				Type = ItemType.String,
				Key = "APIKey",
				HasKey = true,
				StringValue = "YOUR_NEWSLETTER_API_KEY",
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
				ChildItems = 
				new BinaryConfigurationFileItem[]
				{
				new BinaryConfigurationFileItem()
				{
					// List elements have HasKey false and an empty Key because they have no names,
					// only positions; the list holds two ids, 1 then 3, in that order.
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
				}
				}
			}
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
			ChildItems = 
			new BinaryConfigurationFileItem[]
			{
			new BinaryConfigurationFileItem()
			{
				// By its key name, the retention is 1 day; DefaultExpiry is 1800, with no unit
				// stated here. After this dictionary come Market, the string es-es, and Overrides.
				// Overrides is a Dictionary node whose ChildItems is null rather than an empty
				// array, so ParseItem receives no child collection for it.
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
			}
			}
		},
		new BinaryConfigurationFileItem()
		{
			Type = ItemType.String,
			Key = "Market",
			HasKey = true,
			StringValue = "es-es",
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
};

            // Conversion starts only after the whole raw graph exists, and GetDictionary returns
            // the converted result, not rootItem. If ParseItem throws, the field stays null, so
            // the next GetDictionary call runs the full build again.
            this.dictionary = DictionaryConfigurationItem.ParseItem(rootItem);
        }
    }
}
