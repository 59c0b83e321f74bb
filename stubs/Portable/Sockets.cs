// Stand-in for Sockets.Plugin (rda.SocketsForPCL), which no registry here serves: a TCP client
// over System.Net.Sockets that keeps the system's failure messages, but for those two that the
// plugin words its own way: a host that does not resolve and an empty address.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Sockets.Plugin
{
    public class TcpSocketClient
    {
        private TcpClient _client;

        public Stream WriteStream { get; private set; }

        // Each connect takes a new socket, so the one instance connects again after a disconnect.
        public async Task ConnectAsync(string address, int port)
        {
            _client?.Dispose();
            _client = new TcpClient();
            try
            {
                await _client.ConnectAsync(address, port);
            }
            catch (ArgumentException)
            {
                throw new ArgumentException("Invalid arguments");
            }
            catch (SocketException e) when (e.SocketErrorCode == SocketError.HostNotFound
                || e.SocketErrorCode == SocketError.TryAgain || e.SocketErrorCode == SocketError.NoData)
            {
                throw new Exception("Could not resolve host '" + address + "'");
            }
            WriteStream = _client.GetStream();
        }

        public Task DisconnectAsync()
        {
            _client.Dispose();
            return Task.CompletedTask;
        }
    }
}
