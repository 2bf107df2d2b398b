namespace Shared.Android.Infrastructure.Helpers
{
    /// <summary>
    /// The activity the user last saw resumed, which navigation acts on.
    /// </summary>
    public static class CurrentActivity
    {
        public static global::Android.App.Activity Activity { get; set; }
    }
}
