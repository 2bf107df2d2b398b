using System;
using Plugins.Communities.ViewModels;
using Shared.Core.Infrastructure.PluginFramework;

namespace Plugins.Communities
{
    /// <summary>
    /// Entry point of the communities service: addresses under the communities endpoint open the
    /// communities address page.
    /// </summary>
    public class PluginSetup : BasePluginSetup
    {
        public override bool CanHandleUrl(string url, out Type viewModelType)
        {
            viewModelType = IsUnderEndpoint(url, "CommunitiesEndpoint") ? typeof(CommunityUrlViewModel) : null;
            return viewModelType != null;
        }
    }
}
