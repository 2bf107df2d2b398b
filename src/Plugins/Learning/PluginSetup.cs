using System;
using Plugins.Learning.ViewModels;
using Shared.Core.Infrastructure.PluginFramework;

namespace Plugins.Learning
{
    /// <summary>
    /// Entry point of the learning service: addresses under the learning endpoint open the
    /// learning address page.
    /// </summary>
    public class PluginSetup : BasePluginSetup
    {
        public override bool CanHandleUrl(string url, out Type viewModelType)
        {
            viewModelType = IsUnderEndpoint(url, "LearningEndpoint") ? typeof(LearningUrlViewModel) : null;
            return viewModelType != null;
        }
    }
}
