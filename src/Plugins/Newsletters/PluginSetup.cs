using Shared.Core.Infrastructure.PluginFramework;

namespace Plugins.Newsletters
{
    /// <summary>
    /// Entry point of the newsletters service.
    /// </summary>
    public class PluginSetup : BasePluginSetup
    {
    }
}
