using System;
using System.Text;
using System.Threading.Tasks;
using Rssdp;
using Sockets.Plugin;
using MvvmCross.Platform;
using System.Collections.Generic;
using RemoteSamsung_Xamarin.Core.Utils;
using RemoteSamsung_Xamarin.Core.Helper;

namespace RemoteSamsung_Xamarin.Core.Helper
{
    public class RemoteClient
    {
        private MySettings _appsettings = new MySettings();
        private string _appstring = "iphone.LE46C650.iapp.samsung";
        private string _remotename = "Android Phone";

        /// <summary>
        /// One socket instance is reused by every pairing message and key message.
        /// </summary>
        private TcpSocketClient client = new TcpSocketClient();

        //Set connection with TV
        public async Task zestawPolaczenieZTV()
        {
            try
            {
                //Create first connection part to set connection
                string ip = Base64Encode(_appsettings.GetMobileIp());
                string mac = Base64Encode(_appsettings.GetMobileMac());
                string msg1 = "d" + (char)0 + (char)ip.Length + (char)0 + ip + (char)mac.Length + (char)0 + mac + (char)Base64Encode(_remotename).Length + (char)0 + Base64Encode(_remotename);
                // The outer frame is a 0 char, the app string length as a 2-byte field, the app
                // string, then the inner message length as a 2-byte field and the inner message.
                string part1 = "\0" + (char)_appstring.Length + (char)0 + _appstring + (char)msg1.Length + (char)0 + msg1;

                //Connect to device using TCP/IP
                await client.ConnectAsync(_appsettings.GetTvIp(), 55000);

                //Convert part1 string to bytes
                var result = Encoding.UTF8.GetBytes(part1);

                //Send connection mesage
                client.WriteStream.ReadTimeout = 1500;
                // UTF-8 turns any char of 128 or more into two bytes. A length field of that size
                // would then no longer match its byte count.
                client.WriteStream.WriteTimeout = 1500;

                // Any failure is swallowed silently, so a failed pairing goes unnoticed by the
                // user.
                await client.WriteStream.WriteAsync(result, 0, result.Length);
                await client.WriteStream.FlushAsync();

                //Disconnect 
                await client.DisconnectAsync();
            }
            catch (Exception)
            {
            }
        }

        //Send string key to control TV
        public async Task wyslijKluczDoTV(string skey)
        {
            try
            {
                //Create message to control TV
                string temp_toSend = "\0\0\0" + (char)Base64Encode(skey).Length + (char)0x00 +
                                     Base64Encode(skey);
                string part3 = "\0" + (char)_appstring.Length + (char)0 + _appstring + (char)temp_toSend.Length +
                               (char)0x00 + temp_toSend;

                //Connect to device using TCP/IP
                await client.ConnectAsync(_appsettings.GetTvIp(), 55000);
                
                //Convert string to bytes
                var result = Encoding.UTF8.GetBytes(part3);

                //Send key to TV
                client.WriteStream.ReadTimeout = 1500;
                client.WriteStream.WriteTimeout = 1500;
                await client.WriteStream.WriteAsync(result, 0, result.Length);
                await client.WriteStream.FlushAsync();
                
                //Disconnect
                await client.DisconnectAsync();
            }
            catch (Exception ex)
            {
                // Errors are told apart only by matching text in the exception message. An error
                // that matches none of these strings produces no message at all.
                if (ex.Message.Contains("No route to host") || ex.Message.Contains("Connection refused") ||
                    ex.Message.Contains("Connection timed out"))
                {
                    Mvx.Resolve<INotification>()
                        .Notify(
                            "Connection refused: \n\n- is the TV switched on? \n- is the remote configured properly?\n- are the TV & phone connected to the same WiFi or cable network? \n- has Tv's IP address changed recently? \n\n(Error: " +
                            ex.Message + ")");
                }
                if (ex.Message.Contains("Could not resolve host"))
                {
                    Mvx.Resolve<INotification>()
                        .Notify("Connection refused: Please check if the remote is configured properly\n\n(" +
                                ex.Message + ")");
                }
                if (ex.Message.Contains("Invalid arguments"))
                {
                    Mvx.Resolve<INotification>()
                        .Notify("Connection refused: Please configure the remote properly\n\n(" + ex.Message + ")");
                }
                // A socket left connected from an earlier send is closed here, so the next key
                // press can connect again.
                if (ex.Message.Contains("Socket is already connected"))
                {
                    await client.DisconnectAsync();
                }
            }
        }

        //Converts string to bytes[]
        private byte[] GetBytes(string str)
        {
            // Copies the UTF-16 code units, two bytes per char, little-endian on typical
            // platforms.
            byte[] bytes = new byte[str.Length*2];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        //Encode string to Base 64
        private static string Base64Encode(string plainText)
        {
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(plainText));
        }

        //Searches after TV using RSSDP (SSDP) method
        public async Task<string> OdszukajIpTVAsync()
        {
            // An empty string means "no TV found" and is what callers check for.
            string wynik = "";
            try
            {
                using (var deviceLocator = new SsdpDeviceLocator())
                {
                    // With no arguments the search returns all device types. Each device's
                    // description is fetched after the duplicate check.
                    IEnumerable<DiscoveredSsdpDevice> foundDevices =
                        await deviceLocator.SearchAsync(); // Can pass search arguments here (device type, uuid). No arguments means all devices.

                    //Prevent from duplicates
                    string last_ip = "";
                    foreach (var foundDevice in foundDevices)
                    {
                        //Device wasn't found before
                        if (foundDevice.DescriptionLocation.Host != last_ip)
                        {
                            try
                            {
                                //Get device's info; a device whose description fails is passed over
                                var deviceInfo = await foundDevice.GetDeviceInfo();

                                //This if prevent from app crashing when SSDP sometimes returns null values
                                if (foundDevice.DescriptionLocation.Host != "" ||
                                    foundDevice.DescriptionLocation.DnsSafeHost != "")
                                {
                                    last_ip = foundDevice.DescriptionLocation.Host;
                                    // DnsSafeHost is used only when Host is empty.
                                    if (foundDevice.DescriptionLocation.DnsSafeHost != "" &&
                                        foundDevice.DescriptionLocation.Host == "")
                                    {
                                        last_ip = foundDevice.DescriptionLocation.DnsSafeHost;
                                    }

                                    try
                                    {
                                        //If device is a TV, then use this ip, save it and return to re-connect to device 
                                        if (deviceInfo.Manufacturer.Contains("amsun"))
                                        {
                                            _appsettings.SaveTvIp(last_ip);
                                            return last_ip;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                //Fires when host is null
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                //Exception fires when something goes wrong with app (no network etc) 
            }
            return wynik;
        }
    }
}
