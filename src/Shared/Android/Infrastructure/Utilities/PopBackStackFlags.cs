namespace Shared.Android.Infrastructure.Utilities
{
    /// <summary>
    /// Flags of FragmentManager.PopBackStack.
    /// </summary>
    public enum PopBackStackFlags
    {
        None = 0,
        Inclusive = 1,
    }
}
