using System;
using System.Collections.Generic;
using System.Windows.Input;
using App;
using Shared.Core.Infrastructure.Commands;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Navigation;
using Shared.Core.ViewModels.Services;
using Shared.Core.ViewModels.Settings;
using Shared.Core.ViewModels.Topics;

namespace Shared.Core.ViewModels
{
    /// <summary>
    /// A bottom tab: its title, glyph, the hub it opens and the pages that belong to it.
    /// </summary>
    public class TabItemDefinition
    {
        public string Title { get; set; }

        public string Glyph { get; set; }

        public Type ViewModelType { get; set; }

        public IList<Type> ChildViewModelTypes { get; set; }
    }

    /// <summary>
    /// The app's frame: the bottom tabs Explore and Me, the selected one, and the command that
    /// opens a tab's hub.
    /// </summary>
    public class ChromeViewModel : BaseViewModel
    {
        public ChromeViewModel(IStrings strings, INavigator navigator)
        {
            this.TabItems = new List<TabItemDefinition>
            {
                new TabItemDefinition
                {
                    Title = strings.GetString("explore"),
                    Glyph = Glyphs.TabItems.Topics,
                    ViewModelType = typeof(ExploreHubViewModel),
                    ChildViewModelTypes = new[] { typeof(ServiceCardsViewModel) },
                },
                new TabItemDefinition
                {
                    Title = strings.GetString("me"),
                    Glyph = Glyphs.TabItems.Me,
                    ViewModelType = typeof(MyHubViewModel),
                    ChildViewModelTypes = new[] { typeof(SettingsViewModel), typeof(TopicCardsViewModel) },
                },
            };
            this.TabSelectCommand = new RelayCommand<TabItemDefinition>(item => navigator.NavigateTo(item.ViewModelType));
        }

        public List<TabItemDefinition> TabItems { get; }

        public int SelectedTabIndex { get; set; }

        public ICommand TabSelectCommand { get; }
    }
}
