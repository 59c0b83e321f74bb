/*
 * Holds the TV IP, phone IP, MAC, remote name and app string as plain get/set properties. None of
 * them has validation, a default or change notification.
 */
namespace RemoteSamsung_Xamarin.Core.Models
{
    internal class SettingsModel
    {
        /// <summary>
        /// Every backing field starts as null, so a property that has not been set returns null.
        /// </summary>
        private string _tvIP;
        public string TvIP
        {
            get { return _tvIP; }
            set { _tvIP = value; }
        }

        private string _phoneIP;
        public string PhoneIP
        {
            get { return _phoneIP; }
            set { _phoneIP = value; }
        }

        private string _mac;
        public string Mac
        {
            get { return _mac; }
            set { _mac = value; }
        }

        private string _remoteName;
        public string RemoteName
        {
            get { return _remoteName; }
            set { _remoteName = value; }
        }

        private string _appString;
        public string AppString
        {
            get { return _appString; }
            set { _appString = value; }
        }
    }
}
