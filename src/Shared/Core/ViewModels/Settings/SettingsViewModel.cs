/*
 * Builds the main settings screen as two fixed sections, Account and Settings, whose items either
 * navigate elsewhere or toggle the theme. StartAsync marks the view busy, subscribes to market
 * changes and loads the sections once. A theme toggle clears the loaded flag so the next
 * StartAsync rebuilds the sections, while a market change rebuilds them right away. Navigation
 * parameters may name a section for the view to scroll to first. OnDestroy releases the theme
 * callback and the market subscription.
 */
namespace Shared.Core.ViewModels.Settings
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Shared.Core.Infrastructure;
    using Shared.Core.Infrastructure.Commands;
    using Shared.Core.Infrastructure.Configuration;
    using Shared.Core.Infrastructure.Extensions;
    using Shared.Core.Infrastructure.Navigation;
    using Shared.Core.Infrastructure.URLs;
    using Shared.Core.Infrastructure.DataStore;
    using Shared.Core.Infrastructure.Launch;
    using Shared.Core.Infrastructure.Localization;
    using Shared.Core.Infrastructure.Themes;

    /// <summary>
    /// Setting page view model.
    /// </summary>
    public sealed class SettingsViewModel : BaseSettingsViewModel
    {
        private readonly IStrings strings;
        private readonly INavigator navigator;
        private readonly IMarketization marketization;
        private readonly IMarketChangeService marketChangeService;
        private readonly IConfigurationManager configurationManager;
        private readonly IThemeSettings themeSettings;

        /// <summary>
        /// Stops StartAsync from rebuilding the sections on every start; the theme toggle resets it
        /// to false.
        /// </summary>
        private bool sectionsLoaded = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsViewModel"/> class.
        /// </summary>
        /// <param name="strings">Strings resource loader.</param>
        /// <param name="navigator">Navigator used to navigate.</param>
        /// <param name="marketization">Marketization to initialize view.</param>
        /// <param name="marketChangeService">Market change serivce.</param>
        /// <param name="configurationManager">Configuration service instance.</param>
        /// <param name="themeSettings">Theme settings</param>
        public SettingsViewModel(
            IStrings strings,
            INavigator navigator,
            IMarketization marketization,
            IMarketChangeService marketChangeService,
            IConfigurationManager configurationManager,
            IThemeSettings themeSettings)
        {
            this.strings = strings;
            this.navigator = navigator;
            this.marketization = marketization;
            this.marketChangeService = marketChangeService;
            this.configurationManager = configurationManager;
            this.themeSettings = themeSettings;
        }

        /// <inheritdoc/>
        public override string Title => strings.GetString("overview");

        /// <summary>
        /// Stays null unless the navigation parameters carried a Section entry.
        /// </summary>
        public string InitialScroll { get; set; } = null;

        /// <summary>
        /// The dark-theme toggle invokes this before it changes the current theme; OnDestroy clears
        /// it.
        /// </summary>
        public Action WillChangeTheme { get; set; }

        /// <inheritdoc/>
        public override void Init(IDataStore dataStore)
        {
            base.Init(dataStore);

            // The ProtocolParts overload below handles a missing parameter, so this path needs no
            // null check of its own.
            var protocolParts = dataStore.GetNavigationParameter<ProtocolParts>();
            Init(protocolParts);
        }

        public void Init(ProtocolParts protocolParts)
        {
            // A null value, or one without a Section key, leaves InitialScroll as it was.
            if (protocolParts != null && protocolParts.Parameters.TryGetValue("Section", out var section)) 
            {
                InitialScroll = section;
            }
        }

        /// <inheritdoc/>
        public override async Task StartAsync()
        {
            // Busy is set before any work and released in the finally block, which also runs on
            // the early return below.
            var busy = this.BusyContext.SetBusy();

            try
            {
                await base.StartAsync();

                // Removing before adding keeps exactly one handler attached even when StartAsync
                // runs several times on the same instance.
                this.marketChangeService.MarketChanged -= OnMarketChanged;
                this.marketChangeService.MarketChanged += OnMarketChanged;

                // Later starts skip the rebuild; only the market handler, or a theme toggle
                // followed by another start, causes a new one.
                if (this.sectionsLoaded)
                {
                    return;
                }

                LoadSections();
                this.sectionsLoaded = true;
            }
            catch (Exception ex)
            {
                // Failures from base start-up or from building sections are reported through
                // ErrorContext instead of escaping StartAsync. sectionsLoaded stays false, so the
                // next start tries again.
                this.ErrorContext.SetError(ex);
            }
            finally
            {
                busy.Done();
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            WillChangeTheme = null;

            // Unsubscribing here keeps the market service from calling LoadSections on a destroyed
            // view model.
            this.marketChangeService.MarketChanged -= OnMarketChanged;
        }

        /// <summary>
        /// Load the settings sections.
        /// </summary>
        private void LoadSections()
        {
            // Clearing first lets the market handler run this method again without duplicating
            // sections. SectionsUpdated is raised only once at the end, not once per section.
            this.Sections.Clear();

            // Each NavigationCommand captures only a lambda, so IUrls is resolved and navigation
            // happens when the item is selected, not while sections load. The topic and web
            // navigations pass the localized settings string as the page title.
            this.Sections.Add(new SettingSection
            {
                Key = "Account",
                Name = this.strings.GetString("account"),
                Items = new List<SettingItem>
                {
                    new SettingItem
                    {
                        Glyph = "Settings_Topics",
                        Label = this.strings.GetString("follow_topics"),
                        Value = string.Empty,
                        NavigationCommand = new RelayCommand(() => navigator.NavigateTo(typeof(ViewModels.Topics.TopicCardsViewModel), title: this.strings.GetString("settings"))),
                    },
                    new SettingItem
                    {
                        Glyph = "Settings_Issues",
                        Label = this.strings.GetString("report_feedback"),
                        Value = string.Empty,
                        NavigationCommand = new RelayCommand(() => this.navigator.NavigateTo(new Uri(Locator.Instance.Resolve<IUrls>().FeedbackReportUrl), title: this.strings.GetString("settings")))
                    },
                },
            });

            this.Sections.Add(new SettingSection
            {
                Key = "Settings",
                Name = this.strings.GetString("settings"),
                Items = new List<SettingItem>
                {
                    new SettingItem
                    {
                        // ToggleValue reads the theme each time it is called, so the switch
                        // matches the current theme without rebuilding the item.
                        Glyph = "Settings_DarkTheme",
                        Label = this.strings.GetString("settings_dark_theme"),
                        Value = string.Empty,
                        ToggleValue = () => themeSettings.CurrentTheme == Themes.Dark,
                        ToggleCommand = new RelayCommand(() =>
                        {
                            // Listeners hear about the change before CurrentTheme is set, and then
                            // the theme flips between Dark and Light. Any theme other than Dark
                            // becomes Dark.
                            WillChangeTheme?.Invoke();
                            if (themeSettings.CurrentTheme == Themes.Dark)
                            {
                                themeSettings.CurrentTheme = Themes.Light;
                            }
                            else
                            {
                                themeSettings.CurrentTheme = Themes.Dark;
                            }
                            
                            // Only the flag is reset here; the sections are rebuilt on the next
                            // StartAsync, not at once.
                            this.sectionsLoaded = false;
                        })
                    },
                    new SettingItem
                    {
                        Glyph = "Settings_Notifications",
                        Label = this.strings.GetString("settings_notifications"),
                        Value = string.Empty,
                        NavigationCommand = new RelayCommand(() => this.navigator.NavigateToNotificationSettings("SettingsViewModel")),
                    },
                    new SettingItem
                    {
                        Glyph = "Settings_ContactInfo",
                        Label = this.strings.GetString("settings_contact_info"),
                        Value = string.Empty,
                        NavigationCommand = new RelayCommand(() => this.navigator.NavigateTo(new Uri(Locator.Instance.Resolve<IUrls>().ContactInfoUrl), title: this.strings.GetString("settings"))),
                    },
                },
            });

            // One whole-collection notice covers the clear and both additions.
            this.OnSectionsUpdated();
        }

        private void OnMarketChanged(object sender, MarketInfo newMarketInfo)
        {
            // Rebuilds at once regardless of sectionsLoaded; the handler stays attached from the
            // first StartAsync until OnDestroy.
            this.LoadSections();
        }
    }
}
