using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.ServiceHelper
{
    /// <summary>
    /// Starts the update-server stand-in (copied beside the tests) on a free loopback port, serving
    /// its sample update descriptions and storing uploads in a temporary folder.
    /// </summary>
    public class UpdateServer : IDisposable
    {
        private readonly Process process;
        public readonly string Url;
        public readonly string Root;
        public readonly string Uploads = Path.Combine(Path.GetTempPath(), "svc-uploads-" + Guid.NewGuid().ToString("N"));

        public UpdateServer()
        {
            string dir = Path.Combine(Path.GetDirectoryName(typeof(UpdateServer).Assembly.Location), "update-server");
            Root = Path.Combine(dir, "updates");
            ProcessStartInfo psi = new ProcessStartInfo("python3", string.Format("\"{0}\" 0 \"{1}\" \"{2}\"", Path.Combine(dir, "server.py"), Root, Uploads));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            process = Process.Start(psi);
            process.BeginErrorReadLine();
            Url = "http://127.0.0.1:" + process.StandardOutput.ReadLine().Split(' ')[2];
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
