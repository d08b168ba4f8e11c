/*
 * These tests run the updater against the test feed, both in this process with its windows checked
 * directly and as installed copies on separate X displays controlled through xdotool. Processes
 * are matched by their program's path under a given folder, so the copies of a test are told apart
 * from the tests' own processes. The full update test zips the installed files with a marker file
 * as the new version, then checks that the files were copied, the programs restarted and the work
 * folder cleaned.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GuardianUpdater;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class UpdaterTests
    {
        private static Assembly Updater => typeof(GServerIIS).Assembly;

        /// <summary>
        /// A window that opens from now on; the tray program's balloons in this process aside.
        /// </summary>
        private static T NewWindow<T>(double seconds = 20) where T : Form
        {
            var before = Application.OpenForms.OfType<T>().ToList();
            // The checker's balloon windows also open in this process, so they are never taken for
            // the window being waited for.
            return Env.Wait(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => !before.Contains(f) && f.Visible && f.GetType().Name != "BalloonWindow"), seconds);
        }

        /// <summary>
        /// The processes of this name whose program file lies in the folder.
        /// </summary>
        private static Process[] Running(string name, string folder) =>
            Process.GetProcessesByName(name).Where(p => Program(p).StartsWith(folder.TrimEnd('/') + "/")).ToArray();

        /// <summary>
        /// The .exe file a process runs: the launcher's first argument.
        /// </summary>
        private static string Program(Process p)
        {
            try
            {
                // Index 0 of the command line is the launcher and index 1 is the .exe it runs;
                // backslashes become slashes so the path compares with Linux paths.
                return File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0')[1].Replace('\\', '/');
            }
            catch (Exception)
            {
                return "";
            }
        }

        [Fact]
        public void P1_AnUpdateWindowShowsBothVersionsWhenTheFeedIsNewer()
        {
            UpdateCheckerTests.Checker();
            Env.Feed("9.1.0.0");
            // The wait starts before the updater so its list of already open forms is taken first.
            var shown = System.Threading.Tasks.Task.Run(() => NewWindow<FrmUpdate>());
            Env.RunMain(Updater, "update");
            FrmUpdate window = shown.Result;
            Assert.NotNull(window);
            Assert.Equal("9.1.0.0", Env.Field<MetroLabel>(window, "LatestVersionVal").Text);
            Assert.Equal("1.0.0.0", Env.Field<MetroLabel>(window, "LocalVersionVal").Text);
        }

        [Fact]
        public void P1_P4_WithoutArgumentsTheLocalServerTaskRunsAndAnUpToDateWindowShows()
        {
            UpdateCheckerTests.Checker();
            Env.Feed("1.0.0.0");
            // Without arguments the updater starts the local server task and then shows that the
            // version is up to date.
            var shown = System.Threading.Tasks.Task.Run(() => NewWindow<FrmNoUpdate>());
            Env.RunMain(Updater);
            FrmNoUpdate window = shown.Result;
            Assert.NotNull(window);
            Assert.Equal("Guardian is up to date.", Env.Field<MetroLabel>(window, "metroLabel2").Text);
            // The task's local server can't bind beside the tests' own one: end it.
            Assert.True(Env.Wait(() => Running("GuardianLocalServer", Env.Home).Length > 0, 10));
            foreach (Process p in Running("GuardianLocalServer", Env.Home)) p.Kill();
        }

        [Fact]
        public void P3_UpdateOpensNothingWhenNoUpdateIsNeeded()
        {
            UpdateCheckerTests.Checker();
            Env.Feed("1.0.0.0");
            // Any new window within 3 seconds counts as a failure.
            var shown = System.Threading.Tasks.Task.Run(() => NewWindow<Form>(3));
            Env.RunMain(Updater, "update");
            Assert.Null(shown.Result);
        }

        [Fact]
        public void P3_UpdateAsksOnceWhenAnUpdateIsNeeded()
        {
            Env.Feed("9.4.0.0");
            var screen = Env.Screen(":76");
            // Started through guardian-run on display :76 so its question window can be found and
            // clicked there.
            var start = new ProcessStartInfo(Path.Combine(Env.Home, "guardian-run"), Path.Combine(Env.Home, "GuardianUpdater.exe") + " update") { UseShellExecute = false };
            start.EnvironmentVariables["DISPLAY"] = ":76";
            var updater = Process.Start(start);
            try
            {
                string no = Env.Xdotool("search --sync --name \"^No$\"", ":76", 30)?.Split('\n')[0];
                Assert.NotNull(no);
                // The pause gives the window time to respond to input before it is clicked.
                System.Threading.Thread.Sleep(1000);
                Env.Xdotool("mousemove --window " + no + " 10 10 click 1", ":76");
                // Answering No once must end the updater within 10 seconds, with no second
                // question.
                Assert.True(updater.WaitForExit(10000));
            }
            finally
            {
                if (!updater.HasExited) updater.Kill();
                Env.Feed("1.0.0.0");
                screen.Kill();
            }
        }

        [Theory]
        [InlineData("0.9.0.0", "GuardianForWindows", false)]
        [InlineData("1.0.0.0", "GuardianForWindows", false)]
        [InlineData("9.0.0.0", "Other", false)]
        [InlineData("9.0.0.0", "GuardianForWindows", true)]
        public void OnlyANewerVersionUnderTheProductRootIsAnUpdate(string version, string root, bool expected)
        {
            Env.Feed(version, root);
            // Loads the Updater section of the config into the updater's settings before it
            // checks.
            typeof(GServerIIS).GetMethod("SetConfig", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { Env.Config["Updater"] });
            Assert.Equal(expected, GServerIIS.GetInstance().CheckForUpdate());
            // When the feed is no update, tempNewVersion stays at the local 1.0.0.0.
            Assert.Equal(expected ? version : "1.0.0.0", GServerIIS.GetInstance().tempNewVersion);
        }

        [Fact]
        public void P2_P4_YesDownloadsStopsExtractsCopiesCleansAndStartsTheProgramsAgain()
        {
            string install = Env.Install(33323);
            // The work folder lies beside the install under another name, so the cleanup check
            // below can look at it on its own.
            string work = install + "-work";
            var config = JObject.Parse(File.ReadAllText(Path.Combine(install, "config.json")));
            config["Updater"]["Basic"]["UpdaterDir"] = work;
            File.WriteAllText(Path.Combine(install, "config.json"), config.ToString());

            Directory.CreateDirectory(Path.Combine(Env.FeedDir, "files"));
            string zip = Path.Combine(Env.FeedDir, "files", "9.2.0.0.zip");
            File.Delete(zip);
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                // Only files with an extension go into the zip, plus marker.txt, whose arrival in
                // the install shows the new files were copied.
                foreach (string file in Directory.GetFiles(install).Where(Path.HasExtension)) archive.CreateEntryFromFile(file, Path.GetFileName(file));
                using (var marker = new StreamWriter(archive.CreateEntry("marker.txt").Open())) marker.Write("9.2.0.0");
            }
            // The feed also offers uninstbat.txt; the install must then hold uninst.bat.
            File.WriteAllText(Path.Combine(Env.FeedDir, "uninstbat.txt"), "rem uninstall");
            Env.Feed("9.2.0.0");

            // The updater gets a screen of its own, so the key press reaches only its window.
            var screen = Env.Screen(":77");
            try
            {
                Env.StartApart(install, Path.Combine(install, "GuardianUpdater.exe"), ":77");
                string window = Env.Xdotool("search --sync --name \"^Guardian Updater$\"", ":77", 30)?.Split('\n')[0];
                Assert.NotNull(window);
                // The first local server ids are kept so a restart can be proven by new ids.
                int[] first = Env.Wait(() => Running("GuardianLocalServer", install).Select(p => p.Id).DefaultIfEmpty().ToArray().Where(id => id > 0).ToArray() is int[] ids && ids.Length > 0 ? ids : null, 10);
                Assert.NotNull(first);
                System.Threading.Thread.Sleep(1000);
                // Space presses the focused button of the updater window.
                Env.Xdotool("key --window " + window + " space", ":77");

                Assert.True(Env.Wait(() => File.Exists(Path.Combine(install, "marker.txt")), 60));
                Assert.True(File.Exists(Path.Combine(install, "uninst.bat")));
                Assert.True(Env.Wait(() => Running("GuardianUpdateChecker", install).Length > 0, 30));
                Assert.NotEmpty(Running("GuardianLocalServer", install));
                // A local server must run again, with none of the first ids.
                Assert.DoesNotContain(Running("GuardianLocalServer", install), p => first.Contains(p.Id));
                // The extracted folder is removed and the downloaded zip stays in the work folder.
                Assert.False(Directory.Exists(Path.Combine(work, "Extracted")));
                Assert.True(File.Exists(Path.Combine(work, "9.2.0.0.zip")));
            }
            finally
            {
                // Every program of the install is killed before the folders are deleted.
                foreach (string name in new[] { "GuardianUpdater", "GuardianLocalServer", "GuardianUpdateChecker", "GuardianManager" })
                {
                    foreach (Process p in Running(name, install))
                    {
                        try { p.Kill(); } catch (InvalidOperationException) { }
                    }
                }
                System.Threading.Thread.Sleep(500);
                Directory.Delete(install, true);
                if (Directory.Exists(work)) Directory.Delete(work, true);
                Env.Feed("1.0.0.0");
                if (!screen.HasExited) screen.Kill();
            }
        }
    }
}
