using Shared.Core.Infrastructure.PluginFramework;

namespace Plugins.Samples
{
    /// <summary>
    /// Entry point of the samples service.
    /// </summary>
    public class PluginSetup : BasePluginSetup
    {
    }
}
