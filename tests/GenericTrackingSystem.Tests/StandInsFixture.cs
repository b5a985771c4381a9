/*
 * Picks two free loopback ports, launches StandIns.exe under mono with one listener on each and
 * fixed token credentials, and blocks until the process prints its ready line. Tests read the
 * ports and URLs from the properties; Dispose kills the process if it is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace GenericTrackingSystem.Tests
{
    /// <summary>Starts the stand-in servers of stubs/ (as the README start does) on free loopback ports.</summary>
    public sealed class StandInsFixture : IDisposable
    {
        /// <summary>
        /// Passed on the command line to the token listener, so tests can sign in to it with these
        /// values.
        /// </summary>
        public const string SecureTokenUser = "token-client";
        public const string SecureTokenPassword = "token-secret";

        private readonly Process _process;

        public StandInsFixture()
        {
            // The ports are chosen before the start because the process learns them only from its
            // arguments.
            SecureTokenPort = FreePort();
            KeystonePort = FreePort();
            _process = Start($"--securetoken 127.0.0.1:{SecureTokenPort} --securetoken-user {SecureTokenUser} --securetoken-password {SecureTokenPassword}"
                + $" --keystone 127.0.0.1:{KeystonePort}");
        }

        /// <summary>Starts StandIns.exe with the arguments and waits until it is ready.</summary>
        public static Process Start(string arguments)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandIns.exe");
            // Standard output is redirected so the ready line can be read; the path is quoted to
            // survive spaces in the base directory.
            var process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {arguments}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Blocks on the first output line; any other text, or null when the process ends
            // first, throws.
            var ready = process.StandardOutput.ReadLine();
            if (ready != "stand-ins ready")
                throw new InvalidOperationException("the stand-ins did not start: " + ready);
            return process;
        }

        public int SecureTokenPort { get; }

        public string SecureTokenUrl => $"http://127.0.0.1:{SecureTokenPort}/";

        public int KeystonePort { get; }

        /// <summary>The Keystone login stand-in, signing in the users of its default keystone-users.json.</summary>
        public string KeystoneUrl => $"http://127.0.0.1:{KeystonePort}/";

        public static int FreePort()
        {
            // Port 0 lets the system assign a free port, which is read back from LocalEndpoint
            // before the listener is released.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // The HasExited check keeps Kill from being called on a process that has already
            // ended.
            if (!_process.HasExited)
                _process.Kill();
            _process.Dispose();
        }
    }
}
