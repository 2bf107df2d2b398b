/*
 * Shows a two-button alert from any context by starting a translucent activity whose intent extras
 * carry the texts and a result key. The chosen button is reported through the static
 * OnDialogResult event as the key plus true or false, and the activity then finishes. Because the
 * event is static, subscribers receive results from every dialog, tell them apart by ResultKey,
 * and stay subscribed until they remove their handler.
 */
using Android.App;
using Android.Content;
using Android.OS;
using System;

namespace Shared.Android.Views
{
    [Activity(Name = "android.views.DialogActivity", Theme = "@style/Theme.AppCompat.Translucent", ExcludeFromRecents = true)]
    public class DialogActivity : Activity
    {
        /// <summary>
        /// Names of the intent extras written by CreateDialogActivity and read back in OnCreate.
        /// </summary>
        private const string TitleTextKey = "TitleTextKey";
        private const string MessageTextKey = "MessageTextKey";
        private const string PositiveTextKey = "PositiveTextKey";
        private const string NegativeTextKey = "NegativeTextKey";
        private const string ResultKeyKey = "ResultKeyKey";
        private AlertDialog dialog;

        public static event EventHandler<DialogResultArgs> OnDialogResult;

        /// <summary>
        /// NewTask is needed because the given context need not be an activity.
        /// </summary>
        public static void CreateDialogActivity(Context context, string titleText, string messageText, string positiveText, string negativeText, string resultKey)
        {
            var i = new Intent(context, Java.Lang.Class.FromType(typeof(DialogActivity)));
            i.AddFlags(ActivityFlags.NewTask);
            i.PutExtra(TitleTextKey, titleText);
            i.PutExtra(MessageTextKey, messageText);
            i.PutExtra(PositiveTextKey, positiveText);
            i.PutExtra(NegativeTextKey, negativeText);
            i.PutExtra(ResultKeyKey, resultKey);
            context.StartActivity(i);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var title = this.Intent.GetStringExtra(TitleTextKey);
            var message = this.Intent.GetStringExtra(MessageTextKey);
            var positive = this.Intent.GetStringExtra(PositiveTextKey);
            var negative = this.Intent.GetStringExtra(NegativeTextKey);
            var resultKey = this.Intent.GetStringExtra(ResultKeyKey);

            using (var alert = new AlertDialog.Builder(this))
            {
                alert.SetTitle(title);
                alert.SetMessage(message);
                alert.SetPositiveButton(positive, (dialogSender, dialogArgs) =>
                {
                    OnDialogResult?.Invoke(this, new DialogResultArgs(resultKey, true));
                    this.Finish();
                });
                alert.SetNegativeButton(negative, (dialogSender, dialogArgs) =>
                {
                    OnDialogResult?.Invoke(this, new DialogResultArgs(resultKey, false));
                    this.Finish();
                });
                // Back presses and outside touches cannot close it, so the dialog ends through one
                // of the two buttons.
                alert.SetCancelable(false);
                this.dialog = alert.Create();
                this.dialog.Show();
            }
        }

        /// <summary>
        /// The dialog is dismissed before disposal so its window is not left attached to the
        /// finished activity.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            this.dialog?.Dismiss();
            this.dialog?.Dispose();
        }
    }

    /// <summary>
    /// Carries the caller's result key and whether the positive button was pressed.
    /// </summary>
    public class DialogResultArgs : EventArgs
    {
        public DialogResultArgs(string key, bool result)
        {
            this.ResultKey = key;
            this.Result = result;
        }

        public string ResultKey { get; }

        public bool Result { get; }
    }
}
