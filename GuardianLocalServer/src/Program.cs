/*
 * Starts the local server from a config.json file stored beside the executable. The whole config
 * goes to Server.SetConfig before the server instance is fetched. The LocalServer.LogFile section
 * sets up a single NLog file target. The server is then bound and run, and any failure is logged
 * and rethrown.
 */
using NLog;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using NLog.Config;
using NLog.Targets;

namespace GuardianLocalServer
{
    class Program
    {
        public static string InstallationFolder;
        [STAThread]
        static void Main(string[] args)
        {
            // The path is resolved against the executable's folder, not the working directory. A
            // missing file or invalid JSON throws here, before logging exists, so that failure is
            // never logged.
            var config_file = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config.json");
            var tokens = JObject.Parse(File.ReadAllText(config_file));
            Server.SetConfig(tokens);
            var local = JObject.FromObject(tokens["LocalServer"]);

            if (args.Length > 0)
            {
                // With no arguments, InstallationFolder stays null.
                InstallationFolder = args[0];
            }

            // Example: FolderName "Srv" and NamePrefix "local" give "Guardian
            // Logs/Srv/local.${shortdate}.log", which rolls to a new file each day. A missing
            // NamePrefix concatenates as empty, giving ".${shortdate}.log".
            var log_file = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Guardian Logs", local["LogFile"]["FolderName"].ToString(), local["LogFile"]["NamePrefix"]?.ToString() + ".${shortdate}.log");
            // Set NLog's configuration
            var config = new LoggingConfiguration();
            FileTarget logfile = new FileTarget("GuardianLocalServer")
            {
                FileName = log_file,
                Layout = @"${longdate}|${level:uppercase=true}|${threadid}|${logger} - ${message}",
                CreateDirs = true,
                Encoding = Encoding.UTF8
            };
            // Set the logging level (TRACE, DEBUG, INFO, ERROR)
            switch (local["LogFile"]["Level"].ToString().ToUpper())
            {
                // Matching is case-insensitive because of ToUpper. Each case sends its level and
                // everything above it, up to Fatal, to the file. For example, "info" logs Info,
                // Warn, Error and Fatal.
                case "TRACE":
                    config.AddRule(LogLevel.Trace, LogLevel.Fatal, logfile);
                    break;
                case "DEBUG":
                    config.AddRule(LogLevel.Debug, LogLevel.Fatal, logfile);
                    break;
                case "INFO":
                    config.AddRule(LogLevel.Info, LogLevel.Fatal, logfile);
                    break;
                case "WARN":
                    config.AddRule(LogLevel.Warn, LogLevel.Fatal, logfile);
                    break;
                case "ERROR":
                    config.AddRule(LogLevel.Error, LogLevel.Fatal, logfile);
                    break;
                // Any unrecognised level logs only fatal messages.
                default:
                    config.AddRule(LogLevel.Fatal, LogLevel.Fatal, logfile);
                    break;
            }
            LogManager.Configuration = config;
            LogManager.AutoShutdown = false;
            var log = NLog.LogManager.GetCurrentClassLogger();
            try
            {
                Server localserver = Server.GetInstance();
                // Bind runs before Run, and both sit inside the try so their exceptions get
                // logged.
                localserver.Bind();
                localserver.Run();
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                log.Error(e.StackTrace);
                // A bare throw keeps the original stack trace, and the process still ends with the
                // exception.
                throw;
            }
        }
    }
}
