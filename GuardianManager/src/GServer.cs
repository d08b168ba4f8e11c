using System;
using System.IO;
using System.Net;
using System.Text;
using NetMQ;
using NetMQ.Sockets;
using Newtonsoft.Json.Linq;
using NLog;
using GuardianUpdater;

namespace GuardianManager
{
    /// <summary>
    /// The manager's link to the local server (ZeroMQ request socket) and to the sign-in service (HTTP).
    /// </summary>
    class GServer
    {
        private static RequestSocket socket;
        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();
        public static string GuardianLocalServerAddr = "tcp://127.0.0.1:32323";
        public static string GuardianHost;
        public static string ClientKey;
        private static JObject UpdaterConfig;

        private static GServer _server = new GServer();

        /// <summary>
        /// The signed-in Guardian ID; null until the login window succeeded.
        /// </summary>
        public string GuardianID;

        /// <summary>
        /// The signed-in user's data from the service: rtCode, data.name, data.email, data.phoneNum.
        /// </summary>
        public JObject MeInfo;

        internal static void SetConfig(JObject configObj)
        {
            GuardianLocalServerAddr = configObj["Common"]["LocalServerAddress"].ToString();
            GuardianHost = configObj["Common"]["GuardianHostAddress"].ToString();
            ClientKey = configObj["Common"]["ClientKey"].ToString();
            UpdaterConfig = JObject.FromObject(configObj["Updater"]);
        }

        public static GServer GetInstance()
        {
            if (socket == null)
            {
                socket = new RequestSocket(GuardianLocalServerAddr);
                log.Info("Guardian Manager Connected to :" + GuardianLocalServerAddr);
            }
            return _server;
        }

        private JObject AskLocalServer(JObject request)
        {
            lock (socket)
            {
                log.Info("Send data to GuardianLocalServer: " + request.ToString());
                socket.SendFrame(Encoding.UTF8.GetBytes(request.ToString()));
                JObject msg = JObject.Parse(socket.ReceiveFrameString(Encoding.UTF8));
                log.Info("Receive data from GuardianLocalServer: " + msg.ToString());
                return msg;
            }
        }

        /// <summary>
        /// The Guardian IDs registered on this PC, each as {"GuardianID": ..}.
        /// </summary>
        public JArray getGuardianId()
        {
            JObject msg = AskLocalServer(new JObject { ["path"] = "/guardianId" });
            return (JArray)msg["data"]["guardianId"];
        }

        public JObject reqLogin(string guardianId)
        {
            return AskLocalServer(new JObject { ["path"] = "/reqLogin", ["guardianId"] = guardianId });
        }

        /// <summary>
        /// Waits for the phone's answer; on approval keeps the user's data in MeInfo.
        /// </summary>
        public JObject chkLogin(string guardianId, string channelKey, bool rememberMe)
        {
            JObject msg = AskLocalServer(new JObject { ["path"] = "/chkLogin", ["guardianId"] = guardianId, ["channelKey"] = channelKey, ["rememberMe"] = rememberMe.ToString() });
            if (msg.Value<int>("rcod") == 258)
            {
                MeInfo = (JObject)msg["data"];
            }
            return msg;
        }

        /// <summary>
        /// Cancels the pending sign-in request of a Guardian ID on the service.
        /// </summary>
        public JObject delDirect(string guardianId)
        {
            return SendGuardian("DELETE", GuardianHost + "/api/v3/auth", new JObject { ["clientKey"] = ClientKey, ["userKey"] = guardianId });
        }

        public JObject delLogin(string guardianId)
        {
            return delDirect(guardianId);
        }

        public JObject addUser(string domain, string userId, string displayName, string password)
        {
            return SendAccount("/addUser", domain, userId, displayName, password);
        }

        public JObject edtUser(string domain, string userId, string displayName, string password)
        {
            return SendAccount("/edtUser", domain, userId, displayName, password);
        }

        /// <summary>
        /// An account of this PC for the signed-in Guardian ID; the token is its encrypted password.
        /// </summary>
        private JObject SendAccount(string path, string domain, string userId, string displayName, string password)
        {
            return AskLocalServer(new JObject { ["path"] = path, ["domain"] = domain, ["userId"] = userId, ["displayName"] = displayName, ["guardianId"] = GuardianID, ["token"] = AES256.Encrypt(domain, userId, password) });
        }

        /// <summary>
        /// The accounts on this PC with their Guardian IDs.
        /// </summary>
        public JArray usersAll()
        {
            return (JArray)AskLocalServer(new JObject { ["path"] = "/usersAll" })["data"]["users"];
        }

        /// <summary>
        /// True when the update feed holds a newer version (the updater's own check).
        /// </summary>
        public bool CheckUpdate()
        {
            GServerIIS.SetConfig(UpdaterConfig);
            return GServerIIS.GetInstance().CheckForUpdate();
        }

        public JObject GetUserDetail(string userKey)
        {
            return GetGuardian("/api/v3/user", "&targetUserKey=" + WebUtility.UrlEncode(userKey));
        }

        public JObject GetMyEventList(int page, int size)
        {
            return GetGuardian("/api/v3/user/events", $"&page={page}&size={size}");
        }

        public JObject GetUserEventList(int page, int size, string userKey)
        {
            return GetGuardian("/api/v3/user/events", $"&page={page}&size={size}&targetUserKey={WebUtility.UrlEncode(userKey)}");
        }

        public JObject GetMyAuthHistoryList(int page, int size)
        {
            return GetGuardian("/api/v3/user/auth-history", $"&page={page}&size={size}");
        }

        public JObject GetUserAuthHistory(int page, int size, string userKey)
        {
            return GetGuardian("/api/v3/user/auth-history", $"&page={page}&size={size}&targetUserKey={WebUtility.UrlEncode(userKey)}");
        }

        /// <summary>
        /// GET on the service as the signed-in user.
        /// </summary>
        private JObject GetGuardian(string path, string query)
        {
            return SendGuardian("GET", GuardianHost + path + "?clientKey=" + WebUtility.UrlEncode(ClientKey) + "&userKey=" + WebUtility.UrlEncode(GuardianID) + query, null);
        }

        private JObject SendGuardian(string method, string url, JObject data)
        {
            log.Debug(method + " " + url + " " + data);
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.ContentType = "application/json";
            if (data != null)
            {
                using (var stream = new StreamWriter(req.GetRequestStream()))
                {
                    stream.Write(data.ToString());
                }
            }
            using (var response = req.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                JObject result = JObject.Parse(reader.ReadToEnd());
                log.Debug("Result: " + result.ToString());
                return result;
            }
        }
    }
}
