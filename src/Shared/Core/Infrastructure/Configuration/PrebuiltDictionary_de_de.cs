/*
 * Supplies a fixed configuration tree for the de-de market, built in code rather than read from a
 * file. GetDictionary builds the tree on first use by calling InitializeDictionary. That method
 * assembles nested BinaryConfigurationFileItem nodes: a keyless root with a Manifest branch and a
 * Custom branch. Manifest holds data-source request templates, networking numbers and feature
 * switches. Custom holds app strings, news, newsletter and cache settings, and the market code.
 * The root goes through DictionaryConfigurationItem.ParseItem, and the result is kept in a field
 * so later calls reuse it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Newtonsoft.Json;
using Shared.Core.Infrastructure;
namespace Shared.Core.Infrastructure.Configuration
{
/// <summary>
/// Holds one lazily built configuration object; each instance builds and keeps its own copy.
/// </summary>
public class PrebuiltDictionary_de_de
{
    /// <summary>
    /// Stays null until InitializeDictionary finishes; GetDictionary uses that null to decide
    /// whether to build.
    /// </summary>
    private DictionaryConfigurationItem dictionary;
    /// <summary>
    /// Returns the parsed configuration, building it on the first call. Later calls return the same
    /// object, so changes a caller makes to it are seen by every later caller of this instance.
    /// </summary>
    public DictionaryConfigurationItem GetDictionary()
    {
        // If building threw on an earlier call, the field is still null, so this check makes the
        // next call try the whole build again.
        if (dictionary == null)
        {
            InitializeDictionary();
        }
        return dictionary;
    }
    /// <summary>
    /// Builds the raw item tree bottom-up and parses it once at the end. The bare brace blocks only
    /// limit the scope of each local, so sibling branches can reuse similar names without clashing.
    /// </summary>
    private void InitializeDictionary()
    {

        {
            // Every node sets all value fields explicitly. Only the field that matches Type
            // carries data: StringValue for String, Int32Value for Int32, BoolValue for Bool, and
            // ChildItems for Dictionary and List.
            var root = new BinaryConfigurationFileItem();
        root.Type = ItemType.Dictionary;
        root.Key = string.Empty;
        // The root is the only dictionary node with no key; its children are looked up by key
        // below it.
        root.HasKey = false;
        root.StringValue = null;
        root.Int32Value = 0;
        root.BoolValue = false;

            {
                // Manifest groups how data is fetched and which features are on. It is filled in
                // at the end of its block, once the data-source list is complete.
                var manifest = new BinaryConfigurationFileItem();
            manifest.Type = ItemType.Dictionary;
            manifest.Key = "Manifest";
            manifest.HasKey = true;
            manifest.StringValue = null;
            manifest.Int32Value = 0;
            manifest.BoolValue = false;

                {
                    // DataSources maps each endpoint name to a small dictionary with two string
                    // keys: Type, the request method, and URLTemplate.
                    var dataSources = new BinaryConfigurationFileItem();
                dataSources.Type = ItemType.Dictionary;
                dataSources.Key = "DataSources";
                dataSources.HasKey = true;
                dataSources.StringValue = null;
                dataSources.Int32Value = 0;
                dataSources.BoolValue = false;

                    // The array is sized to exactly ten endpoints and filled by fixed index 0 to
                    // 9. Adding an endpoint means raising this size, or the new index throws
                    // IndexOutOfRangeException. Any slot left unfilled stays null.
                    var dataSourcesItems = new BinaryConfigurationFileItem[10];
                    {
                        // Each endpoint block follows the same pattern: a keyed dictionary node
                        // whose two children are a GET Type and a URLTemplate string.
                        var topicsEndpoint = new BinaryConfigurationFileItem();
                    topicsEndpoint.Type = ItemType.Dictionary;
                    topicsEndpoint.Key = "TopicsEndpoint";
                    topicsEndpoint.HasKey = true;
                    topicsEndpoint.StringValue = null;
                    topicsEndpoint.Int32Value = 0;
                    topicsEndpoint.BoolValue = false;

                        // This template has no placeholders, so it is used as written.
                        var topicsEndpointItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/topics/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    topicsEndpoint.ChildItems = topicsEndpointItems;

                    // The index here decides this endpoint's position among the DataSources
                    // children.
                    dataSourcesItems[0] = topicsEndpoint;
                    }

                    {
                        var sponsorshipsEndpoint = new BinaryConfigurationFileItem();
                    sponsorshipsEndpoint.Type = ItemType.Dictionary;
                    sponsorshipsEndpoint.Key = "SponsorshipsEndpoint";
                    sponsorshipsEndpoint.HasKey = true;
                    sponsorshipsEndpoint.StringValue = null;
                    sponsorshipsEndpoint.Int32Value = 0;
                    sponsorshipsEndpoint.BoolValue = false;

                        var sponsorshipsEndpointItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/sponsorships/today/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    sponsorshipsEndpoint.ChildItems = sponsorshipsEndpointItems;

                    dataSourcesItems[1] = sponsorshipsEndpoint;
                    }

                    {
                        var newslettersEndpoint = new BinaryConfigurationFileItem();
                    newslettersEndpoint.Type = ItemType.Dictionary;
                    newslettersEndpoint.Key = "NewslettersEndpoint";
                    newslettersEndpoint.HasKey = true;
                    newslettersEndpoint.StringValue = null;
                    newslettersEndpoint.Int32Value = 0;
                    newslettersEndpoint.BoolValue = false;

                        var newslettersEndpointItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/newsletters/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    newslettersEndpoint.ChildItems = newslettersEndpointItems;

                    dataSourcesItems[2] = newslettersEndpoint;
                    }

                    {
                        // The endpoints from here on carry {Path} and {Page} placeholders in their
                        // templates, which the code reading them must fill in.
                        var newsEndpoint = new BinaryConfigurationFileItem();
                    newsEndpoint.Type = ItemType.Dictionary;
                    newsEndpoint.Key = "NewsEndpoint";
                    newsEndpoint.HasKey = true;
                    newsEndpoint.StringValue = null;
                    newsEndpoint.Int32Value = 0;
                    newsEndpoint.BoolValue = false;

                        // An example with both placeholders: the template ends in
                        // news/{Path}/page/{Page}/, so two values are needed before the URL is
                        // complete.
                        var newsEndpointItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/news/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    newsEndpoint.ChildItems = newsEndpointItems;

                    dataSourcesItems[3] = newsEndpoint;
                    }

                    {
                        var learningEndpoint = new BinaryConfigurationFileItem();
                    learningEndpoint.Type = ItemType.Dictionary;
                    learningEndpoint.Key = "LearningEndpoint";
                    learningEndpoint.HasKey = true;
                    learningEndpoint.StringValue = null;
                    learningEndpoint.Int32Value = 0;
                    learningEndpoint.BoolValue = false;

                        var learningEndpointItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/learning/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    learningEndpoint.ChildItems = learningEndpointItems;

                    dataSourcesItems[4] = learningEndpoint;
                    }

                    {
                        var samplesEndpoint = new BinaryConfigurationFileItem();
                    samplesEndpoint.Type = ItemType.Dictionary;
                    samplesEndpoint.Key = "SamplesEndpoint";
                    samplesEndpoint.HasKey = true;
                    samplesEndpoint.StringValue = null;
                    samplesEndpoint.Int32Value = 0;
                    samplesEndpoint.BoolValue = false;

                        var samplesEndpointItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/samples/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    samplesEndpoint.ChildItems = samplesEndpointItems;

                    dataSourcesItems[5] = samplesEndpoint;
                    }

                    {
                        var communitiesEndpoint = new BinaryConfigurationFileItem();
                    communitiesEndpoint.Type = ItemType.Dictionary;
                    communitiesEndpoint.Key = "CommunitiesEndpoint";
                    communitiesEndpoint.HasKey = true;
                    communitiesEndpoint.StringValue = null;
                    communitiesEndpoint.Int32Value = 0;
                    communitiesEndpoint.BoolValue = false;

                        var communitiesEndpointItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/communities/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    communitiesEndpoint.ChildItems = communitiesEndpointItems;

                    dataSourcesItems[6] = communitiesEndpoint;
                    }

                    {
                        var functionsEndpoint = new BinaryConfigurationFileItem();
                    functionsEndpoint.Type = ItemType.Dictionary;
                    functionsEndpoint.Key = "FunctionsEndpoint";
                    functionsEndpoint.HasKey = true;
                    functionsEndpoint.StringValue = null;
                    functionsEndpoint.Int32Value = 0;
                    functionsEndpoint.BoolValue = false;

                        var functionsEndpointItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/functions/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    functionsEndpoint.ChildItems = functionsEndpointItems;

                    dataSourcesItems[7] = functionsEndpoint;
                    }

                    {
                        var peopleEndpoint = new BinaryConfigurationFileItem();
                    peopleEndpoint.Type = ItemType.Dictionary;
                    peopleEndpoint.Key = "PeopleEndpoint";
                    peopleEndpoint.HasKey = true;
                    peopleEndpoint.StringValue = null;
                    peopleEndpoint.Int32Value = 0;
                    peopleEndpoint.BoolValue = false;

                        var peopleEndpointItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/people/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    peopleEndpoint.ChildItems = peopleEndpointItems;

                    dataSourcesItems[8] = peopleEndpoint;
                    }

                    {
                        // Unlike the other endpoints, this one has no fixed address.
                        var urlEndpoint = new BinaryConfigurationFileItem();
                    urlEndpoint.Type = ItemType.Dictionary;
                    urlEndpoint.Key = "UrlEndpoint";
                    urlEndpoint.HasKey = true;
                    urlEndpoint.StringValue = null;
                    urlEndpoint.Int32Value = 0;
                    urlEndpoint.BoolValue = false;

                        // The whole template is the single {Url} placeholder, so the final address
                        // is entirely whatever value replaces it.
                        var urlEndpointItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="{Url}", Int32Value=0, BoolValue=false, ChildItems=null}};
                    urlEndpoint.ChildItems = urlEndpointItems;

                    dataSourcesItems[9] = urlEndpoint;
                    }
                    // Assigned only after all ten slots are set, so the array is complete when it
                    // enters the tree.
                    dataSources.ChildItems =dataSourcesItems;

                    // Manifest gets three children in this order: DataSources, Networking and
                    // Features. Networking holds the Int32 values Timeout 10, RetryCount 0 and
                    // RetryDelay 5; the units are not stated here. Features holds four
                    // dictionaries, each with one Bool Enabled flag: Sponsorships true,
                    // TopicPromoCards false, PromptToRate true and WelcomeExperience true.
                    manifest.ChildItems = new []{dataSources, new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="Networking", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key="Timeout", HasKey=true, StringValue=null, Int32Value=10, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key="RetryCount", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key="RetryDelay", HasKey=true, StringValue=null, Int32Value=5, BoolValue=false, ChildItems=null}}}, new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="Features", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="Sponsorships", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="Enabled", HasKey=true, StringValue=null, Int32Value=0, BoolValue=true, ChildItems=null}}}, new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="TopicPromoCards", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="Enabled", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null}}}, new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="PromptToRate", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="Enabled", HasKey=true, StringValue=null, Int32Value=0, BoolValue=true, ChildItems=null}}}, new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="WelcomeExperience", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="Enabled", HasKey=true, StringValue=null, Int32Value=0, BoolValue=true, ChildItems=null}}}}}};
                }

                {
                    // Custom holds app-level settings as a mix of plain strings and nested
                    // dictionaries.
                    var custom = new BinaryConfigurationFileItem();
                custom.Type = ItemType.Dictionary;
                custom.Key = "Custom";
                custom.HasKey = true;
                custom.StringValue = null;
                custom.Int32Value = 0;
                custom.BoolValue = false;

                    // The array has seventeen slots, filled by fixed index 0 to 16. An added
                    // setting needs a larger size here, or its index throws.
                    var customItems = new BinaryConfigurationFileItem[17];
                // The app-level strings at indexes 0 to 11 are all String leaves with a key and no
                // children.
                customItems[0] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="PrivacyStatementLink", HasKey=true, StringValue="https://appsite.example/privacy-policy", Int32Value=0, BoolValue=false, ChildItems=null};
                customItems[1] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="AppTopic", HasKey=true, StringValue="Power BI", Int32Value=0, BoolValue=false, ChildItems=null};
                // ExcludedTopics is typed String but carries a null value, so code reading it has
                // to handle null.
                customItems[2] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="ExcludedTopics", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null};
                customItems[3] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="DefaultTheme", HasKey=true, StringValue="Dark", Int32Value=0, BoolValue=false, ChildItems=null};
                customItems[4] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="GitHubRepository", HasKey=true, StringValue="https://github.com/sample-org/powerbi", Int32Value=0, BoolValue=false, ChildItems=null};
                // This is a regular expression, with dots and slashes escaped, that matches URLs
                // on any of three hosts. The C# literal doubles each backslash, so the pattern
                // itself has single escapes.
                customItems[5] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="FirstPartyUrlPattern", HasKey=true, StringValue="https:\\/\\/(appsite\\.example|appsite-pages\\.example|imagecache\\.example)\\/.*", Int32Value=0, BoolValue=false, ChildItems=null};
                // {0} is a composite-format slot, as used by string.Format. This differs from the
                // named {Path} style placeholders in the data-source templates.
                customItems[6] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="ImageCacheUrl", HasKey=true, StringValue="https://imagecache.example/microsoft-power-bi-images/{0}.jpg", Int32Value=0, BoolValue=false, ChildItems=null};
                customItems[7] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="FeedbackReportUrl", HasKey=true, StringValue="https://appsite.example/powerbi/contributing/", Int32Value=0, BoolValue=false, ChildItems=null};
                customItems[8] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="ContributingUrl", HasKey=true, StringValue="https://appsite.example/powerbi/contributing", Int32Value=0, BoolValue=false, ChildItems=null};
                customItems[9] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="ContactInfoUrl", HasKey=true, StringValue="https://appsite.example/contact", Int32Value=0, BoolValue=false, ChildItems=null};
                // The host name here matches the host in the data-source URL templates, so the two
                // settings must change together.
                customItems[10] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="RapidApiHost", HasKey=true, StringValue="powerbi.p.rapidapi.com", Int32Value=0, BoolValue=false, ChildItems=null};
                // Secrets such as this key are compiled into the assembly as string literals.
                customItems[11] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="RapidApiKey", HasKey=true, StringValue="YOUR_RAPIDAPI_KEY", Int32Value=0, BoolValue=false, ChildItems=null};
                    {
                        // NewsConfiguration holds two Bool switches, SeparateTodayNews and
                        // ShowFakeNews, and both are false.
                        var newsConfiguration = new BinaryConfigurationFileItem();
                    newsConfiguration.Type = ItemType.Dictionary;
                    newsConfiguration.Key = "NewsConfiguration";
                    newsConfiguration.HasKey = true;
                    newsConfiguration.StringValue = null;
                    newsConfiguration.Int32Value = 0;
                    newsConfiguration.BoolValue = false;

                        var newsConfigurationItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="SeparateTodayNews", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="ShowFakeNews", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null}};
                    newsConfiguration.ChildItems = newsConfigurationItems;

                    customItems[12] = newsConfiguration;
                    }

                    {
                        var newsletterConfiguration = new BinaryConfigurationFileItem();
                    newsletterConfiguration.Type = ItemType.Dictionary;
                    newsletterConfiguration.Key = "NewsletterConfiguration";
                    newsletterConfiguration.HasKey = true;
                    newsletterConfiguration.StringValue = null;
                    newsletterConfiguration.Int32Value = 0;
                    newsletterConfiguration.BoolValue = false;

                        // The array has three fixed slots: an endpoint string, a key string and
                        // the ListIds list.
                        var newsletterConfigurationItems = new BinaryConfigurationFileItem[3];
                    newsletterConfigurationItems[0] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="CreateSubscriberEndpoint", HasKey=true, StringValue="https://appsite.example/wp-json/wp/v2/wpo_mailster", Int32Value=0, BoolValue=false, ChildItems=null};
                    newsletterConfigurationItems[1] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="APIKey", HasKey=true, StringValue="YOUR_NEWSLETTER_API_KEY", Int32Value=0, BoolValue=false, ChildItems=null};
                        {
                            // ListIds is the only List node in the tree.
                            var listIds = new BinaryConfigurationFileItem();
                        listIds.Type = ItemType.List;
                        listIds.Key = "ListIds";
                        listIds.HasKey = true;
                        listIds.StringValue = null;
                        listIds.Int32Value = 0;
                        listIds.BoolValue = false;

                            // List entries have an empty Key and HasKey false, so they are told
                            // apart only by position. Here the entries are the Int32 values 1 and
                            // 3, in that order.
                            var listIdsItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key=string.Empty, HasKey=false, StringValue=null, Int32Value=1, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key=string.Empty, HasKey=false, StringValue=null, Int32Value=3, BoolValue=false, ChildItems=null}};
                        listIds.ChildItems = listIdsItems;

                        newsletterConfigurationItems[2] = listIds;
                        }
                    // Assigned after slot 2 is filled, so all three slots are set when the array
                    // enters the tree.
                    newsletterConfiguration.ChildItems =newsletterConfigurationItems;

                    customItems[13] = newsletterConfiguration;
                    }

                    {
                        // CacheConfiguration holds two Int32 values: DefaultMaxRetentionTimeInDays
                        // 1, and DefaultExpiry 1800 in units not stated here.
                        var cacheConfiguration = new BinaryConfigurationFileItem();
                    cacheConfiguration.Type = ItemType.Dictionary;
                    cacheConfiguration.Key = "CacheConfiguration";
                    cacheConfiguration.HasKey = true;
                    cacheConfiguration.StringValue = null;
                    cacheConfiguration.Int32Value = 0;
                    cacheConfiguration.BoolValue = false;

                        var cacheConfigurationItems = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key="DefaultMaxRetentionTimeInDays", HasKey=true, StringValue=null, Int32Value=1, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key="DefaultExpiry", HasKey=true, StringValue=null, Int32Value=1800, BoolValue=false, ChildItems=null}};
                    cacheConfiguration.ChildItems = cacheConfigurationItems;

                    customItems[14] = cacheConfiguration;
                    }
                // The market code matches the de_de suffix in the class name; a copy for another
                // market would change both.
                customItems[15] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Market", HasKey=true, StringValue="de-de", Int32Value=0, BoolValue=false, ChildItems=null};
                // Overrides is a Dictionary with null ChildItems rather than an empty array. The
                // result of parsing it depends on how ParseItem treats null children.
                customItems[16] = new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="Overrides", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null};
                custom.ChildItems =customItems;

                // The root gets exactly two children, Manifest first and Custom second.
                root.ChildItems = new []{manifest, custom};
                }
                }

                // The field is assigned only after ParseItem returns. If building or parsing
                // throws, the field stays null, and GetDictionary never hands out a partly built
                // result.
                this.dictionary = DictionaryConfigurationItem.ParseItem(root);
        }
    }
}
}
