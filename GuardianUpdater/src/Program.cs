/*
 * Reads config.json, hands its "Updater" section to GServerIIS.SetConfig and uses the same section
 * for NLog file logging, then forces TLS 1.2. The first command-line argument picks a mode.
 * "update" shows FrmCheck only when GServerIIS reports an update, and otherwise exits with no
 * window. "clean" and "extract" run their GServerIIS step and then continue into the normal start.
 * The normal start checks that the GuardianLocalServer process is running, starts its scheduled
 * task if not, and then opens FrmCheck.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;
using NLog;
using Microsoft.Win32.TaskScheduler;
using GuardianUpdater.Resources;
using NLog.Config;
using NLog.Targets;
using Newtonsoft.Json.Linq;

namespace GuardianUpdater
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            var path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config.json");
            JObject input = JObject.Parse(File.ReadAllText(path));
            // Only the "Updater" section is passed on, so GServerIIS and the logging keys below
            // read paths relative to that section.
            var configObj = JObject.FromObject(input["Updater"]);
            GuardianUpdater.GServerIIS.SetConfig(configObj);
            // log file setting
            string filename = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Guardian Logs", configObj["LogFile"]["FolderName"].ToString(), configObj["LogFile"]["NamePrefix"]?.ToString() + ".${shortdate}.log");
            //logger setting
            var loggingConfiguration = new LoggingConfiguration();
            var fileTarget = new FileTarget("GuardianUpdater")
            {
                FileName = filename,
                Layout = "${longdate}|${level:uppercase=true}|${threadid}|${logger} - ${message}",
                CreateDirs = true,
                Encoding = System.Text.Encoding.UTF8
            };
            //log level setting
            switch (configObj["LogFile"]["Level"].ToString().ToUpper())
            {
                // The match ignores case through ToUpper. "warn", for example, enables Warn, Error
                // and Fatal. An unknown level falls to the default and logs Fatal only.
                case "TRACE":
                    loggingConfiguration.AddRule(LogLevel.Trace, LogLevel.Fatal, fileTarget);
                    break;
                case "DEBUG":
                    loggingConfiguration.AddRule(LogLevel.Debug, LogLevel.Fatal, fileTarget);
                    break;
                case "INFO":
                    loggingConfiguration.AddRule(LogLevel.Info, LogLevel.Fatal, fileTarget);
                    break;
                case "WARN":
                    loggingConfiguration.AddRule(LogLevel.Warn, LogLevel.Fatal, fileTarget);
                    break;
                case "ERROR":
                    loggingConfiguration.AddRule(LogLevel.Error, LogLevel.Fatal, fileTarget);
                    break;
                default:
                    loggingConfiguration.AddRule(LogLevel.Fatal, LogLevel.Fatal, fileTarget);
                    break;
            }
            //apply logger
            LogManager.Configuration = loggingConfiguration;

            // This is set process-wide before any branch below makes a web request through
            // GServerIIS.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            //프로그램 실행 인수를 통해 Clean 로직을 시작함
            if (args.Length != 0)
            {
                // Both outcomes of the "update" branch return. This mode therefore never runs the
                // local server health check.
                if (args[0].ToLower() == "update")
                {
                    if (needUpdate())
                    {
                        Application.Run(new FrmCheck());
                        return;
                    }
                    else
                    {

                        // When no update is needed, the process ends here without showing a
                        // window.
                        return;
                    }
                }
                else if (args[0].ToLower() == "clean")
                {
                    GServerIIS.GetInstance().deleteTempUpdateFolder();
                }
                else if (args[0].ToLower() == "extract")
                {
                    // This reads a second argument. Passing "extract" alone throws
                    // IndexOutOfRangeException here.
                    GServerIIS.GetInstance().deleteAndMove(args[1]);
                }
            }

            // This check rethrows on failure, so an error in it ends Main before any window opens.
            checkLocalServerHealth();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmCheck());
        }

        public static void checkLocalServerHealth()
        {
            var _logger = LogManager.GetCurrentClassLogger();
            try
            {
                // Matching is by process name without the ".exe" extension. Any running instance
                // counts as healthy.
                Process[] processes = Process.GetProcessesByName("GuardianLocalServer");
                if (processes.Length == 0)
                {
                    using (TaskService ts = new TaskService())
                    {
                        Task t = ts.GetTask("GuardianLocalServer");
                        // The server is started through its Task Scheduler entry rather than
                        // launched directly.
                        t.Run();
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e.Message);
                _logger.Error(e.StackTrace);
                // The message and stack trace are logged first. The original exception then
                // reaches Main.
                throw;
            }
        }
        public static bool needUpdate()
        {
            var _logger = LogManager.GetCurrentClassLogger();
            _logger.Debug("Need update triggered");
            // The GServerIIS answer is returned unchanged and decides whether the "update" mode
            // shows FrmCheck.
            return GServerIIS.GetInstance().CheckForUpdate();
        }
    }
}
