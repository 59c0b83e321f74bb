/*
 * Portrait launcher activity shown while MvvmCross starts. NoHistory keeps it off the back stack,
 * so Back never returns to it.
 */
namespace RemoteSamsung_Xamarin.Droid
{
	using Android.App;
	using Android.Content.PM;
	using MvvmCross.Droid.Views;

	[Activity(Label = "Remote Control for Samsung TV", MainLauncher = true, Icon = "@drawable/icon_hires"
		, Theme = "@style/Theme.Splash"
		, NoHistory = true
		, ScreenOrientation = ScreenOrientation.Portrait)]
	public class SplashScreen 
		: MvxSplashScreenActivity
	{
        /// <summary>
        /// Passes the SplashScreen layout to the base class to display.
        /// </summary>
        public SplashScreen()
            : base(Resource.Layout.SplashScreen)
		{
		}
	}
}
