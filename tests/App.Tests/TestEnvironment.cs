using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using AndroidHost;
using Shared.Core.Infrastructure;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    /// <summary>
    /// Gives each test run its own settings store and starts the app as the program does.
    /// </summary>
    public static class TestEnvironment
    {
        [ModuleInitializer]
        public static void Initialize()
        {
            var folder = Path.Combine(Path.GetTempPath(), "app-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
        }

        /// <summary>
        /// Starts the Android app on the host stand-in, as the example program does, and gives the
        /// screen.
        /// </summary>
        public static string LaunchApp(string uri = null)
        {
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            Device.Reset();
            Device.IdleTimeout = TimeSpan.FromSeconds(1);
            Device.RegisterApp(typeof(MainApplication).Assembly, typeof(Shared.Android.Resource));
            Device.Launch(uri);
            return Device.PrintScreen();
        }

        public static async Task StartAsync(string culture = "en-US")
        {
            CultureInfo.CurrentUICulture = new CultureInfo(culture);
            await Startup.RunAsync();
        }
    }
}
