using Android.OS;
using AndroidX.RecyclerView.Widget;
using Shared.Core.Infrastructure;
using Shared.Core.ViewModels;

namespace Shared.Android.Views
{
    /// <summary>
    /// A fragment that shows its view model as a list of rows, in a RecyclerView that shares the
    /// app's view pool.
    /// </summary>
    public abstract class BaseListFragment<TViewModel> : BaseFragment<TViewModel> where TViewModel : BaseViewModel, IViewModel
    {
        protected ListRowAdapter Adapter { get; } = new ListRowAdapter();

        protected LinearLayoutManager LayoutManager { get; private set; }

        protected override int FragmentId => Resource.Layout.fragment_list;

        protected override void InitializeView(global::Android.Views.View rootView, Bundle savedInstanceState)
        {
            var list = rootView.FindViewById<RecyclerView>(Resource.Id.list);
            list.SetRecycledViewPool(Locator.Instance.Resolve<RecyclerView.RecycledViewPool>());
            list.SetLayoutManager(this.LayoutManager = new LinearLayoutManager(this.Context));
            list.SetAdapter(this.Adapter);
        }
    }
}
