/*
 * Reads and writes three string settings (TV IP, phone MAC and phone IP) through the ISettings
 * service, which is looked up in the MvvmCross container on every call. Each getter falls back to
 * a fixed default when its key has never been stored. Each save overwrites whatever value that key
 * held.
 */
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using MvvmCross.Platform;

namespace RemoteSamsung_Xamarin.Core.Helper
{
    public class MySettings
    {
        private const string TvIpKey = "tv_ip_key";
        /// <summary>
        /// The default is empty, so the TV address counts as unknown until one is saved.
        /// </summary>
        private static readonly string TvIpDefault = string.Empty;

        private const string MobileMacKey = "mac_key";
        private static readonly string MobileMacDefault = "aa-aa-aa-aa-aa-aa";

        private const string MobileIpKey = "mobile_ip_key";
        private static readonly string MobileIpDefault = "0.0.0.0";

        //GETS
        //Get TV's IP from local storage
        public string GetTvIp()
        {
            // Resolving ISettings here requires the settings plugin to be registered before the
            // first call.
            return Mvx.Resolve<ISettings>().GetValue<string>(TvIpKey, TvIpDefault);
        }
        //Get phone's MAC from local storage
        public string GetMobileMac()
        {
            return Mvx.Resolve<ISettings>().GetValue<string>(MobileMacKey, MobileMacDefault);
        }
        //Get phone's IP from local storage
        public string GetMobileIp()
        {
            return Mvx.Resolve<ISettings>().GetValue<string>(MobileIpKey, MobileIpDefault);
        }

        //SAVES
        //Save TV's IP
        public void SaveTvIp(string tvIp)
        {
           Mvx.Resolve<ISettings>().AddOrUpdateValue(TvIpKey, tvIp);
        }
        //Save phone's MAC
        public void SaveMobileMac(string mobileMac)
        {
            Mvx.Resolve<ISettings>().AddOrUpdateValue(MobileMacKey, mobileMac);
        }
        //Save phone's IP
        public void SaveMobileIp(string mobileIp)
        {
            Mvx.Resolve<ISettings>().AddOrUpdateValue(MobileIpKey, mobileIp);
        }
    }
}
