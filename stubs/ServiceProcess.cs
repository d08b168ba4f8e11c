// Stand-in for Windows services (System.ServiceProcess), which Mono cannot start: a service is
// the program that a small map names for it, run from the folder of the running program as a
// process named after the service (a link SERVICE.exe to the program, started with the Mono
// launcher guardian-run apart from the caller), so Process.GetProcessesByName(service) finds it.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, StartPending, StopPending, Running }

    public class ServiceController : System.ComponentModel.Component
    {
        /// <summary>
        /// The programs that the services run, by service name.
        /// </summary>
        internal static readonly Dictionary<string, string> Programs = new Dictionary<string, string>
        {
            ["GuardianLocalServerSrvc"] = "GuardianLocalServer.exe"
        };

        private readonly string name;

        public ServiceController(string name)
        {
            if (!Programs.ContainsKey(name)) throw new InvalidOperationException("Service " + name + " was not found on computer '.'.");
            this.name = name;
        }

        public ServiceControllerStatus Status => Process.GetProcessesByName(name).Any() ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;

        public void Start()
        {
            if (Status == ServiceControllerStatus.Running) throw new InvalidOperationException("Service " + name + " is already running.");
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string link = Path.Combine(folder, name + ".exe");
            if (!File.Exists(link)) Process.Start("ln", "-s \"" + Programs[name] + "\" \"" + link + "\"").WaitForExit();
            Process.Start(new ProcessStartInfo("/bin/sh", "-c \"\\\"$0\\\" \\\"$1\\\" &\" \"" + Path.Combine(folder, "guardian-run") + "\" \"" + link + "\"") { UseShellExecute = false }).WaitForExit();
        }

        public void Stop()
        {
            if (Status != ServiceControllerStatus.Running) throw new InvalidOperationException("Service " + name + " is not running.");
            foreach (Process p in Process.GetProcessesByName(name)) p.Kill();
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            while (Status != desiredStatus)
            {
                if (watch.Elapsed > timeout) throw new System.ServiceProcess.TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(100);
            }
        }
    }

    public class TimeoutException : Exception
    {
        public TimeoutException(string message) : base(message) { }
    }
}
