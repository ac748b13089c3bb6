/*
 * Starts the services program as a separate dotnet process on a free loopback port and blocks
 * until that port accepts connections. Url then points at the program's ReportServer path. Dispose
 * kills the process and waits for it to exit, so each instance must be disposed to stop its
 * process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Backend.Net48.Tests.Ssrs
{
    /// <summary>
    /// The stand-in services of stubs/StandInServices (built with this project), run on a free
    /// port of 127.0.0.1 for the tests of a class; Url is its SSRS report server.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private readonly Process _process;

        public StandInServer()
        {
            // Binding to port 0 lets the operating system pick a free port. The listener is
            // stopped at once so the started process can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/ReportServer";
            var output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
            // The path climbs five folders up from the test output folder. It reuses the name of
            // the output folder's parent to pick the matching build of the program.
            string program = Path.Combine(output.FullName, "../../../../../stubs/StandInServices/bin", output.Parent.Name, "net10.0/StandInServices.dll");
            _process = Process.Start(new ProcessStartInfo("dotnet", "\"" + program + "\" --urls http://127.0.0.1:" + port) { UseShellExecute = false });
            // Polls every 100 ms, and a successful connect breaks out of the loop. A
            // SocketException is swallowed only while the process is alive and less than 30
            // seconds have passed; after that it propagates and fails the constructor.
            for (var started = Stopwatch.StartNew(); ; Thread.Sleep(100))
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) break;
                }
                catch (SocketException) when (!_process.HasExited && started.Elapsed < TimeSpan.FromSeconds(30))
                {
                }
            }
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
            _process.Dispose();
        }
    }
}
