// Stand-in for the TaskScheduler package (Microsoft.Win32.TaskScheduler), which needs the
// Windows Task Scheduler and fails under Mono: running a scheduled task starts the program that
// the task's name maps to, from the folder of the running program. As on Windows, the program
// runs apart from the caller (through a shell that leaves at once, with the Mono launcher
// guardian-run), so the caller finds it by name like any other process.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Microsoft.Win32.TaskScheduler
{
    public class TaskService : IDisposable
    {
        /// <summary>
        /// The programs that the scheduled tasks run, by task name.
        /// </summary>
        internal static readonly Dictionary<string, string> Programs = new Dictionary<string, string>
        {
            ["GuardianLocalServer"] = "GuardianLocalServer.exe"
        };

        public Task GetTask(string taskPath) => Programs.ContainsKey(taskPath) ? new Task(Programs[taskPath]) : null;

        public void Dispose() { }
    }

    public class Task
    {
        private readonly string program;

        internal Task(string program)
        {
            this.program = program;
        }

        public void Run()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            Process.Start(new ProcessStartInfo("/bin/sh", "-c \"\\\"$0\\\" \\\"$1\\\" &\" \"" + Path.Combine(folder, "guardian-run") + "\" \"" + Path.Combine(folder, program) + "\"") { UseShellExecute = false }).WaitForExit();
        }
    }
}
