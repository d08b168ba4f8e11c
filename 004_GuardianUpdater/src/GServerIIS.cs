using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml;
using Microsoft.Win32.TaskScheduler;
using GuardianUpdater.Resources;
using Newtonsoft.Json.Linq;
using NLog;
using System.Windows.Forms;

namespace GuardianUpdater
{
    public class GServerIIS
    {
        private static GServerIIS _server = new GServerIIS();
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        private static string IISAddress;
        private static string RemoteFolder;
        private static string XmlDB;
        private static string UpdaterDir;
        public static GServerIIS GetInstance()
        {
            return _server;
        }
        internal static void SetConfig(JObject configObj)
        {
            IISAddress = configObj["Basic"]["IISAddress"].ToString();
            RemoteFolder = configObj["Basic"]["RemoteFolder"].ToString();
            XmlDB = configObj["Basic"]["XmlDB"].ToString();
            UpdaterDir = configObj["Basic"]["UpdaterDir"].ToString();
        }
        public string tempNewVersion;


        public void ScratchUpdateOOP()
        {
            downloadZipFile();
            StopExistingTasks();
            ExtractAndMove(UpdaterDir + @"\Extracted", UpdaterDir + @"\" + tempNewVersion + ".zip");
        }

        public void downloadZipFile()
        {
            var AppBaseDir = Path.GetDirectoryName(Application.ExecutablePath);
            string url = IISAddress;
            string url1 = url + RemoteFolder;
            string fileName = tempNewVersion + ".zip";
            string targetDir = UpdaterDir;
            if (!Directory.Exists(targetDir))
                Directory.CreateDirectory(targetDir);

            var FullName = Path.Combine(UpdaterDir, fileName);
            try
            {
                if (Directory.Exists(FullName))
                    Directory.Delete(FullName);

                using WebClient wc = new WebClient();
                wc.Headers.Add("User-Agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/46.0.2490.33 Safari/537.36");
                url1 = url1 + fileName;
                wc.DownloadFile(url1, FullName);

                var url11 = url + "/" + "uninstbat.txt";
                var Fulluninst = AppBaseDir + "\\uninst.bat";
                wc.DownloadFile(url11, Fulluninst);
            }
            catch (Exception e)
            {
                log.Error("url: " + url1);
                log.Error("url: " + url+"/"+"uninstbat.txt");
                log.Error("Download Error: "+e.Message);
                log.Error(e.StackTrace);
                throw;
            }
        }

        public void deleteAndMove(string targetDir)
        {
            //Check Updater processes
            Process[] processes = Process.GetProcessesByName("GuardianUpdater");
            for (int i = 0; i < 30; i++)
            {
                if (processes.Length > 1)
                {
                    log.Debug("There are " + processes.Length + " Updater instances on " + i);
                    Thread.Sleep(1000);
                    processes = Process.GetProcessesByName("GuardianUpdater");
                }
            }
            log.Debug("Start to cleaning");
            string[] fileList = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath)); // 현재 폴더의 모든 파일 리스트

            try
            {
                foreach (string file in fileList)
                {
                    string[] folder = file.Split('\\', '/');
                    string destFileName = targetDir + @"\" + folder[folder.Length - 1];

                    log.Debug("target Delete: "+ destFileName);
                    File.Delete(destFileName);
                }

            }
            catch (Exception ee)
            {
                log.Error(ee.Message);
                log.Error(ee.StackTrace);
                throw;
            }
            log.Debug("Finished Deleting");

            try
            {
                foreach (string file in fileList)
                {
                    string[] folder = file.Split('\\', '/');
                    string destFileName = targetDir + @"\" + folder[folder.Length - 1];
                    string srcFileName = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + folder[folder.Length - 1];

                    log.Debug("src File: " + srcFileName);
                    log.Debug("dest File: " + destFileName);
                    File.Copy(srcFileName, destFileName, true);
                }

            }
            catch (Exception ee)
            {
                log.Error(ee.Message);
                log.Error(ee.StackTrace);
                throw;
            }
            log.Debug("Finished Moving");

            Process process = new Process();
            process.StartInfo.FileName = targetDir + "\\GuardianUpdater.exe";
            process.StartInfo.Arguments = "clean";
            process.StartInfo.UseShellExecute = true;
            process.Start();
            log.Debug("Attempt to run: updater from " + targetDir + "\\GuardianUpdater.exe");

            log.Debug("Going to kill the Temporary updater");
            Application.Exit();
            System.Environment.Exit(0);
        }

        public void deleteTempUpdateFolder()
        {
            string logPath = UpdaterDir + "\\Extracted";
            try
            {
                if (System.IO.Directory.Exists(logPath))
                {
                    System.IO.Directory.Delete(logPath, true);
                }

                using (TaskService ts = new TaskService())
                {
                    Task t = ts.GetTask("GuardianLocalServer");
                    t.Run();
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                log.Error(e.StackTrace);
                throw;
            }

            Process.Start(Path.GetDirectoryName(Application.ExecutablePath)+"\\GuardianUpdateChecker.exe");
            Process.Start(Path.GetDirectoryName(Application.ExecutablePath)+"\\GuardianManager.exe");
        }

        public void StopExistingTasks()
        {
            Process[] processes2 = Process.GetProcessesByName("GuardianLocalServer");
            foreach (Process p in processes2)
            {
                p.Kill();
            }

            processes2 = Process.GetProcessesByName("GuardianManager");
            foreach (Process p in processes2)
            {
                p.Kill();
            }

            processes2 = Process.GetProcessesByName("GuardianUpdateChecker");
            foreach (Process p in processes2)
            {
                p.Kill();
            }

        }

        public void ExtractAndMove(string srcDir, string srcArcv)
        {
            
            var extractPath = srcDir;
            if (!Directory.Exists(extractPath))
                Directory.CreateDirectory(extractPath);
            else
                Directory.Delete(extractPath, true);

            //압축풀기
            ZipFile.ExtractToDirectory(srcArcv, extractPath);

            Process process = new Process();
            var AppBaseDir = Path.GetDirectoryName(Application.ExecutablePath);
            process.StartInfo.FileName = UpdaterDir + "\\Extracted\\GuardianUpdater.exe";
            process.StartInfo.Arguments = "extract \"" + Path.GetDirectoryName(Application.ExecutablePath) + "\"";
            process.StartInfo.UseShellExecute = true;
            process.Start();

            log.Debug("Going to kill the Main updater");
            Application.Exit();
            System.Environment.Exit(0);
            log.Debug("Main updater closed");
        }

        public bool CheckForUpdate()
        {
            Version newVersion = null;
            string url = "";

            XmlTextReader reader = null;

            try
            {
                
                reader = new XmlTextReader(IISAddress + XmlDB);
                reader.DtdProcessing = DtdProcessing.Ignore;
                reader.MoveToContent();

                string elementName = "";

                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "GuardianForWindows"))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                            elementName = reader.Name;
                        else
                        {
                            if ((reader.NodeType == XmlNodeType.Text) && (reader.HasValue))
                            {
                                switch (elementName)
                                {
                                    case "version":
                                        newVersion = new Version(reader.Value);
                                        break;
                                    case "url":
                                        url = reader.Value;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                log.Error(e.StackTrace);
                throw;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            Version updaterVersion = Assembly.GetExecutingAssembly().GetName().Version;

            if (updaterVersion.CompareTo(newVersion) < 0)
            {
                tempNewVersion = newVersion.ToString();
                return true;
            }
            else
            {
                tempNewVersion = updaterVersion.ToString();
                return false;
            }
        }
    }
}
