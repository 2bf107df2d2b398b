using System;
using Shared.Core.Infrastructure.Configuration;

namespace Shared.Core.Infrastructure.PluginFramework
{
    /// <summary>
    /// A service plugin's entry point: tells whether one of its pages can open an address. By
    /// default none can.
    /// </summary>
    public abstract class BasePluginSetup
    {
        public virtual bool CanHandleUrl(string url, out Type viewModelType)
        {
            viewModelType = null;
            return false;
        }

        /// <summary>
        /// True when the address starts with the named data source's URL up to its first
        /// placeholder.
        /// </summary>
        protected static bool IsUnderEndpoint(string url, string dataSourceName)
        {
            var template = Locator.Instance.Resolve<IConfigurationManager>().Manifest.GetDataSourceUrlTemplate(dataSourceName);
            return template != null && url != null && url.StartsWith(template.Split('{')[0], StringComparison.OrdinalIgnoreCase);
        }
    }
}
