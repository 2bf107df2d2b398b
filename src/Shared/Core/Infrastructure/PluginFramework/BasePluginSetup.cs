using System;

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
    }
}
