// Stands in for the game's server: listens on 127.0.0.1 and sends every client back what it receives.
// Started on its own by GameServer.csproj beside it (the port is the first argument).
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
    public sealed class EchoServer : IDisposable
    {
        readonly TcpListener m_Listener;

        public int Port { get; }

        // Port 0 takes a free port.
        public EchoServer(int port = 0)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            Task.Run(AcceptLoop);
        }

        async Task AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var client = await m_Listener.AcceptTcpClientAsync().ConfigureAwait(false);
                    _ = Task.Run(() => Echo(client));
                }
            }
            catch (Exception) { }
        }

        static async Task Echo(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var buffer = new byte[4096];
                try
                {
                    int n;
                    while ((n = await stream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) > 0)
                        await stream.WriteAsync(buffer, 0, n).ConfigureAwait(false);
                }
                catch (Exception) { }
            }
        }

        public void Dispose() => m_Listener.Stop();

        // Serves on the port given until the process is stopped.
        public static int Main(string[] args)
        {
            var server = new EchoServer(args.Length > 0 ? int.Parse(args[0]) : 0);
            Console.WriteLine("echo server on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
