/*
 * Maps lower-case market names to configuration dictionaries built from per-market classes. Each
 * dictionary is wrapped in a Lazy, so its builder runs on the first GetDictionary call for that
 * market and the result is reused after that. HasDictionary is the check to make before
 * GetDictionary, because GetDictionary does not guard against unknown keys.
 */
using System;
using System.Collections.Generic;

namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// The built-in configuration dictionaries, one per market. Each is built once and shared.
    /// </summary>
    public static class PrebuiltDictionary
    {
        /// <summary>
        /// Keys use the default ordinal, case-sensitive comparer, so "de-DE" finds nothing. The
        /// default Lazy mode is thread-safe, so concurrent first reads of one market still build it
        /// a single time.
        /// </summary>
        private static readonly Dictionary<string, Lazy<DictionaryConfigurationItem>> Dictionaries = new Dictionary<string, Lazy<DictionaryConfigurationItem>>
        {
            ["de-de"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_de_de().GetDictionary()),
            ["en-us"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_en_us().GetDictionary()),
            ["es-es"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_es_es().GetDictionary()),
            ["fr-fr"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_fr_fr().GetDictionary()),
            ["it-it"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_it_it().GetDictionary()),
            ["ja-jp"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_ja_jp().GetDictionary()),
            ["ko-kr"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_ko_kr().GetDictionary()),
            ["pt-br"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_pt_br().GetDictionary()),
            ["ru-ru"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_ru_ru().GetDictionary()),
            ["zh-cn"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_zh_cn().GetDictionary()),
            ["zh-tw"] = new Lazy<DictionaryConfigurationItem>(() => new PrebuiltDictionary_zh_tw().GetDictionary()),
        };

        public static bool HasDictionary(string market)
        {
            // The null check comes first because Dictionary.ContainsKey throws
            // ArgumentNullException on a null key.
            return market != null && Dictionaries.ContainsKey(market);
        }

        public static DictionaryConfigurationItem GetDictionary(string market)
        {
            // An unknown market throws KeyNotFoundException and a null one throws
            // ArgumentNullException, so callers check HasDictionary first.
            return Dictionaries[market].Value;
        }
    }
}
