/*
 * Lists the services of ServiceCardsViewModel as rows of name and description. BindFragment builds
 * the rows and subscribes to PropertyChanged, and any property change rebuilds the whole list on
 * the UI thread.
 */
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Shared.Android.Infrastructure.Extensions;
using Shared.Core.ViewModels.Services;

namespace Shared.Android.Views.Services
{
    /// <summary>
    /// The services in the user's order, refreshed when they change.
    /// </summary>
    public class ServiceCardsFragment : BaseListFragment<ServiceCardsViewModel>
    {
        protected override void BindFragment(Bundle savedInstanceState)
        {
            // Removing the handler before adding it keeps one subscription however many times
            // BindFragment runs.
            this.ViewModel.PropertyChanged -= this.OnViewModelPropertyChanged;
            this.ViewModel.PropertyChanged += this.OnViewModelPropertyChanged;
            this.Adapter.Rows = this.ViewModel.Services.Select(s => new ListRow { Title = s.Name, Details = s.Description }).ToList();
            this.Adapter.NotifyDataSetChanged();
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Passes a null bundle, since a rebind is not a restore.
            this.Activity.RunOnUiThreadIfNotDestroyed(() => this.BindFragment(null));
        }
    }
}
