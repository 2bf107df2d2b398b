using System;
using Android.Views;

namespace Shared.Android.Controls
{
    /// <summary>
    /// Holds the view that an activity shows its content in, until disposed.
    /// </summary>
    public sealed class ViewContainer : IDisposable
    {
        public ViewContainer(ViewGroup container)
        {
            this.Container = container;
        }

        public ViewGroup Container { get; private set; }

        public void Dispose()
        {
            this.Container = null;
        }
    }
}
