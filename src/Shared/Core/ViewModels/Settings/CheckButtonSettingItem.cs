/*
 * A setting item for a checkable choice, with a display name, any Data, a check state and a
 * callback that receives the item.
 */
namespace Shared.Core.ViewModels.Settings
{
    using System;

    public class CheckButtonSettingItem : SettingItem
    {
        public string DisplayName { get; set; }

        public object Data { get; set; }

        public bool IsChecked { get; set; }

        public Action<CheckButtonSettingItem> SelectedAction { get; set; }
    }
}
