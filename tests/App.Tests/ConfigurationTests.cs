/*
 * Checks configuration loading in three ways: startup picks the market dictionary for the UI
 * culture or falls back, each listed bundled market dictionary parses, and the item parser rejects
 * null children and gives null for an unknown item type.
 */
using System.Threading.Tasks;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Exceptions;
using Xunit;

namespace App.Tests
{
    public class ConfigurationTests
    {
        [Theory]
        [InlineData("de-DE", "de-de")]
        [InlineData("nl-NL", "en-us")]
        public async Task StartupLoadsTheMarketsDictionaryOrTheFallback(string culture, string expectedMarket)
        {
            await TestEnvironment.StartAsync(culture);

            var configuration = Locator.Instance.Resolve<IConfigurationManager>();
            Assert.True(Startup.IsCompleted);
            Assert.True(configuration.IsInitialized);
            Assert.Equal(expectedMarket, configuration.Custom.GetString("Market"));
            // The manifest's learning endpoint template keeps its {Path} and {Page} placeholders
            // unfilled.
            Assert.Contains("/learning/{Path}/page/{Page}/", configuration.Manifest.GetDataSourceUrlTemplate("LearningEndpoint"));
        }

        [Fact]
        public void EveryPrebuiltDictionaryParses()
        {
            foreach (var market in new[] { "de-de", "es-es", "en-us", "fr-fr", "it-it", "ja-jp", "ko-kr", "pt-br", "ru-ru", "zh-cn", "zh-tw" })
            {
                var dictionary = PrebuiltDictionary.GetDictionary(market);
                // Each dictionary must name its own market under Custom and carry a TopicsEndpoint
                // data source.
                Assert.Equal(market, dictionary.GetDictionary("Custom").GetString("Market"));
                Assert.NotNull(dictionary.GetDictionary("Manifest").GetDictionary("DataSources").GetDictionary("TopicsEndpoint"));
            }
        }

        [Fact]
        public void ANullItemThrowsAndAnUnknownTypeGivesNull()
        {
            // A dictionary item whose only child is null.
            var withNullChild = new BinaryConfigurationFileItem { Type = ItemType.Dictionary, ChildItems = new BinaryConfigurationFileItem[] { null } };
            var exception = Assert.Throws<PlatformException>(() => DictionaryConfigurationItem.ParseItem(withNullChild));
            Assert.Equal(PlatformExceptionCode.InvalidConfigurationFile, exception.Code);

            // The value 99 is cast into ItemType with no check, and the test expects null for it
            // rather than an exception.
            Assert.Null(BinaryConfigurationFileItem.CreateConfigurationItem(new BinaryConfigurationFileItem { Type = (ItemType)99 }));
        }
    }
}
