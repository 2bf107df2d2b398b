using Android.App;
using Android.Content.Res;
using AndroidX.RecyclerView.Widget;
using Shared.Android.Infrastructure.Navigation;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Navigation;

namespace App
{
    /// <summary>
    /// The Android application: runs the app's start with the Android services, and tells the
    /// market change service when the locale changes.
    /// </summary>
    [Application(Label = "@string/app_name", Theme = "@style/Theme.Light")]
    public class MainApplication : Application
    {
        public override void OnCreate()
        {
            base.OnCreate();
            Startup.RunAsync(locator =>
            {
                locator.RegisterSingleton<INavigator, Navigator>();
                locator.RegisterSingleton<RecyclerView.RecycledViewPool, RecyclerView.RecycledViewPool>();
            }).LogAndContinueOnFaulted();
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Locator.Instance.Resolve<IMarketChangeService>().OnLocaleChangedAsync().LogAndContinueOnFaulted();
        }
    }
}
