using Shared.Core.Infrastructure.PluginFramework;

namespace Plugins.Communities
{
    /// <summary>
    /// Entry point of the communities service.
    /// </summary>
    public class PluginSetup : BasePluginSetup
    {
    }
}
