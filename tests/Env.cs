using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using GuardianLocalServer;
using NetMQ;
using NetMQ.Sockets;
using Newtonsoft.Json.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
// The programs' windows share this process, so the classes run in a fixed order: the tray
// program's first, the updater's last (it leaves its windows open).
[assembly: TestCollectionOrderer("Tests.InOrder", "Tests")]

namespace Tests
{
    public class InOrder : ITestCollectionOrderer, Xunit.Sdk.ITestCaseOrderer
    {
        private static readonly string[] Classes = { "LocalServerTests", "UpdateCheckerTests", "MFAUtilsTests", "ManagerTests", "UpdaterTests" };

        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections) => collections.OrderBy(c => Array.FindIndex(Classes, name => c.DisplayName.EndsWith("." + name)));

        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase => testCases.OrderBy(c => c.TestMethod.Method.Name, StringComparer.Ordinal);
    }

    /// <summary>
    /// The install folder the tests run in, the stand-in service, the phone and the local server.
    /// </summary>
    static class Env
    {
        public static readonly string Home = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly JObject Config = JObject.Parse(File.ReadAllText(Path.Combine(Home, "config.json")));
        public static readonly string StorePath = Environment.SystemDirectory + @"\guardian.dat";
        public static readonly string PhoneFile = Path.Combine(Home, "test-phone.json");
        public static readonly string FeedDir = Path.Combine(Home, "test-feed");
        public static GuardianServer.Service Service;
        public const string Domain = "PC1";
        private static bool localServerRunning;

        static Env()
        {
            // The programs' loops block pool threads; several programs share this process here.
            ThreadPool.SetMinThreads(32, 32);
            Phone("alice");
            Directory.CreateDirectory(FeedDir);
            Service = new GuardianServer.Service(new Uri(Config["Common"]["GuardianHostAddress"].ToString()).Port, PhoneFile, FeedDir);
            Service.Start();
        }

        /// <summary>
        /// Writes the phone's data: the fixed users and the one who scans a QR code.
        /// </summary>
        public static void Phone(string qrScanner)
        {
            Write(PhoneFile, new JObject
            {
                ["answerDelayMs"] = 200,
                ["qrExpireMs"] = 1000,
                ["qrScanner"] = qrScanner,
                ["users"] = new JArray(
                    User("alice", "ADMIN", "approve"), User("bob", "USER", "approve"), User("carol", "USER", "cancel"),
                    User("dave", "USER", "fail"), User("erin", "USER", "nothing"))
            }.ToString());
        }

        private static JObject User(string key, string role, string answer) => new JObject
        {
            ["userKey"] = key, ["name"] = key + " Name", ["email"] = key + "@example.com", ["phoneNum"] = "821012345678", ["role"] = role, ["answer"] = answer
        };

        /// <summary>
        /// Windows accounts on this "machine": (user, password) pairs in the stand-in accounts file.
        /// </summary>
        public static void Accounts(params string[] userAndPassword)
        {
            var lines = new StringBuilder();
            for (int i = 0; i < userAndPassword.Length; i += 2)
            {
                lines.Append(Domain + "\t" + userAndPassword[i] + "\t" + userAndPassword[i + 1] + "\t" + userAndPassword[i] + " Display\n");
            }
            File.WriteAllText(Path.Combine(Home, "accounts.txt"), lines.ToString());
        }

        /// <summary>
        /// Starts the local server as its Program does, on a fresh store, once per test run.
        /// </summary>
        public static void LocalServer()
        {
            lock (PhoneFile)
            {
                if (localServerRunning) return;
                File.Delete(StorePath);
                var config = (JObject)Config.DeepClone();
                config["LocalServer"]["Basic"]["WebsocketAuthTimeout"] = "3000";
                config["LocalServer"]["Basic"]["QRAuthTimeout"] = "3000";
                Server.SetConfig(config);
                Server server = Server.GetInstance();
                server.Bind();
                new Thread(server.Run) { IsBackground = true }.Start();
                localServerRunning = true;
            }
        }

        /// <summary>
        /// Serves this version in the update feed's version.xml.
        /// </summary>
        public static void Feed(string version, string root = "GuardianForWindows")
        {
            Write(Path.Combine(FeedDir, "version.xml"), "<" + root + "><version>" + version + "</version><url>" + Config["Updater"]["Basic"]["IISAddress"] + "</url></" + root + ">");
        }

        /// <summary>
        /// Writes a file that the stand-in reads; while it reads, Mono refuses the write as a sharing violation.
        /// </summary>
        public static void Write(string path, string text) => Wait(() =>
        {
            try
            {
                File.WriteAllText(path, text);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        });

        /// <summary>
        /// Polls until the function gives a value other than null or false, for at most the given seconds.
        /// </summary>
        /// <summary>
        /// Starts an X screen of its own and waits until a program can open it.
        /// </summary>
        public static System.Diagnostics.Process Screen(string display)
        {
            var screen = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("Xvfb", display + " -screen 0 1024x768x24") { UseShellExecute = false, RedirectStandardError = true });
            Wait(() => Xdotool("getdisplaygeometry", display) is string size && size != "" ? size : null);
            return screen;
        }

        /// <summary>
        /// xdotool on that screen; its output, or null when it did not end within the time.
        /// </summary>
        public static string Xdotool(string arguments, string display, double seconds = 20)
        {
            var start = new System.Diagnostics.ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["DISPLAY"] = display;
            var xdotool = System.Diagnostics.Process.Start(start);
            var output = xdotool.StandardOutput.ReadToEndAsync();
            xdotool.StandardError.ReadToEndAsync();
            if (xdotool.WaitForExit((int)(seconds * 1000))) return output.Result.Trim();
            xdotool.Kill();
            return null;
        }

        /// <summary>
        /// A copy of the install folder in a temporary folder, its local server on the given port
        /// and the update checker's on the port two above.
        /// </summary>
        public static string Install(int localServerPort)
        {
            string install = Path.Combine(Path.GetTempPath(), "guardian-install-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(install);
            foreach (string file in Directory.GetFiles(Home).Where(f => Path.HasExtension(f) && !Path.GetFileName(f).StartsWith("test")).Append(Path.Combine(Home, "guardian-run")))
            {
                File.Copy(file, Path.Combine(install, Path.GetFileName(file)));
            }
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(install, "guardian-run")).WaitForExit();
            var config = (JObject)Config.DeepClone();
            config["Common"]["LocalServerAddress"] = "tcp://127.0.0.1:" + localServerPort;
            config["LocalServer"]["Basic"]["UpdaterRespAddress"] = config["UpdateChecker"]["Basic"]["UpdaterRespAddress"] = "tcp://127.0.0.1:" + (localServerPort + 2);
            File.WriteAllText(Path.Combine(install, "config.json"), config.ToString());
            return install;
        }

        /// <summary>
        /// Starts a program of an install folder apart from this process, as a user starts it.
        /// </summary>
        public static void StartApart(string install, string program, string display)
        {
            var start = new System.Diagnostics.ProcessStartInfo("/bin/sh", "-c \"\\\"$0\\\" \\\"$1\\\" &\" \"" + Path.Combine(install, "guardian-run") + "\" \"" + program + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["DISPLAY"] = display;
            System.Diagnostics.Process.Start(start).WaitForExit();
        }

        public static T Wait<T>(Func<T> get, double seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                T value = get();
                if (!Equals(value, default(T)) || DateTime.Now > end) return value;
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The text of the QR code that a picture box shows on the screen, once it is drawn there.
        /// </summary>
        public static string DrawnCode(PictureBox box) => Wait(() =>
        {
            var area = (Rectangle)box.Invoke((Func<Rectangle>)(() => box.RectangleToScreen(box.ClientRectangle)));
            using (var shot = new Bitmap(area.Width, area.Height))
            {
                using (var graphics = Graphics.FromImage(shot)) graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
                return new ZXing.BarcodeReader().Decode(shot)?.Text;
            }
        }, 10);

        public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Runs a program's Main as its exe would, on a UI thread of its own.
        /// </summary>
        public static void RunMain(Assembly program, params string[] args)
        {
            var main = program.EntryPoint;
            var thread = new Thread(() =>
            {
                try
                {
                    main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args });
                }
                catch (Exception e)
                {
                    Console.WriteLine(program.GetName().Name + " ended with " + e.InnerException);
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Every tray balloon shown so far, as (title, text), in the order shown.
        /// </summary>
        public static readonly List<string[]> Balloons = new List<string[]>();

        /// <summary>
        /// Records each balloon of the tray icon as it is shown.
        /// </summary>
        public static void WatchBalloons(NotifyIcon icon)
        {
            icon.BalloonTipShown += (s, e) =>
            {
                Form balloon = Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "BalloonWindow");
                lock (Balloons) Balloons.Add(new[] { Field<string>(balloon, "title"), Field<string>(balloon, "text") });
            };
        }

        public static string[] Balloon(string title, double seconds = 15) => Wait(() => { lock (Balloons) return Balloons.FirstOrDefault(b => b[0] == title); }, seconds);

        /// <summary>
        /// One request to the local server over ZeroMQ, as the other programs send it.
        /// </summary>
        public static JObject Ask(JObject request) => JObject.Parse(AskRaw(request.ToString()));

        public static string AskRaw(string request)
        {
            LocalServer();
            using (var socket = new RequestSocket(Config["Common"]["LocalServerAddress"].ToString()))
            {
                socket.SendFrame(request);
                Assert.True(socket.TryReceiveFrameString(TimeSpan.FromSeconds(30), out string reply), "no reply to " + request);
                return reply;
            }
        }
    }
}
