/*
 * Talks to the update web server and carries out the self-replacing update. SetConfig fills the
 * static address and folder settings every method needs, and the single shared instance keeps the
 * version found by CheckForUpdate in tempNewVersion, which the package download and the update
 * form read afterwards. ScratchUpdateOOP downloads and unpacks the package, then launches the
 * unpacked updater with "extract" and this process ends. deleteAndMove copies the files beside the
 * running executable over a target folder and restarts that folder's updater with "clean".
 * deleteTempUpdateFolder removes the unpacked folder and restarts the scheduled task and companion
 * programs.
 */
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
        /// <summary>
        /// Created once, on first use of the class; GetInstance always returns this object, so
        /// version state set while one form is open is seen by the others.
        /// </summary>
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
        /// <summary>
        /// Must run before any other member is used. A missing "Basic" section or key makes this
        /// indexer chain throw.
        /// </summary>
        internal static void SetConfig(JObject configObj)
        {
            IISAddress = configObj["Basic"]["IISAddress"].ToString();
            RemoteFolder = configObj["Basic"]["RemoteFolder"].ToString();
            XmlDB = configObj["Basic"]["XmlDB"].ToString();
            UpdaterDir = configObj["Basic"]["UpdaterDir"].ToString();
        }
        /// <summary>
        /// CheckForUpdate sets this to the published version when that is newer, otherwise to the
        /// running version; it also names the package file, e.g. "2.0.10.100.zip".
        /// </summary>
        public string tempNewVersion;


        /// <summary>
        /// The order matters: the package is fetched while the other programs still run, they are
        /// killed only after the download succeeds, and the extraction step ends this process.
        /// </summary>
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
            // Plain concatenation with no separator, so IISAddress and RemoteFolder must carry
            // their own slashes before the file name is appended below.
            string zipUrl = url + RemoteFolder;
            string fileName = tempNewVersion + ".zip";
            string targetDir = UpdaterDir;
            if (!Directory.Exists(targetDir))
                Directory.CreateDirectory(targetDir);

            var zipPath = Path.Combine(UpdaterDir, fileName);
            try
            {
                if (Directory.Exists(zipPath))
                    Directory.Delete(zipPath);

                using WebClient wc = new WebClient();
                wc.Headers.Add("User-Agent", "Mozilla/5.0 (Windows NT 6.1; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/46.0.2490.33 Safari/537.36");
                zipUrl = zipUrl + fileName;
                wc.DownloadFile(zipUrl, zipPath);

                var uninstUrl = url + "/" + "uninstbat.txt";
                var uninstPath = AppBaseDir + "\\uninst.bat";
                wc.DownloadFile(uninstUrl, uninstPath);
            }
            catch (Exception e)
            {
                log.Error("url: " + zipUrl);
                log.Error("url: " + url+"/"+"uninstbat.txt");
                log.Error("Download Error: "+e.Message);
                log.Error(e.StackTrace);
                // Both URLs are logged before the error is rethrown, so a failed download aborts
                // the update before any process is stopped.
                throw;
            }
        }

        public void deleteAndMove(string targetDir)
        {
            //Check Updater processes
            Process[] processes = Process.GetProcessesByName("GuardianUpdater");
            // Each pass sleeps one second only while more than one updater instance is running, so
            // the wait is capped near 30 seconds and the copy goes ahead afterwards regardless.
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
            // The list is taken once from the running executable's folder, top level only, and
            // drives both the delete pass and the copy pass.
            string[] fileList = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath)); // 현재 폴더의 모든 파일 리스트

            try
            {
                foreach (string file in fileList)
                {
                    string[] pathParts = file.Split('\\', '/');
                    // Keeps only the last path segment, so "...\Extracted\a.dll" maps to targetDir
                    // + "\a.dll".
                    string destFileName = targetDir + @"\" + pathParts[pathParts.Length - 1];

                    log.Debug("target Delete: "+ destFileName);
                    // Every matching target is deleted first; a failure is logged and rethrown
                    // before anything is copied.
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
                    string[] pathParts = file.Split('\\', '/');
                    string destFileName = targetDir + @"\" + pathParts[pathParts.Length - 1];
                    string srcFileName = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + pathParts[pathParts.Length - 1];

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

            // Starts the target folder's updater with "clean" through the shell, then ends this
            // temporary copy at once.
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
            string extractedDir = UpdaterDir + "\\Extracted";
            try
            {
                if (System.IO.Directory.Exists(extractedDir))
                {
                    System.IO.Directory.Delete(extractedDir, true);
                }

                using (TaskService ts = new TaskService())
                {
                    // Any failure here or in the folder delete is logged and rethrown, so the two
                    // programs below start only when both steps succeed.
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
            // Kills every running process with each of the three listed names, without waiting for
            // them to exit.
            Process[] processes = Process.GetProcessesByName("GuardianLocalServer");
            foreach (Process p in processes)
            {
                p.Kill();
            }

            processes = Process.GetProcessesByName("GuardianManager");
            foreach (Process p in processes)
            {
                p.Kill();
            }

            processes = Process.GetProcessesByName("GuardianUpdateChecker");
            foreach (Process p in processes)
            {
                p.Kill();
            }

        }

        public void ExtractAndMove(string extractPath, string archivePath)
        {
            
            // A leftover folder is removed because ZipFile.ExtractToDirectory will not overwrite
            // existing files; that call creates the folder again.
            if (!Directory.Exists(extractPath))
                Directory.CreateDirectory(extractPath);
            else
                Directory.Delete(extractPath, true);

            //압축풀기
            ZipFile.ExtractToDirectory(archivePath, extractPath);

            Process process = new Process();
            process.StartInfo.FileName = UpdaterDir + "\\Extracted\\GuardianUpdater.exe";
            // Passes this updater's own folder, quoted so paths with spaces survive, to the
            // extracted copy.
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
                
                // Reads the manifest with DTDs ignored; only a root element named
                // GuardianForWindows is scanned, and any other root leaves newVersion null.
                reader = new XmlTextReader(IISAddress + XmlDB);
                reader.DtdProcessing = DtdProcessing.Ignore;
                reader.MoveToContent();

                string elementName = "";

                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "GuardianForWindows"))
                {
                    while (reader.Read())
                    {
                        // Remembers the latest start tag so the next text node lands in the right
                        // variable; a later "version" element overwrites an earlier one.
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
