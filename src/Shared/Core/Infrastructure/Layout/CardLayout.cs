/*
 * Reads the embedded layout JSON on first use into a map from page name to factory definitions.
 * Each GetFactories call then builds fresh factory and behaviour instances from those definitions
 * by reflection. Type names resolve only within this assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Shared.Core.Infrastructure.Json;

namespace Shared.Core.Infrastructure.Layout
{
    /// <summary>
    /// The card layout of the app's pages, read from the embedded DefaultLayout.json: for each
    /// page name, the factories that build its streams, with their unique names and placement
    /// behaviours (full type names).
    /// </summary>
    public class CardLayout
    {
        private static readonly Lazy<Dictionary<string, List<FactoryDefinition>>> Pages = new Lazy<Dictionary<string, List<FactoryDefinition>>>(Read);

        public static IList<ICardStreamWithBehavioursFactory> GetFactories(string pageName)
        {
            // An unknown page name yields an empty list rather than an error.
            var definitions = Pages.Value.TryGetValue(pageName, out var list) ? list : new List<FactoryDefinition>();
            return definitions.Select(d =>
            {
                // GetType with throwOnError true raises TypeLoadException for a name not found
                // here. The cast throws InvalidCastException for a type that is not a card stream
                // factory.
                var factory = (ICardStreamWithBehavioursFactory)Activator.CreateInstance(FindType(d.Factory));
                factory.UniqueName = d.UniqueName;
                // Each behaviour name becomes its own new factory instance, kept in the listed
                // order for the random pick.
                factory.Behaviours = d.Behaviours.Select(b => (IPlacementBehaviourFactory)Activator.CreateInstance(FindType(b))).ToArray();
                return factory;
            }).ToList();
        }

        private static Type FindType(string name)
        {
            return typeof(CardLayout).Assembly.GetType(name, true);
        }

        private static Dictionary<string, List<FactoryDefinition>> Read()
        {
            // Runs once through the Lazy; the whole resource text is read before deserializing.
            using (var stream = typeof(CardLayout).Assembly.GetManifestResourceStream(App.AssetPaths.DefaultLayoutAssetPath))
            using (var reader = new StreamReader(stream))
            {
                return JsonNetSerializer.DeserializeObject<Dictionary<string, List<FactoryDefinition>>>(reader.ReadToEnd());
            }
        }

        private class FactoryDefinition
        {
            public string Factory { get; set; }

            public string UniqueName { get; set; }

            public string[] Behaviours { get; set; }
        }
    }
}
