using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RalroNo.Tests
{
    /// <summary>
    /// The stand-ins of the repository's stubs/ folder, started by the tests on free loopback ports.
    /// </summary>
    public static class StandIns
    {
        /// <summary>
        /// The stubs folder, found from the test assembly's folder upwards.
        /// </summary>
        public static string Folder { get; } = FindFolder();

        private static string FindFolder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(dir, "stubs");
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Runs a script of stubs/ (a path below it) with program, e.g. python3.
        /// </summary>
        public static Process Start(string program, string script, string arguments, bool readOutput = true)
        {
            return Process.Start(new ProcessStartInfo(program, "\"" + Path.Combine(Folder, script) + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = readOutput
            });
        }

        /// <summary>
        /// Waits until something listens on the port, tries times 100 ms at the most.
        /// </summary>
        public static void WaitForPort(int port, int tries)
        {
            for (int i = 0; i < tries; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
