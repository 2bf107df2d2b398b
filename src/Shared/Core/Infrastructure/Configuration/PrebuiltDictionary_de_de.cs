using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Newtonsoft.Json;
using Shared.Core.Infrastructure;
namespace Shared.Core.Infrastructure.Configuration
{
public class PrebuiltDictionary_de_de
{
    private DictionaryConfigurationItem dictionary;
    public DictionaryConfigurationItem GetDictionary()
    {
        if (dictionary == null)
        {
            InitializeDictionary();
        }
        return dictionary!;
    }
    private void InitializeDictionary()
    {

        {
            var t0 = new BinaryConfigurationFileItem();
        t0.Type = ItemType.Dictionary;
        t0.Key = string.Empty;
        t0.HasKey = false;
        t0.StringValue = null;
        t0.Int32Value = 0;
        t0.BoolValue = false;

            {
                var t1_0 = new BinaryConfigurationFileItem();
            t1_0.Type = ItemType.Dictionary;
            t1_0.Key = "Manifest";
            t1_0.HasKey = true;
            t1_0.StringValue = null;
            t1_0.Int32Value = 0;
            t1_0.BoolValue = false;

                {
                    var t2_0_0 = new BinaryConfigurationFileItem();
                t2_0_0.Type = ItemType.Dictionary;
                t2_0_0.Key = "DataSources";
                t2_0_0.HasKey = true;
                t2_0_0.StringValue = null;
                t2_0_0.Int32Value = 0;
                t2_0_0.BoolValue = false;

                    var t3_0_0_v = new BinaryConfigurationFileItem[10];
                    {
                        var t4_0_0_0 = new BinaryConfigurationFileItem();
                    t4_0_0_0.Type = ItemType.Dictionary;
                    t4_0_0_0.Key = "TopicsEndpoint";
                    t4_0_0_0.HasKey = true;
                    t4_0_0_0.StringValue = null;
                    t4_0_0_0.Int32Value = 0;
                    t4_0_0_0.BoolValue = false;

                        var t5_0_0_0_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/topics/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_0_0.ChildItems = t5_0_0_0_v;

                    t3_0_0_v[0] = t4_0_0_0;
                    }

                    {
                        var t4_0_0_1 = new BinaryConfigurationFileItem();
                    t4_0_0_1.Type = ItemType.Dictionary;
                    t4_0_0_1.Key = "SponsorshipsEndpoint";
                    t4_0_0_1.HasKey = true;
                    t4_0_0_1.StringValue = null;
                    t4_0_0_1.Int32Value = 0;
                    t4_0_0_1.BoolValue = false;

                        var t5_0_0_1_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/sponsorships/today/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_0_1.ChildItems = t5_0_0_1_v;

                    t3_0_0_v[1] = t4_0_0_1;
                    }

                    {
                        var t4_0_0_2 = new BinaryConfigurationFileItem();
                    t4_0_0_2.Type = ItemType.Dictionary;
                    t4_0_0_2.Key = "NewslettersEndpoint";
                    t4_0_0_2.HasKey = true;
                    t4_0_0_2.StringValue = null;
                    t4_0_0_2.Int32Value = 0;
                    t4_0_0_2.BoolValue = false;

                        var t5_0_0_2_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/newsletters/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_0_2.ChildItems = t5_0_0_2_v;

                    t3_0_0_v[2] = t4_0_0_2;
                    }

                    {
                        var t4_0_0_3 = new BinaryConfigurationFileItem();
                    t4_0_0_3.Type = ItemType.Dictionary;
                    t4_0_0_3.Key = "NewsEndpoint";
                    t4_0_0_3.HasKey = true;
                    t4_0_0_3.StringValue = null;
                    t4_0_0_3.Int32Value = 0;
                    t4_0_0_3.BoolValue = false;

                        var t5_0_0_3_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/news/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_0_3.ChildItems = t5_0_0_3_v;

                    t3_0_0_v[3] = t4_0_0_3;
                    }

                    {
                        var t4_0_0_4 = new BinaryConfigurationFileItem();
                    t4_0_0_4.Type = ItemType.Dictionary;
                    t4_0_0_4.Key = "LearningEndpoint";
                    t4_0_0_4.HasKey = true;
                    t4_0_0_4.StringValue = null;
                    t4_0_0_4.Int32Value = 0;
                    t4_0_0_4.BoolValue = false;

                        var t5_0_0_4_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/learning/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_0_4.ChildItems = t5_0_0_4_v;

                    t3_0_0_v[4] = t4_0_0_4;
                    }

                    {
                        var t4_0_0_5 = new BinaryConfigurationFileItem();
                    t4_0_0_5.Type = ItemType.Dictionary;
                    t4_0_0_5.Key = "SamplesEndpoint";
                    t4_0_0_5.HasKey = true;
                    t4_0_0_5.StringValue = null;
                    t4_0_0_5.Int32Value = 0;
                    t4_0_0_5.BoolValue = false;

                        var t5_0_0_5_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/samples/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_0_5.ChildItems = t5_0_0_5_v;

                    t3_0_0_v[5] = t4_0_0_5;
                    }

                    {
                        var t4_0_0_6 = new BinaryConfigurationFileItem();
                    t4_0_0_6.Type = ItemType.Dictionary;
                    t4_0_0_6.Key = "CommunitiesEndpoint";
                    t4_0_0_6.HasKey = true;
                    t4_0_0_6.StringValue = null;
                    t4_0_0_6.Int32Value = 0;
                    t4_0_0_6.BoolValue = false;

                        var t5_0_0_6_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/communities/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_0_6.ChildItems = t5_0_0_6_v;

                    t3_0_0_v[6] = t4_0_0_6;
                    }

                    {
                        var t4_0_0_7 = new BinaryConfigurationFileItem();
                    t4_0_0_7.Type = ItemType.Dictionary;
                    t4_0_0_7.Key = "FunctionsEndpoint";
                    t4_0_0_7.HasKey = true;
                    t4_0_0_7.StringValue = null;
                    t4_0_0_7.Int32Value = 0;
                    t4_0_0_7.BoolValue = false;

                        var t5_0_0_7_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/functions/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_0_7.ChildItems = t5_0_0_7_v;

                    t3_0_0_v[7] = t4_0_0_7;
                    }

                    {
                        var t4_0_0_8 = new BinaryConfigurationFileItem();
                    t4_0_0_8.Type = ItemType.Dictionary;
                    t4_0_0_8.Key = "PeopleEndpoint";
                    t4_0_0_8.HasKey = true;
                    t4_0_0_8.StringValue = null;
                    t4_0_0_8.Int32Value = 0;
                    t4_0_0_8.BoolValue = false;

                        var t5_0_0_8_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="https://powerbi.p.rapidapi.com/people/{Path}/page/{Page}/", Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_0_8.ChildItems = t5_0_0_8_v;

                    t3_0_0_v[8] = t4_0_0_8;
                    }

                    {
                        var t4_0_0_9 = new BinaryConfigurationFileItem();
                    t4_0_0_9.Type = ItemType.Dictionary;
                    t4_0_0_9.Key = "UrlEndpoint";
                    t4_0_0_9.HasKey = true;
                    t4_0_0_9.StringValue = null;
                    t4_0_0_9.Int32Value = 0;
                    t4_0_0_9.BoolValue = false;

                        var t5_0_0_9_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Type", HasKey=true, StringValue="GET", Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.String, Key="URLTemplate", HasKey=true, StringValue="{Url}", Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_0_9.ChildItems = t5_0_0_9_v;

                    t3_0_0_v[9] = t4_0_0_9;
                    }
                    t2_0_0.ChildItems =t3_0_0_v;

                    t1_0.ChildItems = new []{t2_0_0, new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="Networking", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key="Timeout", HasKey=true, StringValue=null, Int32Value=10, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key="RetryCount", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key="RetryDelay", HasKey=true, StringValue=null, Int32Value=5, BoolValue=false, ChildItems=null}}}, new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="Features", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="Sponsorships", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="Enabled", HasKey=true, StringValue=null, Int32Value=0, BoolValue=true, ChildItems=null}}}, new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="TopicPromoCards", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="Enabled", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null}}}, new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="PromptToRate", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="Enabled", HasKey=true, StringValue=null, Int32Value=0, BoolValue=true, ChildItems=null}}}, new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="WelcomeExperience", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems = new []{new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="Enabled", HasKey=true, StringValue=null, Int32Value=0, BoolValue=true, ChildItems=null}}}}}};
                }

                {
                    var t2_0_1 = new BinaryConfigurationFileItem();
                t2_0_1.Type = ItemType.Dictionary;
                t2_0_1.Key = "Custom";
                t2_0_1.HasKey = true;
                t2_0_1.StringValue = null;
                t2_0_1.Int32Value = 0;
                t2_0_1.BoolValue = false;

                    var t3_0_1_v = new BinaryConfigurationFileItem[17];
                t3_0_1_v[0] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="PrivacyStatementLink", HasKey=true, StringValue="https://appsite.example/privacy-policy", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[1] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="AppTopic", HasKey=true, StringValue="Power BI", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[2] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="ExcludedTopics", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[3] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="DefaultTheme", HasKey=true, StringValue="Dark", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[4] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="GitHubRepository", HasKey=true, StringValue="https://github.com/sample-org/powerbi", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[5] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="FirstPartyUrlPattern", HasKey=true, StringValue="https:\\/\\/(appsite\\.example|appsite-pages\\.example|imagecache\\.example)\\/.*", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[6] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="ImageCacheUrl", HasKey=true, StringValue="https://imagecache.example/microsoft-power-bi-images/{0}.jpg", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[7] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="FeedbackReportUrl", HasKey=true, StringValue="https://appsite.example/powerbi/contributing/", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[8] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="ContributingUrl", HasKey=true, StringValue="https://appsite.example/powerbi/contributing", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[9] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="ContactInfoUrl", HasKey=true, StringValue="https://appsite.example/contact", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[10] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="RapidApiHost", HasKey=true, StringValue="powerbi.p.rapidapi.com", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[11] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="RapidApiKey", HasKey=true, StringValue="YOUR_RAPIDAPI_KEY", Int32Value=0, BoolValue=false, ChildItems=null};
                    {
                        var t4_0_1_12 = new BinaryConfigurationFileItem();
                    t4_0_1_12.Type = ItemType.Dictionary;
                    t4_0_1_12.Key = "NewsConfiguration";
                    t4_0_1_12.HasKey = true;
                    t4_0_1_12.StringValue = null;
                    t4_0_1_12.Int32Value = 0;
                    t4_0_1_12.BoolValue = false;

                        var t5_0_1_12_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="SeparateTodayNews", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.Bool, Key="ShowFakeNews", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null}};
                    t4_0_1_12.ChildItems = t5_0_1_12_v;

                    t3_0_1_v[12] = t4_0_1_12;
                    }

                    {
                        var t4_0_1_13 = new BinaryConfigurationFileItem();
                    t4_0_1_13.Type = ItemType.Dictionary;
                    t4_0_1_13.Key = "NewsletterConfiguration";
                    t4_0_1_13.HasKey = true;
                    t4_0_1_13.StringValue = null;
                    t4_0_1_13.Int32Value = 0;
                    t4_0_1_13.BoolValue = false;

                        var t5_0_1_13_v = new BinaryConfigurationFileItem[3];
                    t5_0_1_13_v[0] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="CreateSubscriberEndpoint", HasKey=true, StringValue="https://appsite.example/wp-json/wp/v2/wpo_mailster", Int32Value=0, BoolValue=false, ChildItems=null};
                    t5_0_1_13_v[1] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="APIKey", HasKey=true, StringValue="YOUR_NEWSLETTER_API_KEY", Int32Value=0, BoolValue=false, ChildItems=null};
                        {
                            var t6_0_1_13_2 = new BinaryConfigurationFileItem();
                        t6_0_1_13_2.Type = ItemType.List;
                        t6_0_1_13_2.Key = "ListIds";
                        t6_0_1_13_2.HasKey = true;
                        t6_0_1_13_2.StringValue = null;
                        t6_0_1_13_2.Int32Value = 0;
                        t6_0_1_13_2.BoolValue = false;

                            var t7_0_1_13_2_v = new []{new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key=string.Empty, HasKey=false, StringValue=null, Int32Value=1, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key=string.Empty, HasKey=false, StringValue=null, Int32Value=3, BoolValue=false, ChildItems=null}};
                        t6_0_1_13_2.ChildItems = t7_0_1_13_2_v;

                        t5_0_1_13_v[2] = t6_0_1_13_2;
                        }
                    t4_0_1_13.ChildItems =t5_0_1_13_v;

                    t3_0_1_v[13] = t4_0_1_13;
                    }

                    {
                        var t4_0_1_14 = new BinaryConfigurationFileItem();
                    t4_0_1_14.Type = ItemType.Dictionary;
                    t4_0_1_14.Key = "CacheConfiguration";
                    t4_0_1_14.HasKey = true;
                    t4_0_1_14.StringValue = null;
                    t4_0_1_14.Int32Value = 0;
                    t4_0_1_14.BoolValue = false;

                        var t5_0_1_14_v = new BinaryConfigurationFileItem[]{new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key="DefaultMaxRetentionTimeInDays", HasKey=true, StringValue=null, Int32Value=1, BoolValue=false, ChildItems=null}, new BinaryConfigurationFileItem(){Type=ItemType.Int32, Key="DefaultExpiry", HasKey=true, StringValue=null, Int32Value=1800, BoolValue=false, ChildItems=null}};
                    t4_0_1_14.ChildItems = t5_0_1_14_v;

                    t3_0_1_v[14] = t4_0_1_14;
                    }
                t3_0_1_v[15] = new BinaryConfigurationFileItem(){Type=ItemType.String, Key="Market", HasKey=true, StringValue="de-de", Int32Value=0, BoolValue=false, ChildItems=null};
                t3_0_1_v[16] = new BinaryConfigurationFileItem(){Type=ItemType.Dictionary, Key="Overrides", HasKey=true, StringValue=null, Int32Value=0, BoolValue=false, ChildItems=null};
                t2_0_1.ChildItems =t3_0_1_v;

                t0.ChildItems = new []{t1_0, t2_0_1};
                }
                }

                this.dictionary = DictionaryConfigurationItem.ParseItem(t0);
        }
    }
}
}
