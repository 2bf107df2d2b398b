using Shared.Core.Infrastructure.PluginFramework;

namespace Plugins.Functions
{
    /// <summary>
    /// Entry point of the functions service.
    /// </summary>
    public class PluginSetup : BasePluginSetup
    {
    }
}
