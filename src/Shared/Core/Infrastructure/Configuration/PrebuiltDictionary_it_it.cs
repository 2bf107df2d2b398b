/*
 * Builds a fixed configuration tree for the it-it market in code and hands it out as a parsed
 * dictionary. The first GetDictionary call runs InitializeDictionary. That method assembles nested
 * BinaryConfigurationFileItem records from the leaves upward: first the DataSources, Networking
 * and Features groups, then Manifest and Custom, then a keyless root. It passes that root to
 * DictionaryConfigurationItem.ParseItem. The parsed result is kept in the dictionary field, so
 * later calls return it without rebuilding. Every record sets all seven fields, and its payload
 * sits in the field that matches its Type.
 */
namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Nothing is built at construction; the tree is assembled only when GetDictionary is first
    /// called.
    /// </summary>
    public class PrebuiltDictionary_it_it
    {
		/// <summary>
		/// Stays null until the first successful build, then keeps the parsed result so every later
		/// call returns that same instance.
		/// </summary>
		private DictionaryConfigurationItem dictionary;

		public DictionaryConfigurationItem GetDictionary()
		{
			// The null check is the only guard against rebuilding: if ParseItem returned null,
			// this call would return null and the next call would run InitializeDictionary again.
			if (dictionary == null)
			{
				InitializeDictionary();
			}

			// Example: the first call finds the field null, builds and parses the tree, stores it
			// and returns it; a second call skips the build and returns the stored value.
			return dictionary;
		}

		/// <summary>
		/// Builds the tree from the leaves upward because each parent's ChildItems array must
		/// reference children that already exist; only the final parse step writes the field.
		/// </summary>
		private void InitializeDictionary()
		{
			// Declared outside the following block so it stays in scope for the parse call at the
			// end, while the group variables inside the block go out of scope once the root holds
			// them.
			BinaryConfigurationFileItem root;

			{
				// DataSources holds ten endpoint entries, and every one is a dictionary with the
				// same two string children, Type and URLTemplate, so a lookup by endpoint key such
				// as NewsEndpoint finds both keys in each entry.
				var dataSources = new BinaryConfigurationFileItem
				{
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
							// Grouping Type and URLTemplate in one keyed dictionary keeps the
							// request method and the address template together under the
							// endpoint's name.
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
									// The method is stored as a String item holding the text as
									// written; every endpoint in this group uses GET.
									Type = ItemType.String,
									Key = "Type",
									HasKey = true,
									StringValue = "GET",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "URLTemplate",
									HasKey = true,
									StringValue = "https://powerbi.p.rapidapi.com/topics/",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									// This template and the two around it contain no tokens, so
									// each yields one fixed address.
									Type = ItemType.String,
									Key = "Type",
									HasKey = true,
									StringValue = "GET",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "URLTemplate",
									HasKey = true,
									StringValue = "https://powerbi.p.rapidapi.com/sponsorships/today/",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									Type = ItemType.String,
									Key = "Type",
									HasKey = true,
									StringValue = "GET",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "URLTemplate",
									HasKey = true,
									StringValue = "https://powerbi.p.rapidapi.com/newsletters/",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									// From NewsEndpoint on, six templates (News, Learning,
									// Samples, Communities, Functions, People) contain the named
									// tokens {Path} and {Page}; nothing here fills them, so they
									// stay literal in the stored strings and the reader of the
									// template must replace them.
									Type = ItemType.String,
									Key = "Type",
									HasKey = true,
									StringValue = "GET",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "URLTemplate",
									HasKey = true,
									StringValue = "https://powerbi.p.rapidapi.com/news/{Path}/page/{Page}/",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									Type = ItemType.String,
									Key = "Type",
									HasKey = true,
									StringValue = "GET",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "URLTemplate",
									HasKey = true,
									StringValue = "https://powerbi.p.rapidapi.com/learning/{Path}/page/{Page}/",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									Type = ItemType.String,
									Key = "Type",
									HasKey = true,
									StringValue = "GET",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "URLTemplate",
									HasKey = true,
									StringValue = "https://powerbi.p.rapidapi.com/samples/{Path}/page/{Page}/",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									Type = ItemType.String,
									Key = "Type",
									HasKey = true,
									StringValue = "GET",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "URLTemplate",
									HasKey = true,
									StringValue = "https://powerbi.p.rapidapi.com/communities/{Path}/page/{Page}/",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									Type = ItemType.String,
									Key = "Type",
									HasKey = true,
									StringValue = "GET",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "URLTemplate",
									HasKey = true,
									StringValue = "https://powerbi.p.rapidapi.com/functions/{Path}/page/{Page}/",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									Type = ItemType.String,
									Key = "Type",
									HasKey = true,
									StringValue = "GET",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "URLTemplate",
									HasKey = true,
									StringValue = "https://powerbi.p.rapidapi.com/people/{Path}/page/{Page}/",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									// This template is the single token {Url}, so whatever
									// replaces it forms the entire address, unlike the other
									// templates, which fix the path around their tokens.
									Type = ItemType.String,
									Key = "Type",
									HasKey = true,
									StringValue = "GET",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "URLTemplate",
									HasKey = true,
									StringValue = "{Url}",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
						},
					}
				};

				// Networking keeps three Int32 leaves; the numbers are stored as given, with no
				// unit recorded beside them.
				var networking = new BinaryConfigurationFileItem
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
							// Timeout 10, RetryCount 0 and RetryDelay 5 sit in Int32Value while
							// StringValue stays null, so a reader must check Type before choosing
							// which value field to read.
							Type = ItemType.Int32,
							Key = "Timeout",
							HasKey = true,
							StringValue = null,
							Int32Value = 10,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.Int32,
							Key = "RetryCount",
							HasKey = true,
							StringValue = null,
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.Int32,
							Key = "RetryDelay",
							HasKey = true,
							StringValue = null,
							Int32Value = 5,
							BoolValue = false,
							ChildItems = null,
						},
					}
				};

				// Features holds four feature dictionaries, each with one Bool child named
				// Enabled; checked one by one, Sponsorships, PromptToRate and WelcomeExperience
				// are on and TopicPromoCards is off.
				var features = new BinaryConfigurationFileItem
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
									// The flag is stored in a dictionary rather than directly
									// under the feature key, so it is reached through a second
									// key: Features, then Sponsorships, then Enabled.
									Type = ItemType.Bool,
									Key = "Enabled",
									HasKey = true,
									StringValue = null,
									Int32Value = 0,
									BoolValue = true,
									ChildItems = null,
								},
							},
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
									// TopicPromoCards is the only feature whose Enabled item has
									// BoolValue false.
									Type = ItemType.Bool,
									Key = "Enabled",
									HasKey = true,
									StringValue = null,
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									Type = ItemType.Bool,
									Key = "Enabled",
									HasKey = true,
									StringValue = null,
									Int32Value = 0,
									BoolValue = true,
									ChildItems = null,
								},
							},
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
									Type = ItemType.Bool,
									Key = "Enabled",
									HasKey = true,
									StringValue = null,
									Int32Value = 0,
									BoolValue = true,
									ChildItems = null,
								},
							},
						},
					}
				};

				// Manifest gathers data sources, networking and features from the items built
				// above, so those must exist before this item is created.
				var manifest = new BinaryConfigurationFileItem
				{
					Type = ItemType.Dictionary,
					Key = "Manifest",
					HasKey = true,
					StringValue = null,
					Int32Value = 0,
					BoolValue = false,
					ChildItems = new BinaryConfigurationFileItem[]
					{
						dataSources,
						networking,
						features,
					}
				};

				// Custom sits beside Manifest under the root and mixes string leaves with four
				// nested dictionaries: NewsConfiguration, NewsletterConfiguration,
				// CacheConfiguration and Overrides. Overrides is the only Dictionary here whose
				// ChildItems is null rather than an array.
				var custom = new BinaryConfigurationFileItem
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
							// Each setting below stores its text verbatim. ExcludedTopics is typed
							// String, but its StringValue is null, so readers must handle a
							// missing value. In FirstPartyUrlPattern, each doubled backslash in
							// the C# literal becomes one backslash in the stored string, so the
							// pattern escapes its slashes and dots and ends in .* to accept any
							// path. ImageCacheUrl uses the positional {0}, unlike the named {Path}
							// and {Page} tokens of the endpoint templates, so the value that fills
							// it must come at index 0.
							Type = ItemType.String,
							Key = "PrivacyStatementLink",
							HasKey = true,
							StringValue = "https://newsapp.example/privacy-policy",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "AppTopic",
							HasKey = true,
							StringValue = "Power BI",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "ExcludedTopics",
							HasKey = true,
							StringValue = null,
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "DefaultTheme",
							HasKey = true,
							StringValue = "Dark",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "GitHubRepository",
							HasKey = true,
							StringValue = "https://github.com/example-org/powerbi",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "FirstPartyUrlPattern",
							HasKey = true,
							StringValue = "https:\\/\\/(newsapp\\.example|newsapp-pages\\.example|images\\.example)\\/.*",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "ImageCacheUrl",
							HasKey = true,
							StringValue = "https://images.example/microsoft-power-bi-images/{0}.jpg",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "FeedbackReportUrl",
							HasKey = true,
							StringValue = "https://newsapp.example/powerbi/contributing/",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "ContributingUrl",
							HasKey = true,
							StringValue = "https://newsapp.example/powerbi/contributing",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "ContactInfoUrl",
							HasKey = true,
							StringValue = "https://newsapp.example/contact",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "RapidApiHost",
							HasKey = true,
							StringValue = "powerbi.p.rapidapi.com",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "RapidApiKey",
							HasKey = true,
							StringValue = "YOUR_RAPIDAPI_KEY",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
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
									// Both NewsConfiguration flags, SeparateTodayNews and
									// ShowFakeNews, are stored as false in BoolValue.
									Type = ItemType.Bool,
									Key = "SeparateTodayNews",
									HasKey = true,
									StringValue = null,
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.Bool,
									Key = "ShowFakeNews",
									HasKey = true,
									StringValue = null,
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
							},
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
									// NewsletterConfiguration pairs two string settings with
									// ListIds, a List-typed item whose children are the only
									// keyless entries in the tree besides the root.
									Type = ItemType.String,
									Key = "CreateSubscriberEndpoint",
									HasKey = true,
									StringValue = "https://newsapp.example/wp-json/wp/v2/wpo_mailster",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.String,
									Key = "APIKey",
									HasKey = true,
									StringValue = "YOUR_NEWSLETTER_API_KEY",
									Int32Value = 0,
									BoolValue = false,
									ChildItems = null,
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
											// List elements set HasKey false with an empty Key, so
											// they are told apart by position rather than by name;
											// the two elements hold 1 and 3 in Int32Value.
											Type = ItemType.Int32,
											Key = "",
											HasKey = false,
											StringValue = null,
											Int32Value = 1,
											BoolValue = false,
											ChildItems = null,
										},
										new BinaryConfigurationFileItem
										{
											Type = ItemType.Int32,
											Key = "",
											HasKey = false,
											StringValue = null,
											Int32Value = 3,
											BoolValue = false,
											ChildItems = null,
										},
									},
								},
							},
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
									// CacheConfiguration keeps DefaultMaxRetentionTimeInDays at 1
									// and DefaultExpiry at 1800, both stored as plain Int32
									// values.
									Type = ItemType.Int32,
									Key = "DefaultMaxRetentionTimeInDays",
									HasKey = true,
									StringValue = null,
									Int32Value = 1,
									BoolValue = false,
									ChildItems = null,
								},
								new BinaryConfigurationFileItem
								{
									Type = ItemType.Int32,
									Key = "DefaultExpiry",
									HasKey = true,
									StringValue = null,
									Int32Value = 1800,
									BoolValue = false,
									ChildItems = null,
								},
							},
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.String,
							Key = "Market",
							HasKey = true,
							StringValue = "it-it",
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
						new BinaryConfigurationFileItem
						{
							Type = ItemType.Dictionary,
							Key = "Overrides",
							HasKey = true,
							StringValue = null,
							Int32Value = 0,
							BoolValue = false,
							ChildItems = null,
						},
					}
				};

				// The root is the only Dictionary without a key (Key is string.Empty and HasKey is
				// false), and it lists Manifest before Custom. It is the single item handed to the
				// parser, so only items reachable from it become part of the result.
				root =
					new BinaryConfigurationFileItem
					{
						Type = ItemType.Dictionary,
						Key = string.Empty,
						HasKey = false,
						StringValue = null,
						Int32Value = 0,
						BoolValue = false,
						ChildItems = new BinaryConfigurationFileItem[]
						{
							manifest,
							custom,
						},
					};
			}

			// The field is assigned only after ParseItem returns, so if building or parsing
			// throws, the field stays null and the next GetDictionary call tries the whole build
			// again.
			dictionary = DictionaryConfigurationItem.ParseItem(root);
		}
	}
}
