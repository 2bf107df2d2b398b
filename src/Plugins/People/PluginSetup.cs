using Shared.Core.Infrastructure.PluginFramework;

namespace Plugins.People
{
    /// <summary>
    /// Entry point of the people service.
    /// </summary>
    public class PluginSetup : BasePluginSetup
    {
    }
}
