/*
 * Main remote-control activity. It sets up its layout and toolbar, then asks its RemoteViewModel
 * to look for the TV and reports the result in a toast. A non-empty string from LookForIp counts
 * as found and is shown to the user, while an empty string means the TV was not found. Any
 * options-menu item sends the view model to the preferences view.
 */
namespace RemoteSamsung_Xamarin.Droid.Views
{
    using System;

    using Android.App;
    using Android.Content.PM;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using MvvmCross.Droid.Views;

    using RemoteSamsung_Xamarin.Core.ViewModels;

    [Activity(Theme = "@style/Theme.Main", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RemoteView : MvxActivity
    {
        private RemoteViewModel Vm => (RemoteViewModel)ViewModel;

        /// <summary>
        /// Because OnCreate is async void, it returns to Android at the first await, so the screen
        /// appears and stays responsive while the search runs.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.RemoteView);

            // Toolbar
            var toolbar = FindViewById<Toolbar>(Droid.Resource.Id.toolbar);
            SetActionBar(toolbar);
            this.ActionBar.Title = "Remote Control for Samsung TV";

            Toast.MakeText(this, "Looking for TV. Please wait...", ToastLength.Short).Show();

            // After the await, execution continues on the UI thread, which the Toast calls below
            // need.
            var textFromVm = await Vm.LookForIp();

            if (textFromVm.Length > 0)
            {
                Toast.MakeText(this, "Found the TV: " + textFromVm + "  If remote will not work, go to configuration",
                    ToastLength.Long).Show();
            }
            else
            {
                Toast.MakeText(this, "Did not find the TV. Check if TV and Phone are connected to the same network",
                    ToastLength.Long).Show();
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Droid.Resource.Menu.top_menus, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The item is not inspected, so every menu entry navigates to preferences.
            Vm.GoToPreferencesView();
            return base.OnOptionsItemSelected(item);
        }
    }
}
