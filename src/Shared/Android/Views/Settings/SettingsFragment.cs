/*
 * Turns SettingsViewModel's sections into list rows: a header row for each section, then one row
 * for each item. Items with a ToggleCommand get a switch, and the other items run their
 * NavigationCommand when tapped. A SectionsUpdated event rebuilds the list on the UI thread, and
 * each build scrolls to the header of the InitialScroll section.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Shared.Android.Infrastructure.Extensions;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Commands;
using Shared.Core.Infrastructure.DataStore;
using Shared.Core.ViewModels.Settings;

namespace Shared.Android.Views.Settings
{
    /// <summary>
    /// The settings sections and their items: a tap runs an item's navigation, a toggle flips its
    /// value (the dark theme recreates the activity); the list opens at the InitialScroll section.
    /// </summary>
    public class SettingsFragment : BaseListFragment<SettingsViewModel>
    {
        protected override void InitializeViewWithViewModel(Bundle savedInstanceState)
        {
            this.ViewModel.Init(Locator.Instance.Resolve<IDataStore>());
            // The activity is recreated so that BaseActivity.OnCreate reads the theme again and
            // applies the new one.
            this.ViewModel.WillChangeTheme = () => this.Activity.Recreate();
            this.ViewModel.SectionsUpdated += (sender, args) => this.Activity.RunOnUiThreadIfNotDestroyed(() => this.BindFragment(null));
        }

        protected override void BindFragment(Bundle savedInstanceState)
        {
            var rows = new List<ListRow>();
            // Stays 0 when no section key matches InitialScroll, so the list opens at the top.
            var scrollTo = 0;
            // ToList takes a snapshot of the sections, so the loop runs over a fixed copy.
            foreach (var section in this.ViewModel.Sections.ToList())
            {
                if (section.Key == this.ViewModel.InitialScroll)
                {
                    // Records the header's index before it is added. For example, with section S1
                    // of two items followed by S2 as the InitialScroll section, the index is 3.
                    scrollTo = rows.Count;
                }

                // Header rows have no Click and no IsChecked, so they take no action and show no
                // switch.
                rows.Add(new ListRow { Title = section.Name });
                rows.AddRange(section.Items.Select(item => item.ToggleCommand == null
                    ? new ListRow { Title = item.Label, Click = () => item.NavigationCommand.TryExecute(null) }
                    : new ListRow { Title = item.Label, IsChecked = item.ToggleValue(), Click = () => item.ToggleCommand.TryExecute(null) }));
            }

            this.Adapter.Rows = rows;
            this.Adapter.NotifyDataSetChanged();
            this.LayoutManager.ScrollToPosition(scrollTo);
        }
    }
}
