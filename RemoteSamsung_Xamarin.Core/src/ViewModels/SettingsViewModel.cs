/*
 * A settings-screen view model that adds no behaviour beyond MvxViewModel's default start.
 */
#region

using MvvmCross.Core.ViewModels;

#endregion

namespace RemoteSamsung_Xamarin.Core.ViewModels
{
    public class SettingsViewModel : MvxViewModel
    {
        public override void Start()
        {
            base.Start();
        }
    }
}
