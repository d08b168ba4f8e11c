/*
 * Starts the utility by reading config.json next to the executable and handing the whole object to
 * GServer. Its MFAUtils section then sets up a daily NLog file target and its level rule, and TLS
 * 1.2 is forced for web requests. If another process with the same name is already running, it
 * quits; otherwise it installs CloseMessageFilter and runs the form picked by the first argument.
 * Only PROVIDER mode stores its form in m_QRCodeForm, which the filter closes. Any exception is
 * logged and rethrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Text;
using System.Net;
using NLog;
using NLog.Config;
using NLog.Targets;
using Newtonsoft.Json.Linq;

namespace MFAUtils
{
    static class Program
    {
        /// <summary>
        /// Null unless Main ran in PROVIDER mode.
        /// </summary>
        static QRCodeForm m_QRCodeForm;

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        class CloseMessageFilter : IMessageFilter
        {
            /// <summary>
            /// Runs before dispatch for each message of the application loop, and returning true
            /// drops the message. A message with id 0x0010 is always dropped, and it first closes
            /// the provider form when there is one.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == 0x0010)
                {
                    if (m_QRCodeForm != null) m_QRCodeForm.Close();
                    return true;
                }
                return false;
            }
        }
        
        [STAThread]
        static void Main(string[] args)
        {
            try
            {

                // Load config file
                string path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config.json");
                // A missing file or malformed JSON throws here, reaching the catch below before
                // any logging rule is applied.
                JObject config = JObject.Parse(File.ReadAllText(path));
                GServer.SetConfig(config);
                config = JObject.FromObject(config["MFAUtils"]);

                // With FolderName "QR" and NamePrefix "mfa" this yields <exe dir>\Guardian
                // Logs\QR\mfa.${shortdate}.log, and NLog fills in the date, so each day gets its
                // own file.
                string targetPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Guardian Logs", config["LogFile"]["FolderName"].ToString(),config["LogFile"]["NamePrefix"]+".${shortdate}.log");

                var configuration = new LoggingConfiguration();
                var logfile = new FileTarget("GuardianMFA")
                {
                    FileName = targetPath,
                    CreateDirs = true,
                    Layout = "${longdate}|${level:uppercase=true}|${threadid}|${logger} - ${message}",
                    Encoding = System.Text.Encoding.UTF8
                };

                // The value is upper-cased first, so "warn" selects WARN and Warn, Error and Fatal
                // entries are written.
                switch (config["LogFile"]["Level"].ToString().ToUpper())
                {
                    case "TRACE":
                        configuration.AddRule(LogLevel.Trace, LogLevel.Fatal, logfile);
                        break;
                    case "DEBUG":
                        configuration.AddRule(LogLevel.Debug, LogLevel.Fatal, logfile);
                        break;
                    case "INFO":
                        configuration.AddRule(LogLevel.Info, LogLevel.Fatal, logfile);
                        break;
                    case "WARN":
                        configuration.AddRule(LogLevel.Warn, LogLevel.Fatal, logfile);
                        break;
                    case "ERROR":
                        configuration.AddRule(LogLevel.Error, LogLevel.Fatal, logfile);
                        break;
                    // An unknown level logs only Fatal entries.
                    default:
                        configuration.AddRule(LogLevel.Fatal, LogLevel.Fatal, logfile);
                        break;
                }
                
                // Apply config           
                LogManager.Configuration = configuration;

                //Use TLS 1.2 protocol
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // Prevent from running multiple instance
                string thisprocessname = Process.GetCurrentProcess().ProcessName;

                // The count includes this process, so more than one means another instance exists,
                // and Main returns before any window appears.
                if (Process.GetProcesses().Count(p => p.ProcessName == thisprocessname) > 1) return;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.AddMessageFilter(new CloseMessageFilter());

                // With no argument, the QRCodeForm encodes a fallback address. A first argument
                // other than PROVIDER, OTP or GUARDIANID runs no form, and the process ends.
                if (args.Length < 1)
                {                  
                    Application.Run(new QRCodeForm(args));
                } else if (args[0].ToUpper() == "PROVIDER")
                {
                    m_QRCodeForm = new QRCodeForm(args);
                    Application.Run(m_QRCodeForm);
                } else if (args[0].ToUpper() == "OTP")
                {
                    Application.Run(new OTPForm());
                } else if (args[0].ToUpper() == "GUARDIANID")
                {
                    Application.Run(new SelectUserKey());
                }
            }
            catch (Exception ex)
            {
                // Logs message and stack trace, then rethrows so the failure still ends the
                // process.
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error(ex.Message);
                logger.Error(ex.StackTrace);

                throw;
            }
            
        }
    }
}
