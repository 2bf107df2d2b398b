using System;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Settings;

namespace Shared.Core.Infrastructure.Themes
{
    /// <summary>
    /// The app's colour themes.
    /// </summary>
    public enum Themes
    {
        Light,
        Dark,
    }

    /// <summary>
    /// The theme the app shows.
    /// </summary>
    public interface IThemeSettings
    {
        Themes CurrentTheme { get; set; }
    }

    /// <summary>
    /// Keeps the chosen theme in the "theme" settings container; until one is chosen, the custom
    /// DefaultTheme of the market (Light when it names none).
    /// </summary>
    public class ThemeSettings : IThemeSettings
    {
        private const string Key = "current";
        private readonly CrossSettingsContainer container = new CrossSettingsContainer("theme");
        private readonly IConfigurationManager configurationManager;

        public ThemeSettings(IConfigurationManager configurationManager)
        {
            this.configurationManager = configurationManager;
        }

        public Themes CurrentTheme
        {
            get => Enum.TryParse(this.container.GetValueOrDefault(Key, null) ?? this.configurationManager.Custom?.GetString("DefaultTheme"), true, out Themes theme) ? theme : Themes.Light;
            set => this.container.AddOrUpdateValue(Key, value.ToString());
        }
    }
}
