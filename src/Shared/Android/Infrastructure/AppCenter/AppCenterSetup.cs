/*
 * Asks App Center Distribute to enable itself; the call's task is not awaited here but handed to
 * LogAndContinueOnFaulted.
 */
using Microsoft.AppCenter.Distribute;
using Shared.Core.Infrastructure.Extensions;

namespace Shared.Android.Infrastructure.AppCenter
{
    /// <summary>
    /// Switches on in-app update distribution.
    /// </summary>
    public static class AppCenterSetup
    {
        public static void EnableDistribution()
        {
            Distribute.SetEnabledAsync(true).LogAndContinueOnFaulted();
        }
    }
}
