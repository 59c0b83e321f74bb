/*
 * Configuration screen that loads the saved TV IP, phone MAC and phone IP from MySettings into
 * three text fields and writes them back when Back is pressed. A field whose stored value is empty
 * keeps its layout default. A field left empty on Back is skipped, so a stored value cannot be
 * cleared from this screen. Because of NoHistory, the screen is removed from the back stack once
 * the user leaves it.
 */
namespace RemoteSamsung_Xamarin.Droid.Views
{
    using Android.App;
    using Android.Content.PM;
    using Android.OS;
    using Android.Widget;
    using MvvmCross.Droid.Views;

    using RemoteSamsung_Xamarin.Core.Helper;
    using RemoteSamsung_Xamarin.Core.ViewModels;

    [Activity(Theme = "@style/Theme.Main", ScreenOrientation = ScreenOrientation.Portrait, 
        NoHistory=true)]
    public class SettingsView : MvxActivity
    {
        /// <summary>
        /// All reads and writes of the three settings go through this instance.
        /// </summary>
        private readonly MySettings _appSettings = new MySettings();
        EditText tvIpEditText;
        EditText mobileMacEditText;
        EditText mobileIpEditText;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.SettingsView);

            tvIpEditText = (EditText)this.FindViewById(Resource.Id.tvip);
            mobileMacEditText = (EditText)this.FindViewById(Resource.Id.mobilemac);
            mobileIpEditText = (EditText)this.FindViewById(Resource.Id.mobileip);

            //if not first time use
            if(!string.IsNullOrEmpty(_appSettings.GetTvIp()))
                tvIpEditText.Text = _appSettings.GetTvIp();

            if(!string.IsNullOrEmpty(_appSettings.GetMobileMac()))
                mobileMacEditText.Text = _appSettings.GetMobileMac();

            if(!string.IsNullOrEmpty(_appSettings.GetMobileIp()))
                mobileIpEditText.Text = _appSettings.GetMobileIp();

            // Toolbar
            var toolbar = FindViewById<Toolbar>(RemoteSamsung_Xamarin.Droid.Resource.Id.toolbar);
            SetActionBar(toolbar);
            this.ActionBar.Title = "Configuration";
        }

        public override void OnBackPressed()
        {
            // The fields are looked up again from the current layout before their text is read.
            tvIpEditText = (EditText)this.FindViewById(Resource.Id.tvip);
            mobileMacEditText = (EditText)this.FindViewById(Resource.Id.mobilemac);
            mobileIpEditText = (EditText)this.FindViewById(Resource.Id.mobileip);
            if(!string.IsNullOrEmpty(tvIpEditText.Text))
                _appSettings.SaveTvIp(tvIpEditText.Text);

            if(!string.IsNullOrEmpty(mobileMacEditText.Text))
                _appSettings.SaveMobileMac(mobileMacEditText.Text);

            if(!string.IsNullOrEmpty(mobileIpEditText.Text))
                _appSettings.SaveMobileIp(mobileIpEditText.Text);

            // This toast appears even when every field was empty and nothing was saved.
            Toast.MakeText(this, "Configuration saved", ToastLength.Short).Show();
            // The base call comes last, so the activity closes only after the values are stored.
            base.OnBackPressed();
        }
    }
}
