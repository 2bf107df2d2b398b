namespace Shared.Core.ViewModels.Settings
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Raised when the section at the index changed.
    /// </summary>
    public delegate void SectionUpdated(int sectionIndex);

    /// <summary>
    /// Raised when the item at the indexes changed.
    /// </summary>
    public delegate void ItemUpdated(int sectionIndex, int itemIndex);

    /// <summary>
    /// A settings page: its sections of items and the events that tell the view what changed.
    /// </summary>
    public interface ISettingsViewModel : IViewModel, ITitleProvider
    {
        event EventHandler SectionsUpdated;

        event SectionUpdated SectionUpdated;

        event ItemUpdated ItemUpdated;

        string Description { get; }

        ObservableCollection<SettingSection> Sections { get; }
    }
}
