#region

using System;
using MvvmCross.Platform;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using RemoteSamsung_Xamarin.Core.Models;
using RemoteSamsung_Xamarin.Core.Utils;
using RemoteSamsung_Xamarin.Core.Helper;

#endregion

namespace RemoteSamsung_Xamarin.Core.ViewModels
{
    public class RemoteViewModel : MvxViewModel
    {
        private RemoteClient _socketClient = new RemoteClient();
        private SemaphoreSlim _sending = new SemaphoreSlim(1, 1);
        public MvxCommand<string> ButtonClickCommand { get; private set; }

        /// <summary>
        /// Each key press first sends the pairing message and then the key. Each send is awaited
        /// before the next, and a key press waits for the one before, so sends never overlap on the
        /// shared socket.
        /// </summary>
        private async void OnButtonClickCommand(string keyParameter)
        {
            await _sending.WaitAsync();
            try
            {
                await _socketClient.zestawPolaczenieZTV();

                await _socketClient.wyslijKluczDoTV(keyParameter);
            }
            finally
            {
                _sending.Release();
            }
        }

        public void GoToPreferencesView()
        {
            ShowViewModel<SettingsViewModel>();
        }

        /// <summary>
        /// The command is created here rather than in the constructor, so it is null until Start
        /// has run.
        /// </summary>
        public override async void Start()
        {
            base.Start();

            ButtonClickCommand = new MvxCommand<string>(OnButtonClickCommand);
        }
        
        /// <summary>
        /// Looking for TV's ip
        /// 
        /// </summary>
        /// <returns>Ip as string, or empty string if TV hasn't been found</returns>
        public async Task<string> LookForIp(){
                // Returns the found IP, or an empty string after opening the settings screen when
                // no TV answered.
                var appSettings = new MySettings();
    			string ip_tv = await _socketClient.OdszukajIpTVAsync();
    			// An empty result is the discovery method's "not found" value, not an error.
    			if (ip_tv == "") {
    				ShowViewModel<SettingsViewModel>();
    			} else {
    				// Discovery already saved this IP; saving it again is harmless because the key
    				// is overwritten.
    				appSettings.SaveTvIp(ip_tv);
                    return ip_tv;
    			}
            return "";    
        }
    }
}
