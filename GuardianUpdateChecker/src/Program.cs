/*
 * Reads config.json from the executable's folder, passes the whole parsed object to
 * GServer.SetConfig, and sets up daily NLog file logging from the "UpdateChecker" section before
 * running FormMain. The steps run in a fixed order, so logging is active before the form starts.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NLog;
using NLog.Config;
using NLog.Targets;
using Newtonsoft.Json.Linq;

namespace GuardianUpdateChecker
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config.json");
            JObject config = JObject.Parse(File.ReadAllText(path));
            // This runs before logging is configured. An exception from a missing or malformed
            // config.json is therefore not written to the log file.
            GServer.SetConfig(config);
            var configObj = JObject.FromObject(config["UpdateChecker"]);
            // log file setting
            string filename = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Guardian Logs", configObj["LogFile"]["FolderName"].ToString(), configObj["LogFile"]["NamePrefix"]?.ToString() + ".${shortdate}.log");
            var loggingConfiguration = new LoggingConfiguration();
            // NLog resolves ${shortdate} on each write, so a new file starts every day. CreateDirs
            // builds the "Guardian Logs\<FolderName>" folders when they are missing. A missing
            // NamePrefix becomes null, which leaves a name of only ".<date>.log".
            var fileTarget = new FileTarget("GuardianUpdateChecker")
            {
                FileName = filename,
                Layout = "${longdate}|${level:uppercase=true}|${threadid}|${logger} - ${message}",
                CreateDirs = true,
                Encoding = Encoding.UTF8
            };
            //log level setting
            switch (configObj["LogFile"]["Level"].ToString().ToUpper())
            {
                // The level text is upper-cased, so matching ignores case. Each case enables its
                // level through Fatal: "debug" enables Debug, Info, Warn, Error and Fatal. Any
                // unrecognized text logs Fatal only.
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
            // This is applied before Application.Run, so logging from the form goes to the file
            // target.
            LogManager.Configuration = loggingConfiguration;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
