using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace PRINOLIA.Tests
{
    /// <summary>
    /// A socat pty pair with the stand-in hub (HubDevice) on its far end; the form's end is PORT.
    /// The test host needs stubs/ptyshim.so in LD_PRELOAD, and hands it on to the hub.
    /// </summary>
    public class HubFixture : IDisposable
    {
        public const string PORT = "/dev/ttyUSB91";
        private const string HUB_PORT = "/tmp/ttyHUB91";
        private readonly Process socat;
        private Process hub;

        public HubFixture()
        {
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + PORT + " pty,raw,echo=0,link=" + HUB_PORT);
            for (int i = 0; i < 100 && !File.Exists(HUB_PORT); i++)
            {
                Thread.Sleep(50);
            }
        }

        public void StartHub()
        {
            if (hub != null && !hub.HasExited)
            {
                return;
            }
            ManualResetEvent listening = new ManualResetEvent(false);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HubDevice.exe");
            hub = new Process { StartInfo = new ProcessStartInfo("mono", exe + " " + HUB_PORT) { UseShellExecute = false, RedirectStandardOutput = true } };
            hub.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) listening.Set(); };
            hub.Start();
            hub.BeginOutputReadLine();
            if (!listening.WaitOne(10000))
            {
                throw new InvalidOperationException("HubDevice did not start");
            }
        }

        public void StopHub()
        {
            if (hub != null && !hub.HasExited)
            {
                hub.Kill();
                hub.WaitForExit();
            }
        }

        public void Dispose()
        {
            StopHub();
            // SIGTERM, so that socat removes its links.
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
        }
    }
}
