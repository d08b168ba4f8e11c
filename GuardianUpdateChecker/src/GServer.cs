/*
 * Links the update checker to a local server over NetMQ. A request socket sends a password-change
 * notice and waits for the reply, while a response socket bound to its own address takes one
 * message and echoes it back. Addresses start as defaults or come from a JSON config, so SetConfig
 * should run before GetInstance, which opens the request socket with the current address.
 */
using NetMQ;
using NetMQ.Sockets;
using Newtonsoft.Json.Linq;
using NLog;
using System.Text;

namespace GuardianUpdateChecker
{
    class GServer
    {
        /// <summary>
        /// Assigned only in GetInstance, so PwdChangeNotif needs GetInstance to have run first.
        /// </summary>
        private static RequestSocket socket;
        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        private ResponseSocket rSocket = new ResponseSocket();
        public static string GuardianLocalServerAddr = "tcp://127.0.0.1:32323";
        public static string UpdaterRespAddr = "tcp://127.0.0.1:32325";
        public static string UpdateAddress = "https://updates.vendor.example/GFW";
        public static string XmlDB = "/version.xml";

        private static GServer _server = new GServer();

        /// <summary>
        /// Resets only the two local socket addresses; UpdateAddress and XmlDB keep their values.
        /// </summary>
        internal static void SetConfig() 
        {
            GuardianLocalServerAddr = "tcp://127.0.0.1:32323";
            UpdaterRespAddr = "tcp://127.0.0.1:32325";
        }

        /// <summary>
        /// A missing section makes the indexer yield null, so the next lookup or ToString throws
        /// before any later field is set.
        /// </summary>
        internal static void SetConfig(JObject configObj) 
        {
            GuardianLocalServerAddr = configObj["Common"]["LocalServerAddress"].ToString();
            UpdateAddress = configObj["Updater"]["Basic"]["IISAddress"].ToString();
            XmlDB = configObj["Updater"]["Basic"]["XmlDB"].ToString();
            UpdaterRespAddr = configObj["UpdateChecker"]["Basic"]["UpdaterRespAddress"].ToString();
        }
        public static GServer GetInstance()
        {
            socket = new RequestSocket(GuardianLocalServerAddr);
            log.Info("Guardian Update Checker Connected to :" + GuardianLocalServerAddr);
            return _server;
        }

        public void Bind()
        {
            try
            {
                rSocket.Bind(UpdaterRespAddr);
                log.Debug("GuardianUpdateChecker is Running on: " + UpdaterRespAddr + " and LocalServer on: " + GuardianLocalServerAddr + " and the UpdateAddress is on: " + UpdateAddress);
            }
            catch(System.Exception e)
            {
                log.Error("error on binding GuardianUpdateChecker :" + e.Message);
                log.Error(e.StackTrace);
                // Rethrows after logging, so a bind failure such as a port already in use stops
                // the caller.
                throw;
            }
            
        }
        public JObject PwdChangeNotif()
        {
            JObject data = new JObject();
            data.Add("path", "/passwordChangedNotif");
            log.Info("Send PwdChangedNotif data to GuardianLocalServer: " + data.ToString());
            // A request socket must alternate send and receive, so the next call blocks until the
            // reply arrives.
            socket.SendFrame(Encoding.UTF8.GetBytes(data.ToString()));
            JObject msg = JObject.Parse(socket.ReceiveFrameString(Encoding.UTF8));
            log.Info("Receive PwdChangedNotif from GuardianLocalServer: " + msg.ToString());

            // Any nonzero rcod returns an empty JObject instead of throwing.
            if(msg["rcod"].Value<int>() == 0)
            {
                return msg["data"].Value<JObject>();
            }
            else 
            {
                return new JObject();
            }
        }

        public JObject PwdChangeNotifResp() 
        {
            JObject msg = JObject.Parse(rSocket.ReceiveFrameString(Encoding.UTF8));
            log.Info("Receive PwdNotifResp from GuardianLocalServer: " + msg.ToString());

            // A response socket must reply before it can receive again, so the message is echoed
            // back unchanged.
            rSocket.SendFrame(Encoding.UTF8.GetBytes(msg.ToString()));
            log.Info("Send data back to LocalServer: " + msg.ToString());

            if (msg["rcod"].Value<int>() == 0)
            {
                return msg["data"].Value<JObject>();
            }
            else
            {
                return new JObject();
            }
        }
    }
}
