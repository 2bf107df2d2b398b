using System;
using System.Collections.Generic;
using System.Linq;
using Shared.Android.Views;
using Shared.Core.ViewModels;
using Shared.Core.ViewModels.Services;
using Shared.Core.ViewModels.Settings;
using Shared.Core.ViewModels.Topics;

namespace Shared.Android.Infrastructure.Navigation
{
    /// <summary>
    /// Which fragment shows which view model. A hub's pages are shown by the hub's fragment.
    /// </summary>
    public class NavigationRegistry
    {
        private readonly Dictionary<Type, Type> fragmentTypes = new Dictionary<Type, Type>
        {
            [typeof(ExploreHubViewModel)] = typeof(ExploreHubFragment),
            [typeof(ServiceCardsViewModel)] = typeof(ExploreHubFragment),
            [typeof(MyHubViewModel)] = typeof(MyHubFragment),
            [typeof(SettingsViewModel)] = typeof(MyHubFragment),
            [typeof(TopicCardsViewModel)] = typeof(MyHubFragment),
            [typeof(WebContentViewModel)] = typeof(WebContentFragment),
        };

        /// <summary>
        /// The fragment type that shows the view model type, or null.
        /// </summary>
        public Type ResolveViewType(Type viewModelType)
        {
            return viewModelType != null && this.fragmentTypes.TryGetValue(viewModelType, out var fragmentType) ? fragmentType : null;
        }

        /// <summary>
        /// The view model type that the fragment type is made for, or null.
        /// </summary>
        public Type FindViewTypeForViewModelType(Type fragmentType)
        {
            return this.fragmentTypes.FirstOrDefault(pair => pair.Value == fragmentType).Key;
        }
    }
}
