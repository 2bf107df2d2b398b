/*
 * Binds a list of ListRow values to a RecyclerView. Every row is inflated from the list_item
 * layout, and its title, details and switch are filled in OnBindViewHolder. Each view holder sets
 * up one click handler when it is created, and that handler runs the Click of whichever row is
 * bound to the holder at the time of the tap.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Shared.Android.Views
{
    /// <summary>
    /// One row of a list: a title, details, an optional switch state, and what a tap does.
    /// </summary>
    public class ListRow
    {
        public string Title { get; set; }

        public string Details { get; set; }

        /// <summary>
        /// Null hides the switch; true or false shows it checked or unchecked.
        /// </summary>
        public bool? IsChecked { get; set; }

        public Action Click { get; set; }
    }

    /// <summary>
    /// Shows list rows in a RecyclerView, one list_item layout per row.
    /// </summary>
    public class ListRowAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// After Rows is replaced, the caller has to call NotifyDataSetChanged, as the fragments
        /// here do.
        /// </summary>
        public IList<ListRow> Rows { get; set; } = new List<ListRow>();

        public override int ItemCount => this.Rows.Count;

        public override int GetItemViewType(int position)
        {
            // Every row has the same view type, the layout id, and that is the key under which
            // holders are pooled.
            return Resource.Layout.list_item;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ListRowViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item, parent, false));
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var row = this.Rows[position];
            var views = (ListRowViewHolder)holder;
            // Stored so that the holder's single click handler runs the row that is bound now, not
            // the row bound when the holder was made.
            views.Row = row;
            views.Title.Text = row.Title;
            views.Details.Text = row.Details;
            // Rows with null or empty details take up no space for them.
            views.Details.Visibility = string.IsNullOrEmpty(row.Details) ? ViewStates.Gone : ViewStates.Visible;
            views.Switch.Checked = row.IsChecked == true;
            views.Switch.Visibility = row.IsChecked == null ? ViewStates.Gone : ViewStates.Visible;
        }

        private class ListRowViewHolder : RecyclerView.ViewHolder
        {
            public ListRowViewHolder(View itemView)
                : base(itemView)
            {
                this.Title = itemView.FindViewById<TextView>(Resource.Id.item_title);
                this.Details = itemView.FindViewById<TextView>(Resource.Id.item_details);
                this.Switch = itemView.FindViewById<Switch>(Resource.Id.item_switch);
                // Added once per holder, so rebinding does not stack handlers; a row with no Click
                // ignores taps.
                itemView.Click += (sender, args) => this.Row?.Click?.Invoke();
            }

            public ListRow Row { get; set; }

            public TextView Title { get; }

            public TextView Details { get; }

            public Switch Switch { get; }
        }
    }
}
