/*
 * Ties a typed view model to the Android fragment lifecycle. OnCreate resolves the data store and
 * gets the view model by keeping an assigned one, restoring it from the saved bundle, or creating
 * one. OnCreateView runs the InitializeView hook and marks the view as created. OnResume posts
 * work to the main looper: the first time it calls InitializeOnce, which starts the view model on
 * the thread pool and binds when that finishes, and on later resumes it calls BindFragment
 * directly. The shared fields fragmentState, viewCreationState, initialized and currentSavedBundle
 * let these asynchronous steps check whether the fragment still has a view before binding.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Shared.Android.Infrastructure.Extensions;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.DataStore;
using Shared.Core.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Logging;
using Shared.Core.ViewModels;

namespace Shared.Android.Views
{
    public abstract class BaseFragment<TViewModel> : BaseFragment where TViewModel : BaseViewModel, IViewModel
    {
        public TViewModel ViewModel
        {
            // The cast throws InvalidCastException if the base property holds a view model of
            // another type.
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// OnCreate, OnResume, OnPause and OnDestroy update this, and the posted OnResume callback
        /// acts only when it is Resumed.
        /// </summary>
        protected FragmentState fragmentState = FragmentState.Paused;

        private IDataStore dataStore;
        /// <summary>
        /// Holds the bundle from OnCreate for InitializeOnce and BindFragment. OnSaveInstanceState
        /// clears it, so any bind after a save receives null.
        /// </summary>
        private Bundle currentSavedBundle;
        /// <summary>
        /// Set at the end of InitializeOnce. The OnResume callback uses it to choose between the
        /// first-time setup and a plain rebind.
        /// </summary>
        private bool initialized = false;

        protected enum FragmentState
        {
            Created,
            Resumed,
            Paused,
            Destroyed
        }

        protected enum ViewCreationState
        {
            Uninitialized,
            Created,
            Destroyed
        }
        /// <summary>
        /// Becomes Created after OnCreateView and Destroyed in OnDestroyView. Binding in
        /// CompleteStart and in the OnResume callback happens only while it is Created.
        /// </summary>
        protected ViewCreationState viewCreationState = ViewCreationState.Uninitialized;

        public override void OnCreate(Bundle savedInstanceState)
        {
            StartLaunchPerf();

            currentSavedBundle = savedInstanceState;
            base.OnCreate(savedInstanceState);

            // Returning here skips the fragment state, the data store and the view model, so none
            // of them is set up for this instance.
            if (!Startup.IsCompleted)
            {
                RelaunchApp();
                return;
            }

            fragmentState = FragmentState.Created;

            dataStore = Locator.Instance.Resolve<IDataStore>();

            if (initialized)
            {
                currentSavedBundle?.RetrieveViewModel<TViewModel>();
            }

            // ViewModel should be created before CreateViews, so views can bind to it.
            InitializeViewModel(currentSavedBundle);
        }

        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, Bundle savedInstanceState) 
        {
            var rootView = base.OnCreateView(inflater, container, savedInstanceState);

            InitializeView(rootView, savedInstanceState);

            viewCreationState = ViewCreationState.Created;

            return rootView;
        }

        /// <summary>
        /// A successful start leads to a bind. A failed start is recorded on the view model's
        /// ErrorContext with OnRetry as the retry action and does not bind. It binds anyway only if
        /// recording the error itself throws.
        /// </summary>
        protected async Task StartViewModelAsync()
        {
            try
            {
                await StartViewModelOverrideAsync();
                CompleteStart();
            }
            catch (Exception ex)
            {
                try
                {
                    ViewModel.ErrorContext.SetError(ex, OnRetry);
                }
                catch (Exception logEx)
                {
                    Logger.Instance.LogError(nameof(BaseFragment<TViewModel>), logEx);
                    CompleteStart();
                }
            }
        }

        protected virtual Task StartViewModelOverrideAsync()
        {
            return ViewModel.StartAsync();
        }

        private void CompleteStart()
        {
            // The state is checked before dispatching to the UI thread and again inside the
            // callback, because the view can be destroyed while the callback waits to run.
            if (viewCreationState == ViewCreationState.Created)
            {
                Activity.RunOnUiThreadIfNotDestroyed(() =>
                {
                    if (viewCreationState == ViewCreationState.Created)
                    {
                        BindFragment(currentSavedBundle);
                    }
                });
            }
        }

        protected virtual void OnRetry()
        {
        }

        /// <summary>
        /// The OnResume callback calls this only while initialized is false. The view-model hook
        /// runs synchronously on the main thread, and then the view model start is queued on the
        /// thread pool.
        /// </summary>
        protected virtual void InitializeOnce(Bundle savedInstanceState)
        {
            // Initialize view model
            InitializeViewWithViewModel(savedInstanceState);

            // Start view model async calls
            Task.Run(StartViewModelAsync).LogAndContinueOnFaulted();

            // Because this is set right after the start is queued, a resume that happens before
            // the start completes goes to BindFragment.
            initialized = true;
        }

        /// <summary>
        /// An assigned view model is kept. Otherwise the one restored from the bundle is preferred,
        /// and CreateViewModel is the fallback.
        /// </summary>
        private void InitializeViewModel(Bundle savedInstanceState)
        {
            if (ViewModel == null)
            {
                var retrieved = savedInstanceState.RetrieveViewModel<TViewModel>();
                if (retrieved != null)
                {
                    ViewModel = retrieved;
                }
                else
                {
                    ViewModel = CreateViewModel();
                }
            }
        }

        /// <summary>
        /// The default resolves the view model from the service locator. Subclasses can override
        /// this to build it another way.
        /// </summary>
        protected virtual TViewModel CreateViewModel()
        {
            return Locator.Instance.Resolve<TViewModel>();
        }

        protected virtual void InitializeViewWithViewModel(Bundle savedInstanceState)
        {
        }

        protected virtual void InitializeView(
            global::Android.Views.View rootView,
            Bundle savedInstanceState)
        {
        }

        protected virtual void BindFragment(Bundle savedInstanceState)
        {
        }

        public override void OnPause()
        {
            fragmentState = FragmentState.Paused;
            base.OnPause();
        }

        /// <summary>
        /// The posted callback runs after the current lifecycle call returns. By then the fragment
        /// may have paused or lost its view, so both states are checked again before it initializes
        /// or binds.
        /// </summary>
        public override void OnResume()
        {
            fragmentState = FragmentState.Resumed;

            base.OnResume();

            // Update fragment to match the state
            using (var handler = new Handler(Looper.MainLooper))
            {
                handler.Post(() =>
                {
                    if (fragmentState == FragmentState.Resumed && viewCreationState == ViewCreationState.Created)
                    {
                        if (!initialized)
                        {
                            InitializeOnce(currentSavedBundle);
                        }
                        else
                        {
                            BindFragment(currentSavedBundle);
                        }
                    }
                });
            }
        }

        protected void StartLaunchPerf()
        {
        }

        public override void OnDestroy()
        {
            // The view model is told about the destroy before the fragment state changes to
            // Destroyed.
            ViewModel?.OnDestroy();

            fragmentState = FragmentState.Destroyed;
            base.OnDestroy();
        }

        public override void OnDestroyView()
        {
            viewCreationState = ViewCreationState.Destroyed;
            base.OnDestroyView();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            currentSavedBundle = null;

            // The view model is stored under its UniqueId as the key. A null ViewModel here throws
            // NullReferenceException.
            outState.PersistViewModel(ViewModel, ViewModel.UniqueId.ToString());

            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Reads the stored navigation parameter by reflection, looking up a public property named
        /// key on its runtime type. For a parameter with Id = "a1", key "Id" returns "a1". It
        /// returns null when there is no parameter, no such property, or the value is not a string.
        /// </summary>
        protected string GetStringNavParameter(string key)
        {
            var parameter = dataStore.GetNavigationParameter<object>();
            return parameter?.GetType().GetProperty(key)?.GetValue(parameter) as string;
        }

        /// <summary>
        /// Works like GetStringNavParameter but returns the property value without a string
        /// conversion.
        /// </summary>
        protected object GetNavParameter(string key)
        {
            var parameter = dataStore.GetNavigationParameter<object>();
            return parameter?.GetType().GetProperty(key)?.GetValue(parameter);
        }
    }
}
