using Android.Content;
using Android.OS;
using Android.Views;
using Shared.Core.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace Shared.Android.Views
{
    /// <summary>
    /// Base of the app's fragments: a view model and a layout (FragmentId) inflated as its view.
    /// </summary>
    public abstract class BaseFragment : Fragment
    {
        public IViewModel ViewModel { get; set; }

        protected abstract int FragmentId { get; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(this.FragmentId, container, false);
        }

        /// <summary>
        /// Starts the app again from its launcher, for when the process lost its start-up state.
        /// </summary>
        protected void RelaunchApp()
        {
            var intent = new Intent(this.Activity, Java.Lang.Class.FromType(typeof(ChromeActivity)));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            this.Activity.StartActivity(intent);
            this.Activity.Finish();
        }

        public virtual void OnTrimMemory()
        {
            this.ViewModel?.OnTrimMemory();
        }
    }
}
