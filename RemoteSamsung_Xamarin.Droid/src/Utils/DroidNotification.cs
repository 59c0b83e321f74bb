/*
 * Android INotification implementation that shows the message in a cancelable alert dialog on
 * whichever activity is currently on top.
 */
namespace RemoteSamsung_Xamarin.Droid.Utils
{
    using Android.App;
    using Android.Content;
    using MvvmCross.Platform;
    using MvvmCross.Platform.Droid.Platform;
    using RemoteSamsung_Xamarin.Core.Utils;

    public class DroidNotification : INotification
    {
        public void Notify(string message)
        {
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            // The variable is declared before it is assigned so that the button lambda can capture
            // it, and it holds the dialog before any click can occur.
            AlertDialog dialog = null;
            dialog = new AlertDialog.Builder(activity)
                .SetTitle("Remote Control")
                .SetMessage(message)
                .SetCancelable(true)
                .SetNegativeButton(
                    "Ok",
                    (sender, args) => dialog.Dismiss())
                .Create();
            dialog.Show();
        }
    }
}
