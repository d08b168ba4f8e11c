/*
 * Drives multi-factor sign-ins against an MFA service over HTTP and WebSocket, and passes results
 * to a local server over a NetMQ request socket. SetConfig must run first to fill the static
 * settings and derive the WebSocket base address; GetInstance then opens the shared socket and
 * returns the single shared instance. A sign-in, by QR code or by user key, starts with an HTTP
 * call, waits in StompWS for a final STOMP status message until a deadline, fetches the final
 * result over HTTP into globalMFAResult, and hands it to the local server with ReportMFAResult.
 * All HTTP calls share one cookie container, and every local-server exchange is a send followed by
 * a blocking receive on the one socket.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NetMQ;
using NetMQ.Sockets;
using System.Net;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using WebSocketSharp;
using NLog;

namespace MFAUtils
{
    /// <summary>
    /// The settings and the socket are static, so they are shared by every instance; callers reach
    /// the shared instance through GetInstance.
    /// </summary>
    public class GServer
    {

        static NLog.Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Base address of the MFA service; every HTTP helper and the WebSocket addresses are built
        /// from it.
        /// </summary>
        private static string GuardianHost{ get; set; }
        private static string ClientKey{ get; set; }
        private static string GuardianLocalServerAddr{ get; set; }
        private static  string AuthPlatform{ get; set; }
        /// <summary>
        /// Wait limit in milliseconds for the QR WebSocket, passed to StompWS as the offset of its
        /// deadline.
        /// </summary>
        private static int QR_CODE_TIMEOUT { get; set; }
        private static string GuardianWebSocket { get; set; }
        /// <summary>
        /// STOMP destination that StompWS subscribes to once the WebSocket opens.
        /// </summary>
        private static  string SOCKET_STATUS_TOPIC = "";
        /// <summary>
        /// Result of the latest sign-in; each sign-in method resets it, fills it, and
        /// ReportMFAResult sends it on when it is not empty.
        /// </summary>
        JObject globalMFAResult = new JObject();
        /// <summary>
        /// The instance GetInstance hands out; it is created when the class is first used, which
        /// can be before SetConfig runs.
        /// </summary>
        static GServer _server = new GServer();
        /// <summary>
        /// When not empty, delDirectQR adds it as userKey to the delete request.
        /// </summary>
        string onGoingUserKey = "";
        /// <summary>
        /// Shared by the GET, POST and DELETE helpers, so cookies set by one response go out with
        /// later requests.
        /// </summary>
        CookieContainer cookies = new CookieContainer();
        /// <summary>
        /// Created once by GetInstance; every local-server method uses it, so GetInstance must be
        /// called before any of them.
        /// </summary>
        static RequestSocket? socket;
        /// <summary>
        /// A missing section or key makes the JObject indexer return null and the ToString call
        /// throw, and a non-numeric QRAuthTimeout makes int.Parse throw.
        /// </summary>
        public static void SetConfig(JObject obj)
        {
            //Global Setting
            GuardianHost = obj["Common"]["GuardianHostAddress"].ToString();
            GuardianLocalServerAddr = obj["Common"]["LocalServerAddress"].ToString();
            ClientKey = obj["Common"]["ClientKey"].ToString();
            AuthPlatform = obj["Common"]["AuthPlatform"].ToString();
            SOCKET_STATUS_TOPIC = obj["MFAUtils"]["Basic"]["SocketTopic"].ToString();
            QR_CODE_TIMEOUT = int.Parse(obj["MFAUtils"]["Basic"]["QRAuthTimeout"].ToString());
            if (GuardianHost.Contains("https"))
            {
                GuardianWebSocket = GuardianHost.Replace("https", "wss");
            }
            else if (GuardianHost.Contains("http"))
            {
                GuardianWebSocket = GuardianHost.Replace("http", "ws");
            }
            else
            {
                GuardianWebSocket = "ws://" + GuardianHost;
            }
        }

        public static GServer GetInstance()
        {
            // The first call opens the request socket to the local server; the returned instance
            // is always the same shared object.
            if (socket == null)
            {
                socket = new RequestSocket(GuardianLocalServerAddr);
                log.Info("QRCode Generator is Connected to :" + GuardianLocalServerAddr);
            }
            return GServer._server;
        }
        /// <summary>
        /// Sends the current result to the local server under /reportMFAResult, with the result
        /// serialized as a string in the data field, and blocks for the reply; returns the reply's
        /// data object when rcod is 0, otherwise an empty object.
        /// </summary>
        public JObject ReportMFAResult()
        {
            // A result with no fields means there is nothing to report, so nothing is sent to the
            // local server.
            if (this.globalMFAResult.Count == 0 || this.globalMFAResult == null)
            {
                return new JObject();
            }
            JObject innerContent = new JObject();
            innerContent.Add("path", "/reportMFAResult");
            innerContent.Add("data", this.globalMFAResult.ToString());
            log.Info("Send reportMFAResult GuardianLocalServer: " + innerContent.ToString());
            var btPub = System.Text.Encoding.UTF8.GetBytes(innerContent.ToString());
            socket.SendFrame(btPub);
            JObject s;
            string message;
            // ReceiveFrameString waits with no timeout, so a local server that never answers
            // stalls the caller here.
            message = socket.ReceiveFrameString(System.Text.Encoding.UTF8);
            s = JObject.Parse(message);
            log.Info("Receive data from GuardianLocalServer: " + s.ToString());
            if (s["rcod"].Value<int>() == 0)
            {
                return s["data"].Value<JObject>();
            }
            else {
                return new JObject();
            }
        }
       /// <summary>
       /// Asks the MFA service for a new QR code with a GET to /api/v3/qr/generate carrying
       /// clientKey and authPlatform, and returns the response JSON as it came.
       /// </summary>
       public JObject QRRequestCode()
        {
            string apiPath = "/api/v3/qr/generate";
            string url = apiPath + "?clientKey=" + ClientKey;
            url += "&authPlatform=" + AuthPlatform;
            Console.WriteLine("Generate QR URL:" + url);
            // A WebException from an error status or a failed connection, or a parse error from a
            // non-JSON body, passes straight to the caller.
            var retObj = GetGuardian(GuardianHost + url);

            log.Debug("QR HTTP get value: " + retObj?.ToString());

            return retObj;
        }

        /// <summary>
        /// Waits up to QR_CODE_TIMEOUT ms on the QR WebSocket for qrId; when the message it returns
        /// carries a non-empty userKey, fetches the final result with a GET to /api/v3/auth using
        /// that userKey and channelKey, tags it and reports it. Otherwise the empty result is
        /// returned; errors are logged and rethrown.
        /// </summary>
        public JObject QRAuthStomp(string qrId)
        {
            // Cleared first so a timed-out wait returns an empty object rather than an earlier
            // sign-in's result.
            globalMFAResult = new JObject();
            string param = "?qrId=";
            param += WebUtility.UrlEncode(qrId);
            string finalUrl = GuardianWebSocket + "/ws/v3/app/qr/websocket";
            finalUrl += param;
            JObject socketResult = new JObject();
            log.Debug("Websocket URL: " + finalUrl);
            try
            {
                socketResult = StompWS( finalUrl, QR_CODE_TIMEOUT );
                  // A timed-out StompWS returns an empty object, which has no userKey, so it skips
                  // the result fetch.
                  if (socketResult.ContainsKey("userKey") && socketResult["userKey"].ToString() != "")
                {
                    param = "?clientKey=";
                    param += WebUtility.UrlEncode(ClientKey);
                    param += "&userKey=";
                    param += WebUtility.UrlEncode(socketResult["userKey"].ToString());
                    param += "&channelKey=";
                    param += WebUtility.UrlEncode(socketResult["channelKey"].ToString());
                    var authUrl = GuardianHost + "/api/v3/auth" + param;
                    globalMFAResult = GetGuardian(authUrl);

                    // Set after the fetch, so it replaces any userKey field the service returned.
                    globalMFAResult["userKey"] = socketResult["userKey"].ToString();

                    // The report blocks until the local server answers, so the local server holds
                    // the result before the caller gets it back.
                    ReportMFAResult();
                    log.Debug("Finished QR Auth with result: " + globalMFAResult?.ToString());
                    
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(
                   "\nError on the QRCodeAuth\n" + ex.Message);
                log.Error("Error QRWebsocket: " + ex.Message);
                log.Error(ex.StackTrace);
                // A bare throw rethrows with the original stack trace, after the error has been
                // logged.
                throw;
            }

            return globalMFAResult;
        }

        /// <summary>
        /// Sends data as a JSON body with a DELETE to GuardianHost plus "/" plus url, so url is a
        /// path with no leading slash, such as api/v3/auth; the reply body must be a JSON object.
        /// </summary>
        JObject DeleteGuardian(string url, JObject data)
        {

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(GuardianHost + "/" + url);

            req.ContentType = "application/json";
            req.Method = "DELETE";
            req.KeepAlive = true;
            req.CookieContainer = this.cookies;
            // The writer is disposed before GetResponse so the request body is flushed and closed
            // when the request goes out.
            using (var stream = new StreamWriter(req.GetRequestStream()))
            {
                stream.Write(data.ToString());
            }

            WebResponse response = req.GetResponse();

            using var reader = new StreamReader(response.GetResponseStream());
            return JObject.Parse(reader.ReadToEnd());

        }
        /// <summary>
        /// Delete onGoing direct transaction (userKey)
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public JObject delDirectUserKey(String userId)
        {
            // The userId argument is sent as the userKey field.
            JObject obj = new JObject
            {
                ["clientKey"] = ClientKey,
                ["userKey"] = userId
            };
            log.Debug("Delete Attempted with data: " + obj.ToString());
            return DeleteGuardian("api/v3/auth", obj);
        }

        /// <summary>
        /// Delete on Going transaction (By QR ID)
        /// </summary>
        /// <param name="qrId"></param>
        /// <returns></returns>
        public JObject delDirectQR(String qrId)
        {
            JObject obj = new JObject();
            // userKey is included only when onGoingUserKey holds one; otherwise the delete names
            // just the client and the QR code.
            if (onGoingUserKey != "")
            {
                obj = new JObject
                {
                    ["clientKey"] = ClientKey,
                    ["qrId"] = qrId,
                    ["userKey"] = onGoingUserKey
                };
            }
            else
            {
                obj = new JObject
                {
                    ["clientKey"] = ClientKey,
                    ["qrId"] = qrId
                };
            }
            log.Debug("Delete Attempted with data: " + obj.ToString());
            return DeleteGuardian("api/v3/auth", obj);
        }
        /// <summary>
        /// Takes a full URL, unlike DeleteGuardian, and otherwise follows the same steps: write the
        /// JSON body, close the stream, read and parse the JSON reply.
        /// </summary>
        JObject PostGuardian(string url, JObject data)
        {

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

            req.ContentType = "application/json";
            req.Method = "POST";
            req.KeepAlive = true;
            req.CookieContainer = this.cookies;
            using (var stream = new StreamWriter(req.GetRequestStream()))
            {
                stream.Write(data.ToString());
            }

            WebResponse response = req.GetResponse();

            using var reader = new StreamReader(response.GetResponseStream());
            return JObject.Parse(reader.ReadToEnd());

        }
        /// <summary>
        /// Sends a GET to the full URL and parses the body as a JSON object; a JSON array or a
        /// non-JSON body makes JObject.Parse throw.
        /// </summary>
        JObject GetGuardian(string fullUrl)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(fullUrl);

            req.ContentType = "application/json";
            req.Method = "GET";
            req.KeepAlive = true;
            req.CookieContainer = this.cookies;

            WebResponse response = req.GetResponse();

            using var reader = new StreamReader(response.GetResponseStream());
            return JObject.Parse(reader.ReadToEnd());

        }
        /// <summary>
        /// Tests reachability by opening a read stream on GuardianHost and disposing it at once;
        /// any exception, including an error status from the server, is logged and yields false.
        /// </summary>
        public bool CheckInternet()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead(GuardianHost))
                    return true;
            }
            catch (Exception e)
            {

                log.Error("Ping Failed");
                log.Error(e.Message);
                log.Error(e.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// Signs in by user key: POSTs clientKey, trimmed userKey and authPlatform to /api/v3/auth;
        /// when rtCode is "0", waits up to 30 seconds on the app WebSocket for the returned
        /// channelKey, and on AUTHCOMPLETED fetches the final result over HTTP, tags it with
        /// userKey and reports it.
        /// </summary>
        public JObject AuthUsingGuardianID(string userKey)
        {
            // Reset first so a result from an earlier attempt is never returned for this one.
            globalMFAResult = new JObject();
            JObject data = new JObject();
            data["clientKey"] = ClientKey;
            data["userKey"] = userKey.Trim();
            data["authPlatform"] = AuthPlatform;
            log.Debug("--------------------------------------------");
            log.Debug("--------Login from Guardian MFA UTILS-------");
            log.Debug("--------------------------------------------");
            log.Debug("params: " + data);
            JObject postResult = PostGuardian($"{GuardianHost}/api/v3/auth", data);
            log.Debug("postResult: " + postResult);
            if (postResult["rtCode"].ToString() == "0")
            {

                var channelKey = postResult["data"]["channelKey"].ToString();
                log.Debug("--------------------------------------------");
                log.Debug("-----Check Login Status from Websocket------");
                log.Debug("--------------------------------------------");
                string param = "?channelKey=";
                param += WebUtility.UrlEncode(channelKey);
                param += "&clientKey=";
                param += ClientKey;
                param += "&userKey=";
                param += WebUtility.UrlEncode(userKey);
                string wsHost = GuardianHost.Contains("https") ? GuardianHost.Replace("https", "wss") : GuardianHost.Replace("http", "ws");
                string wsUrl = wsHost + "/ws/v3/app/websocket";
                wsUrl += param;
                // A fixed 30000 ms, that is 30 seconds, not the configured QR wait.
                int socketTimeout = 30000;
                JObject socketResult = StompWS( wsUrl, socketTimeout );
                log.Debug("---------------------------------------------");
                log.Debug("-----Authentication Process Finished---------");
                log.Debug("---------------------------------------------");
                // ToUpper makes the match ignore case, so a status of AuthCompleted counts as
                // well.
                if (socketResult.ContainsKey("status") && (socketResult["status"].ToString().ToUpper() == "AUTHCOMPLETED"))
                {
                    param = "?clientKey=";
                    param += WebUtility.UrlEncode(ClientKey);
                    param += "&userKey=";
                    param += WebUtility.UrlEncode(userKey);
                    param += "&channelKey=";
                    param += WebUtility.UrlEncode(channelKey);
                    var authUrl = GuardianHost + "/api/v3/auth" + param;
                    globalMFAResult = GetGuardian(authUrl);
                    globalMFAResult["userKey"] = userKey;
                    ReportMFAResult();
                    log.Debug("General Auth Result: " + globalMFAResult?.ToString());
                }
                else if (socketResult.ContainsKey("status") && (socketResult["status"].ToString().ToUpper() != "AUTHCOMPLETED"))
                {
                    // A cancel or failure message from StompWS becomes the result as it stands,
                    // without an HTTP fetch or a report.
                    globalMFAResult = socketResult;
                }
                else
                {
                    // No status means the wait ran out: the result holds only the TIMEOUT marker.
                    globalMFAResult["status"] = "TIMEOUT";
                }

            }
            else
            {
                globalMFAResult["status"] = "RTCODE";
                globalMFAResult = postResult;
            }
            return globalMFAResult;
        }
        /// <summary>
        /// Opens a WebSocket to finalUrl, sends STOMP CONNECT and SUBSCRIBE once it opens, and
        /// returns the first message whose status is AUTHCOMPLETED, AUTHCANCELED, REQUESTCANCEL or
        /// AUTHFAILED, in any case. The message handler stores that message in finalObj, which the
        /// loop below polls; if SOCKET_TIMEOUT ms pass first, an empty object comes back.
        /// </summary>
        JObject StompWS(string finalUrl, int SOCKET_TIMEOUT)
	 {
            JObject finalObj = new JObject();
            // The deadline is taken before connecting, so the time spent connecting counts against
            // the wait.
            DateTime deadline = DateTime.Now;
            deadline = deadline.AddMilliseconds(SOCKET_TIMEOUT);
            log.Debug("Websocket URL: " + finalUrl);
            using (var ws = new WebSocketSharp.WebSocket(finalUrl))
            {
                // A ws URL has no TLS settings to make.
                if (ws.IsSecure)
                    ws.SslConfiguration.EnabledSslProtocols =
                       SslProtocols.Tls12;
                var msgObject = new JObject();
                ws.OnMessage += ( sender, e ) =>
                {
                    
                    Console.WriteLine("Received message: " + e.Data);
                    log.Debug("Websocket Reply: \n" + e.Data);
                    // The JSON is cut from the first { to the first }, so the body must be a flat
                    // object: in a frame ending {"status":"AUTHCOMPLETED"} followed by \0, the
                    // start is the index of { and the end one past }, which yields exactly the
                    // object text.
                    int dataStartIndex = e.Data.IndexOf('{');
                    int dataEndIndex = e.Data.IndexOf('}');
                    dataEndIndex++;
                    // Frames without a body object, such as the STOMP CONNECTED reply, are
                    // skipped.
                    if (dataStartIndex >= 0)
                    {
                        msgObject = JObject.Parse(e.Data.Substring(dataStartIndex,dataEndIndex - dataStartIndex));
                        // Any status other than the four listed leaves finalObj empty, so the wait
                        // goes on.
                        if (msgObject["status"].ToString().ToUpper() == "AUTHCOMPLETED")
                        {
                            Console.WriteLine("THE AUTHENTICATION IS COMPLETED~~~~~");
                            // Only the first final message is kept; later ones cannot replace it.
                            if(finalObj.Count == 0)
                                finalObj = msgObject;
                           
                            ws.Close();
                        }
                        else if (msgObject["status"].ToString().ToUpper() == "AUTHCANCELED" || msgObject["status"].ToString().ToUpper() == "REQUESTCANCEL" || msgObject["status"].ToString().ToUpper() == "AUTHFAILED")
                        {
                            Console.WriteLine("THE AUTHENTICATION IS CANCELED~~~~~");
                            if (finalObj.Count == 0)
                                finalObj = msgObject;
                            ws.Close();
                        }
                    }
                    
                };
                ws.OnOpen += (sender,e) =>
                {
                    // Each STOMP frame ends with the NUL character \0, and CONNECT is sent before
                    // SUBSCRIBE on the same connection.
                    ws.Send("CONNECT\naccept-version:1.0,1.1,2.0\n\n\0\n");
                    ws.Send("SUBSCRIBE\nid:0\ndestination:"+ SOCKET_STATUS_TOPIC + "\nack:client\n\n\0\n");
                };
                ws.OnError += (sender, e) =>
                {
                    log.Error("Websocket Reply: \n" + e.Message);
                    Console.WriteLine("Error: " + e.Message);
                };
                // Connect blocks until the handshake ends; if the socket does not open, no message
                // arrives and the loop below runs until the deadline.
                ws.Connect();

                // Polls without sleeping until a final message is stored or the deadline passes;
                // either way the socket is closed and finalObj is returned, empty on timeout.
                while (true)
                {
                    if (finalObj != null && finalObj.Count > 0)
                    {
                        ws.Close(CloseStatusCode.Normal, "Authentication Is Finished");
                        break;
                    }
                    else if (DateTime.Now >= deadline)
                    {
                        ws.Close(CloseStatusCode.Normal, "Authentication Is Finished");
                        break;
                    }
                }


            }

            return finalObj;
        }

        /// <summary>
        /// Sends one request to the local server and returns its whole answer (rcod and data).
        /// </summary>
        JObject AskLocalServer(JObject request)
        {
            log.Info("Send to GuardianLocalServer: " + request.ToString());
            // A request socket must alternate send and receive, so calls must not overlap; the
            // receive waits with no timeout.
            socket.SendFrame(System.Text.Encoding.UTF8.GetBytes(request.ToString()));
            JObject s = JObject.Parse(socket.ReceiveFrameString(System.Text.Encoding.UTF8));
            log.Info("Receive data from GuardianLocalServer: " + s.ToString());
            return s;
        }

        /// <summary>
        /// QR sign-in done by the local server (/QRAuth): waits for the scan of the code qrId.
        /// </summary>
        public JObject QRAuth(string qrId)
        {
            // The whole reply comes back, rcod included, unlike ReportMFAResult and GetNUserKeys,
            // which return only data.
            return AskLocalServer(new JObject { ["path"] = "/QRAuth", ["qrId"] = qrId });
        }

        /// <summary>
        /// The result reported to the local server for the Windows account "DOMAIN\user" (/getMFAResultN).
        /// </summary>
        public JObject ChkMFAResult(string domainUserKey)
        {
            // Splits on the backslash: "EXAMPLE\jdoe" sends domain EXAMPLE and userId jdoe, while
            // "jdoe" with no backslash sends jdoe as both domain and userId.
            string[] account = domainUserKey.Split('\\');
            return AskLocalServer(new JObject { ["path"] = "/getMFAResultN", ["domain"] = account[0], ["userId"] = account[account.Length - 1] });
        }

        /// <summary>
        /// Asks the local server for /getNUsers and returns its data object when rcod is 0,
        /// otherwise an empty object.
        /// </summary>
        public JObject GetNUserKeys()
        {
            JObject innerContent = new JObject();
            innerContent.Add("path", "/getNUsers");
            log.Info("Send getNUsers to GuardianLocalServer: " + innerContent.ToString());
            var btPub = System.Text.Encoding.UTF8.GetBytes(innerContent.ToString());
            socket.SendFrame(btPub);

            string message;
            JObject s;
            message = socket.ReceiveFrameString(System.Text.Encoding.UTF8);
            s = JObject.Parse(message);
            log.Info("Receive data from GuardianLocalServer: " + s.ToString());
            if (s["rcod"].Value<int>() == 0)
            {
                return s["data"].Value<JObject>();
            }
            else{
                return new JObject();
            }
        }
    }
}
