using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace VelneRio.Planner.Tests
{
    /// <summary>
    /// HttpListener on 127.0.0.1 that answers every request with Answer and keeps the requests
    /// </summary>
    sealed class LocalServer : IDisposable
    {
        HttpListener listener = new HttpListener();
        public List<HttpListenerRequest> Requests = new List<HttpListenerRequest>();
        public byte[] Answer;
        public string Url = $"http://127.0.0.1:{FreePort()}/";

        public LocalServer(byte[] answer)
        {
            Answer = answer;
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    Requests.Add(context.Request);
                    context.Response.OutputStream.Write(Answer, 0, Answer.Length);
                    context.Response.Close();
                }
            });
        }

        /// <summary>
        /// A port on 127.0.0.1 that nothing listens on
        /// </summary>
        public static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        public void Dispose() => listener.Close();
    }
}
