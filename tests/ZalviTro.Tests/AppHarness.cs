using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Syncfusion.XForms.PopupLayout;
using Xunit;
using ZalviTro.Host;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalviTro.Tests
{
    /// <summary>Runs the app as the README's start command does: the API stand-in as its own process, the app on the stand-in host.</summary>
    public static class AppHarness
    {
        public static readonly int Port = int.TryParse(Environment.GetEnvironmentVariable("ZALVITRO_TEST_PORT"), out var p) ? p : 5181;
        static Process _server;
        static string _status;

        [ModuleInitializer]
        internal static void Settings()
        {
            Environment.SetEnvironmentVariable("ZALVITRO_API_URL", $"http://127.0.0.1:{Port}");
            Environment.SetEnvironmentVariable("ZALVITRO_TEST_BILLING", "1");
            AppDomain.CurrentDomain.ProcessExit += (s, e) => StopServer();
        }

        /// <summary>Starts the API stand-in with this service status (a new process when the status changes).</summary>
        public static void Server(string status = "operational")
        {
            if (_status == status && _server is { HasExited: false }) return;
            StopServer();
            var bin = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/'));
            var root = bin.Parent.Parent.Parent.Parent.Parent.FullName;
            var dll = Path.Combine(root, "stubs", "ApiServer", "bin", bin.Parent.Name, "net10.0", "ZalviTro.ApiServer.dll");
            var psi = new ProcessStartInfo("dotnet", $"\"{dll}\" --urls http://127.0.0.1:{Port}") { RedirectStandardOutput = true, RedirectStandardError = true };
            psi.Environment["ZALVITRO_SERVICE_STATUS"] = status;
            _server = Process.Start(psi);
            _server.OutputDataReceived += (s, e) => { };
            _server.BeginOutputReadLine();
            _server.BeginErrorReadLine();
            _status = status;
            for (var i = 0; i < 150; i++, Thread.Sleep(100))
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; } catch (SocketException) { }
            }
            throw new InvalidOperationException("the API stand-in did not start: " + dll);
        }

        public static void StopServer()
        {
            if (_server is { HasExited: false }) { _server.Kill(); _server.WaitForExit(); }
            _server = null;
            _status = null;
        }

        /// <summary>A new app on a new device (an empty data folder), started; `Started` holds what the start showed.</summary>
        public static HostSession Open(bool newDevice = true)
        {
            if (newDevice)
                Environment.SetEnvironmentVariable("ZALVITRO_DATA_DIR", Directory.CreateTempSubdirectory("zalvitro-test").FullName);
            foreach (var popup in SfPopupLayout.OpenPopups) popup.Dismiss(); // left open by an earlier app in this process
            var s = new HostSession(() => new ZalviTro.App.App()) { Echo = false, MaxItems = 50, Quiet = TimeSpan.FromMilliseconds(800) };
            HostServices.Register(s);
            s.OpenPopups = () => SfPopupLayout.OpenPopups;
            Started = s.Start();
            return s;
        }

        public static string Started { get; private set; }
    }
}
