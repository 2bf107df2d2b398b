/*
 * Base of the app's activities, driving each one through a fixed lifecycle path. OnCreate applies
 * the theme, keeps the restore bundle and launch link, and gets a view model from the Locator.
 * Each resume then records the activity and calls the subclass's BindActivity, and OnDestroy hands
 * the view model its OnDestroy. Subclasses change behaviour through the virtual hooks
 * (CreateViewModel, BindActivity, OnBackPressedOverride, TrimMemoryWhereAvailable) rather than by
 * overriding the lifecycle methods.
 */
using System;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Shared.Android.Infrastructure.Helpers;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Themes;
using Shared.Core.ViewModels;

namespace Shared.Android.Views
{
    /// <summary>
    /// Where an activity is in its lifecycle.
    /// </summary>
    public enum ActivityState
    {
        None,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed,
    }

    /// <summary>
    /// Base of the app's activities: shows the chosen theme, owns the view model, keeps the link
    /// the activity was launched with, binds once resumed, and lets the subclass handle back.
    /// </summary>
    public abstract class BaseActivity<TViewModel> : AppCompatActivity where TViewModel : BaseViewModel
    {
        /// <summary>
        /// Kept from OnCreate so that every later OnResume can pass the same bundle to
        /// BindActivity.
        /// </summary>
        private Bundle savedInstanceState;

        protected ActivityState CurrentActivityState { get; private set; }

        protected TViewModel ViewModel { get; private set; }

        protected Uri LaunchUri { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The theme has to be set before base.OnCreate and before any view is inflated, or the
            // views would be styled with the manifest's theme instead.
            this.SetTheme(Locator.Instance.Resolve<IThemeSettings>().CurrentTheme == Themes.Dark ? Resource.Style.Theme_Dark : Resource.Style.Theme_Light);
            base.OnCreate(savedInstanceState);
            this.savedInstanceState = savedInstanceState;
            // A restored activity gets a null link, so a link that was already handled is not
            // handled again after a rotation or process restore.
            this.LaunchUri = savedInstanceState == null ? ToUri(this.Intent) : null;
            this.CreateViewModel();
            this.CurrentActivityState = ActivityState.Created;
        }

        protected override void OnStart()
        {
            base.OnStart();
            this.CurrentActivityState = ActivityState.Started;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Registers this instance in CurrentActivity.Activity each time it comes to the front.
            CurrentActivity.Activity = this;
            this.CurrentActivityState = ActivityState.Resumed;
            // Runs on every resume, not only the first, and always with the bundle from OnCreate.
            this.BindActivity(this.savedInstanceState);
        }

        protected override void OnPause()
        {
            this.CurrentActivityState = ActivityState.Paused;
            base.OnPause();
        }

        protected override void OnStop()
        {
            this.CurrentActivityState = ActivityState.Stopped;
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            this.CurrentActivityState = ActivityState.Destroyed;
            // The view model can be null if a subclass's CreateViewModel override never called
            // SetViewModel.
            this.ViewModel?.OnDestroy();
            base.OnDestroy();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Replaces the link on each new intent; an intent with no data sets it to null.
            this.LaunchUri = ToUri(intent);
        }

        public override void OnBackPressed()
        {
            // Falls back to the platform's back handling only when the subclass returns false.
            if (!this.OnBackPressedOverride())
            {
                base.OnBackPressed();
            }
        }

        public override void OnTrimMemory(TrimMemory level)
        {
            base.OnTrimMemory(level);
            this.TrimMemoryWhereAvailable();
        }

        protected virtual TViewModel CreateViewModel()
        {
            // An existing view model is kept, so a subclass that calls SetViewModel first wins
            // over the Locator.
            if (this.ViewModel == null)
            {
                this.SetViewModel(Locator.Instance.Resolve<TViewModel>());
            }

            return this.ViewModel;
        }

        protected void SetViewModel(TViewModel viewModel)
        {
            this.ViewModel = viewModel;
        }

        protected virtual void BindActivity(Bundle savedInstanceState)
        {
        }

        /// <summary>
        /// True when the subclass handled back itself.
        /// </summary>
        protected virtual bool OnBackPressedOverride()
        {
            return false;
        }

        protected void FinishActivity()
        {
            this.Finish();
        }

        protected virtual void TrimMemoryWhereAvailable()
        {
        }

        private static Uri ToUri(Intent intent)
        {
            // Turns the intent's Android data URI into a System.Uri by its string form; with no
            // intent or no data the result is null.
            return intent?.Data == null ? null : new Uri(intent.Data.ToString());
        }
    }
}
