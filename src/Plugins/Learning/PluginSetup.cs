using Shared.Core.Infrastructure.PluginFramework;

namespace Plugins.Learning
{
    /// <summary>
    /// Entry point of the learning service.
    /// </summary>
    public class PluginSetup : BasePluginSetup
    {
    }
}
