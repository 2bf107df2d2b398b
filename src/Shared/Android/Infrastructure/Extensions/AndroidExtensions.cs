using System;
using System.Collections.Concurrent;
using Android.App;
using Android.OS;

namespace Shared.Android.Infrastructure.Extensions
{
    /// <summary>
    /// Keeping view models across saved state, and running work on the UI thread of a live
    /// activity.
    /// </summary>
    public static class AndroidExtensions
    {
        private const string ViewModelKey = "ViewModelKey";
        private static readonly ConcurrentDictionary<string, object> ViewModels = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// Keeps the view model in memory under the key and writes the key into the bundle.
        /// </summary>
        public static void PersistViewModel(this Bundle bundle, object viewModel, string key)
        {
            ViewModels[key] = viewModel;
            bundle.PutString(ViewModelKey, key);
        }

        /// <summary>
        /// The view model kept under the bundle's key, or null.
        /// </summary>
        public static T RetrieveViewModel<T>(this Bundle bundle) where T : class
        {
            var key = bundle?.GetString(ViewModelKey);
            return key != null && ViewModels.TryGetValue(key, out var viewModel) ? viewModel as T : null;
        }

        public static void RunOnUiThreadIfNotDestroyed(this Activity activity, Action action)
        {
            if (activity != null && !activity.IsDestroyed)
            {
                activity.RunOnUiThread(() =>
                {
                    if (!activity.IsDestroyed)
                    {
                        action();
                    }
                });
            }
        }
    }
}
