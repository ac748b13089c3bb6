using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Backend.Net48.Tests.Ssrs
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 that records each request (SOAP action, query and body) and
    /// answers every one with the same reply.
    /// </summary>
    public sealed class ReportServerDouble : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public ReportServerDouble(string contentType, string reply)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/ReportServer";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            Task.Run(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = _listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    using (var body = new StreamReader(context.Request.InputStream))
                    {
                        lock (Requests)
                        {
                            Requests.Add(Tuple.Create(context.Request.Headers["SOAPAction"], context.Request.Url.Query, body.ReadToEnd()));
                        }
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.ContentType = contentType;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
        }

        public string Url { get; private set; }

        public List<Tuple<string, string, string>> Requests { get; } = new List<Tuple<string, string, string>>();

        public static string SoapReply(string body)
        {
            return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + body + "</s:Body></s:Envelope>";
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
