using System;
using System.IO;
using System.Text;
using System.Threading;
using GuardianLocalServer;
using NetMQ;
using NetMQ.Sockets;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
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
            File.WriteAllText(PhoneFile, new JObject
            {
                ["answerDelayMs"] = 200,
                ["qrScanner"] = qrScanner,
                ["users"] = new JArray(
                    User("alice", "ADMIN", "approve"), User("bob", "USER", "approve"), User("carol", "USER", "cancel"),
                    User("dave", "USER", "fail"), User("erin", "USER", "nothing"))
            }.ToString());
        }

        private static JObject User(string key, string role, string answer) => new JObject
        {
            ["userKey"] = key, ["name"] = key + " Name", ["email"] = key + "@example.com", ["phoneNum"] = "01012345678", ["role"] = role, ["answer"] = answer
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
