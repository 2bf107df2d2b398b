// Stands in for the update-distribution SDK (Microsoft.AppCenter.Distribute): records the switch, never offers an update.
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Distribute;

/// <summary>In-app update distribution; only remembers whether it is enabled.</summary>
public static class Distribute
{
    public static bool IsEnabled { get; private set; }

    public static Task SetEnabledAsync(bool enabled)
    {
        IsEnabled = enabled;
        return Task.CompletedTask;
    }
}
