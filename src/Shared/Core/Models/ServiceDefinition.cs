using System;
using Shared.Core.Infrastructure.PluginFramework;

namespace Shared.Core.Models
{
    /// <summary>
    /// One service of the catalogue: its id, texts, glyph, plugin setup and hub view model.
    /// </summary>
    public class ServiceDefinition
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public string Description { get; set; }

        public string Glyph { get; set; }

        public BasePluginSetup Setup { get; set; }

        public string AutomationId { get; set; }

        public Type ViewModelType { get; set; }

        public string ImageUrl { get; set; }
    }
}
