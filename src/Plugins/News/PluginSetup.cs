using Shared.Core.Infrastructure.PluginFramework;

namespace Plugins.News
{
    /// <summary>
    /// Entry point of the news service.
    /// </summary>
    public class PluginSetup : BasePluginSetup
    {
    }
}
