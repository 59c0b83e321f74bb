// Stand-in for Rssdp, which no registry here serves: an SSDP search over UDP sent to the address
// in the setting SSDP_ADDRESS (host:port, default 127.0.0.1:1900), so that nothing leaves this
// machine, and device descriptions fetched over HTTP.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Rssdp
{
    public class SsdpDeviceLocator : IDisposable
    {
        private readonly UdpClient _udp = new UdpClient(0);

        // Searches for all devices and gathers the answers for a short wait.
        public async Task<IEnumerable<DiscoveredSsdpDevice>> SearchAsync()
        {
            var address = (Environment.GetEnvironmentVariable("SSDP_ADDRESS") ?? "127.0.0.1:1900").Split(':');
            var search = Encoding.ASCII.GetBytes(
                "M-SEARCH * HTTP/1.1\r\nHOST: 239.255.255.250:1900\r\nMAN: \"ssdp:discover\"\r\nMX: 1\r\nST: ssdp:all\r\n\r\n");
            await _udp.SendAsync(search, search.Length, address[0], int.Parse(address[1]));

            var devices = new List<DiscoveredSsdpDevice>();
            var wait = Task.Delay(1500);
            while (true)
            {
                var receive = _udp.ReceiveAsync();
                if (await Task.WhenAny(receive, wait) == wait)
                {
                    return devices;
                }
                var location = Encoding.ASCII.GetString(receive.Result.Buffer).Split('\n')
                    .Where(l => l.StartsWith("LOCATION:", StringComparison.OrdinalIgnoreCase))
                    .Select(l => l.Substring(9).Trim())
                    .FirstOrDefault();
                if (location != null)
                {
                    // Each reply becomes a device with only DescriptionLocation set, taken from
                    // its LOCATION header; the Rssdp library also fills in fields such as the USN
                    // and notification type.
                    devices.Add(new DiscoveredSsdpDevice { DescriptionLocation = new Uri(location) });
                }
            }
        }

        public void Dispose()
        {
            _udp.Dispose();
        }
    }

    public class DiscoveredSsdpDevice
    {
        public Uri DescriptionLocation { get; set; }

        /// <summary>
        /// Only the manufacturer is read from the description here, while the Rssdp library fills
        /// SsdpDevice from the whole description document.
        /// </summary>
        public async Task<SsdpDevice> GetDeviceInfo()
        {
            using (var http = new HttpClient())
            {
                var description = XDocument.Parse(await http.GetStringAsync(DescriptionLocation));
                return new SsdpDevice
                {
                    Manufacturer = description.Descendants().FirstOrDefault(e => e.Name.LocalName == "manufacturer")?.Value
                };
            }
        }
    }

    public class SsdpDevice
    {
        public string Manufacturer { get; set; }
    }
}
