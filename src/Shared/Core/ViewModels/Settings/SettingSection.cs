namespace Shared.Core.ViewModels.Settings
{
    using System.Collections.Generic;

    /// <summary>
    /// Setting section information.
    /// </summary>
    public class SettingSection
    {
        /// <summary>
        /// Gets or sets the key of the setting section.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the name of the setting section to be displayed.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the collection of the setting section items.
        /// </summary>
        public List<SettingItem> Items { get; set; } = new List<SettingItem>();
    }
}
