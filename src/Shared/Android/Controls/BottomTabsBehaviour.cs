using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Shared.Core.ViewModels;

namespace Shared.Android.Controls
{
    /// <summary>
    /// The bottom tab bar: one tab per item in the bar's layout. A tap on another tab raises
    /// ItemSelected, on the selected one ItemReselected; taps count only while Enabled.
    /// </summary>
    public sealed class BottomTabsBehaviour : IDisposable
    {
        private readonly Dictionary<TabItemDefinition, TextView> tabs = new Dictionary<TabItemDefinition, TextView>();
        private TabItemDefinition selectedItem;

        public BottomTabsBehaviour(ConstraintLayout bottomTabs, IEnumerable<TabItemDefinition> items)
        {
            foreach (var item in items)
            {
                var tab = new TextView(bottomTabs.Context) { Text = item.Title };
                tab.Click += (sender, args) => this.OnTabClick(item);
                bottomTabs.AddView(tab);
                this.tabs[item] = tab;
            }
        }

        public event EventHandler<TabItemDefinition> ItemSelected;

        public event EventHandler<TabItemDefinition> ItemReselected;

        public bool Enabled { get; set; }

        /// <summary>
        /// Places the bar's top edge for the current orientation: a landscape screen gives the bar
        /// a smaller share of its height.
        /// </summary>
        public void AdjustLayoutAndSize(Guideline guideline)
        {
            var landscape = guideline.Resources.Configuration.Orientation == Orientation.Landscape;
            guideline.SetGuidelinePercent(landscape ? 0.85f : 0.92f);
        }

        /// <summary>
        /// Selects the item as a tap on it would.
        /// </summary>
        public void SelectTabItem(TabItemDefinition item)
        {
            this.UpdateSelectedTabItem(item);
            this.ItemSelected?.Invoke(this, item);
        }

        /// <summary>
        /// Shows the item as selected without raising an event.
        /// </summary>
        public void UpdateSelectedTabItem(TabItemDefinition item)
        {
            this.selectedItem = item;
            foreach (var tab in this.tabs)
            {
                tab.Value.Selected = tab.Key == item;
            }
        }

        public void Dispose()
        {
            this.ItemSelected = null;
            this.ItemReselected = null;
        }

        private void OnTabClick(TabItemDefinition item)
        {
            if (!this.Enabled)
            {
                return;
            }

            if (item == this.selectedItem)
            {
                this.ItemReselected?.Invoke(this, item);
            }
            else
            {
                this.SelectTabItem(item);
            }
        }
    }
}
