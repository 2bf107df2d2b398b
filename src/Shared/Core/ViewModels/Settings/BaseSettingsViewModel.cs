/*
 * Base for settings screens: subclasses fill Sections and call the protected raisers, which
 * forward change notices to the three events. Section and item notices are raised only for indexes
 * that exist in Sections, and OnDestroy drops every subscriber.
 */
namespace Shared.Core.ViewModels.Settings
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Base settings view model.
    /// </summary>
    public abstract class BaseSettingsViewModel : BaseViewModel, ISettingsViewModel
    {
        /// <inheritdoc/>
        public event EventHandler SectionsUpdated;

        /// <inheritdoc/>
        public event SectionUpdated SectionUpdated;

        /// <inheritdoc/>
        public event ItemUpdated ItemUpdated;

        /// <inheritdoc/>
        public virtual string Title { get; protected set; }

        /// <inheritdoc/>
        public virtual string Description { get; protected set; }

        /// <inheritdoc/>
        public override void OnDestroy()
        {
            base.OnDestroy();

            // Clearing the events after base cleanup means no listener is held or called once the
            // view model is torn down.
            this.SectionsUpdated = null;
            this.SectionUpdated = null;
            this.ItemUpdated = null;
        }

        protected void OnSectionsUpdated()
        {
            this.SectionsUpdated?.Invoke(this, EventArgs.Empty);
        }

        protected void OnSectionUpdated(int sectionIndex)
        {
            // Out-of-range indexes are dropped silently: with two sections, index 2 or -1 raises
            // nothing.
            if (sectionIndex >= 0 && sectionIndex < this.Sections.Count)
            {
                this.SectionUpdated?.Invoke(sectionIndex);
            }
        }

        protected void OnItemUpdated(int sectionIndex, int itemIndex)
        {
            if (sectionIndex >= 0 && sectionIndex < this.Sections.Count)
            {
                var section = this.Sections[sectionIndex];
                // The item index is checked against that section's own Items list, so item 3 of a
                // section with 3 items is ignored.
                if (itemIndex >= 0 && itemIndex < section.Items.Count)
                {
                    this.ItemUpdated?.Invoke(sectionIndex, itemIndex);
                }
            }
        }
        /// <inheritdoc/>
        public ObservableCollection<SettingSection> Sections { get; } = new ObservableCollection<SettingSection>();
    }
}
