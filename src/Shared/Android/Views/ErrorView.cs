/*
 * Adds an error message and a retry button to a given layout and keeps them in step with an
 * ErrorContext. It subscribes to the context's Changed event and redraws on the activity's UI
 * thread; the retry button invokes the context's Retry action. Dispose removes both handlers.
 */
using System;
using Android.Views;
using Android.Widget;
using Shared.Android.Infrastructure.Extensions;
using Shared.Core.ViewModels;

namespace Shared.Android.Views
{
    /// <summary>
    /// Shows a view model's error in a layout, with a retry button when the error can be retried.
    /// </summary>
    public sealed class ErrorView : IDisposable
    {
        private readonly ErrorContext errorContext;
        private readonly TextView message;
        private readonly Button retry;

        public ErrorView(ViewGroup layout, ErrorContext errorContext)
        {
            this.errorContext = errorContext;
            this.message = new TextView(layout.Context);
            // The views are added at the end of the layout, after whatever it already holds.
            this.retry = new Button(layout.Context) { Text = layout.Context.GetString(Resource.String.retry) };
            this.retry.Click += this.OnRetryClick;
            layout.AddView(this.message);
            layout.AddView(this.retry);
            errorContext.Changed += this.OnErrorChanged;
            // Draws the current state at once, so an error set before construction is shown.
            this.Update();
        }

        public void Dispose()
        {
            this.errorContext.Changed -= this.OnErrorChanged;
            this.retry.Click -= this.OnRetryClick;
        }

        private void OnErrorChanged(object sender, EventArgs args)
        {
            (this.message.Context as global::Android.App.Activity).RunOnUiThreadIfNotDestroyed(this.Update);
        }

        private void OnRetryClick(object sender, EventArgs args)
        {
            this.errorContext.Retry?.Invoke();
        }

        private void Update()
        {
            var error = this.errorContext.Error;
            this.message.Text = error?.Message;
            this.message.Visibility = error == null ? ViewStates.Gone : ViewStates.Visible;
            // The button is shown only when there is an error and a Retry action; an error with no
            // action shows the message alone.
            this.retry.Visibility = error == null || this.errorContext.Retry == null ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
