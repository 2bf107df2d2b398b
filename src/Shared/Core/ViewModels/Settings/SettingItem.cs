namespace Shared.Core.ViewModels.Settings
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Setting item instance.
    /// </summary>
    public class SettingItem
    {
        /// <summary>
        /// Gets or sets the key of the setting.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the label of the setting item to be displayed.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the description of the setting item to be displayed.
        /// </summary>
        public string Details { get; set; }

        /// <summary>
        /// Gets or sets the value of the setting.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the navigation command to be run on selection.
        /// </summary>
        public ICommand NavigationCommand { get; set; }

        /// <summary>
        /// Gets or sets the toggle command to be run on toggle.
        /// </summary>
        public ICommand ToggleCommand { get; set; }

        /// <summary>
        /// Gets or sets the predicate that returns true/false for whether a setting item is toggled on/off;
        /// </summary>
        public Func<bool> ToggleValue { get; set; }

        /// <summary>
        /// Gets or sets the icon of the setting.
        /// </summary>
        public string Glyph { get; set; }
    }
}
