// Stand-in for the TV: listens on 127.0.0.1 TCP 55000 and prints each frame that it gets, decoded;
// answers SSDP searches on SSDP_ADDRESS (host:port, default 127.0.0.1:1900) with the location of a
// device description that it serves over HTTP on 127.0.0.1, naming the manufacturer given as the
// first argument.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Tv
{
    public sealed class TvStandIn : IDisposable
    {
        private readonly TcpListener _remote = new TcpListener(IPAddress.Loopback, 55000);
        private readonly TcpListener _http = new TcpListener(IPAddress.Loopback, 0);
        private readonly UdpClient _ssdp;
        private readonly string _manufacturer;
        private readonly Action<string> _print;

        public TvStandIn(string manufacturer, IPEndPoint ssdpAddress, Action<string> print)
        {
            _manufacturer = manufacturer;
            _print = print;
            _ssdp = new UdpClient(ssdpAddress);
            _remote.Start();
            _http.Start();
            _ = ReceiveFrames();
            _ = AnswerSearches();
            _ = ServeDescription();
        }

        public static void Main(string[] args)
        {
            var ssdpAddress = (Environment.GetEnvironmentVariable("SSDP_ADDRESS") ?? "127.0.0.1:1900").Split(':');
            var manufacturer = args.Length > 0 ? args[0] : "Samsung Electronics";
            new TvStandIn(manufacturer, new IPEndPoint(IPAddress.Parse(ssdpAddress[0]), int.Parse(ssdpAddress[1])), Console.WriteLine);
            Console.WriteLine("TV on 127.0.0.1:55000, SSDP on " + string.Join(":", ssdpAddress) + ", manufacturer " + manufacturer);
            Thread.Sleep(Timeout.Infinite);
        }

        // One connection after another, each read to its end.
        private async Task ReceiveFrames()
        {
            while (true)
            {
                using (var client = await _remote.AcceptTcpClientAsync())
                {
                    var data = new MemoryStream();
                    await client.GetStream().CopyToAsync(data);
                    var text = Encoding.UTF8.GetString(data.ToArray());
                    for (var position = 0; position < text.Length;)
                    {
                        _print(Decode(text, ref position));
                    }
                }
            }
        }

        // A 0 char, the app string and the payload, each behind a 2-byte length; the pairing
        // payload is "d", 0 and three Base64 fields, the key payload three 0 chars and one.
        private static string Decode(string text, ref int position)
        {
            position++;
            var app = Field(text, ref position);
            var payload = Field(text, ref position);
            var at = 3;
            if (payload[0] != 'd')
            {
                return app + ": key " + Base64(Field(payload, ref at));
            }
            at = 2;
            return app + ": pairing ip " + Base64(Field(payload, ref at)) + ", mac " + Base64(Field(payload, ref at))
                + ", name " + Base64(Field(payload, ref at));
        }

        private static string Field(string text, ref int position)
        {
            var length = text[position] + (text[position + 1] << 8);
            position += 2 + length;
            return text.Substring(position - length, length);
        }

        private static string Base64(string field)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(field));
        }

        private async Task AnswerSearches()
        {
            while (true)
            {
                var search = await _ssdp.ReceiveAsync();
                if (Encoding.ASCII.GetString(search.Buffer).StartsWith("M-SEARCH"))
                {
                    var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=1800\r\nST: upnp:rootdevice\r\n"
                        + "USN: uuid:tv-stand-in::upnp:rootdevice\r\nLOCATION: http://" + _http.LocalEndpoint + "/description.xml\r\n\r\n");
                    await _ssdp.SendAsync(answer, answer.Length, search.RemoteEndPoint);
                }
            }
        }

        private async Task ServeDescription()
        {
            while (true)
            {
                using (var client = await _http.AcceptTcpClientAsync())
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream);
                    while (!string.IsNullOrEmpty(await reader.ReadLineAsync()))
                    {
                    }
                    var body = "<?xml version=\"1.0\"?><root xmlns=\"urn:schemas-upnp-org:device-1-0\"><device>"
                        + "<deviceType>urn:schemas-upnp-org:device:MediaRenderer:1</deviceType><friendlyName>TV</friendlyName>"
                        + "<manufacturer>" + SecurityElement.Escape(_manufacturer) + "</manufacturer></device></root>";
                    var response = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\nContent-Length: "
                        + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body);
                    await stream.WriteAsync(response, 0, response.Length);
                }
            }
        }

        public void Dispose()
        {
            _remote.Stop();
            _http.Stop();
            _ssdp.Dispose();
        }
    }
}
