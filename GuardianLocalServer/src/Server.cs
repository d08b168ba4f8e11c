/*
 * Runs a single-threaded request/reply loop on a NetMQ response socket. Each incoming frame is
 * UTF-8 JSON whose "path" field picks a handler from a dictionary, and that handler's BaseResult
 * goes back as one reply frame. Handlers send authentication work to the Guardian host over HTTP,
 * wait on its websocket channel through WebsocketUtils.StompWS, and read local account rows
 * through UserUtilN. Pending results pass between separate calls through static fields such as
 * globalMFAResult and AbandonedUsers. The calls must come in this order: SetConfig, GetInstance,
 * Bind, then Run. Because requests are handled one at a time, a handler blocked on a websocket
 * wait holds up every other client until it returns.
 */
using Newtonsoft.Json.Linq;
using NetMQ;
using System;
using System.Text;
using System.Collections.Generic;
using System.Net;
using GuardianLocalServer.Utils;
using NetMQ.Sockets;
using static GuardianDSNN;

namespace GuardianLocalServer
{
    internal class Server
    {
        /// <summary>
        /// Path of the local data store, placed under the system directory and handed to
        /// UserUtilN.InitAndSyncDB in GetInstance.
        /// </summary>
        private static string DSPath = Environment.SystemDirectory + @"\guardian.dat";
        /// <summary>
        /// These settings stay null until SetConfig runs, so GetInstance throws at
        /// GuardianHost.Contains if it is called first.
        /// </summary>
        private static String GuardianHost;
        private static String ClientKey;
        private static String AuthPlatform;
        private static String UpdaterRespSocketAddr;

        /// <summary>
        /// A single shared slot for a pending MFA result, where an empty object means nothing is
        /// pending. QRAuthStomp and reportMFAResult write it, and getMFAResult and getMFAResultN
        /// consume it and reset it to empty. A newer result overwrites an older one that was never
        /// read.
        /// </summary>
        private static JObject globalMFAResult = new JObject();

        /// <summary>
        /// Created and connected in GetInstance, then passed to UserUtilN.PasswordLoginAttempt so
        /// it can send notices to the update checker.
        /// </summary>
        private static RequestSocket reqSocket;

        /// <summary>
        /// Set by chkLogin after a successful login: the guardianId when rememberMe is true,
        /// otherwise an empty string.
        /// </summary>
        public static string last_signed_username { get; set; }
        /// <summary>
        /// Filled by reqAndAuthN when a user has two or more Guardian IDs; GetNUsers hands it out
        /// once and then empties it.
        /// </summary>
        public static JArray AbandonedUsers { get; set; }
        /// <summary>
        /// PasswordChangedNotif reads this together with FailedUsername, after waiting for
        /// StillCheckingPwd to turn false.
        /// </summary>
        public static bool MustChangePwdUsingManager { get; set; }
        public static string FailedUsername { get; set; }
        public static bool StillCheckingPwd { get; set; }

        //for websocket Server URI
        static String GuardianWebsocket;

        /// <summary>
        /// The endpoint that Bind binds the response socket to; it comes from the "Common" section
        /// of the config.
        /// </summary>
        static String LocalServerAddress;

        /// <summary>
        /// Every handler gets the whole parsed request, including "path", and returns a BaseResult
        /// that Run serialises as the reply.
        /// </summary>
        delegate BaseResult Callback (JObject data);
        /// <summary>
        /// A response socket must strictly alternate receive and send, so Run sends exactly one
        /// reply per received frame, errors included.
        /// </summary>
        ResponseSocket socket = new ResponseSocket ();
        /// <summary>
        /// Maps an exact, case-sensitive path string to its handler; RegCallbacks fills it once.
        /// </summary>
        Dictionary<String, Callback> callbacks = new Dictionary<String, Callback> ();

        /// <summary>
        /// Controls the receive loop in Run.
        /// </summary>
        bool isRunning = true;

        /// <summary>
        /// Both timeouts are passed straight to StompWS. SOCKET_TIMEOUT covers push-authentication
        /// waits and QR_CODE_TIMEOUT covers QR waits.
        /// </summary>
        private static int SOCKET_TIMEOUT;
        private static int QR_CODE_TIMEOUT;
        /// <summary>
        /// Reads fixed key paths, so a missing section or key throws a NullReferenceException, and
        /// a non-numeric timeout makes int.Parse throw a FormatException. The whole config object
        /// is also forwarded to WebsocketUtils.
        /// </summary>
        internal static void SetConfig(JObject configObj)
        {
            GuardianHost = configObj["Common"]["GuardianHostAddress"].ToString();
            ClientKey = configObj["Common"]["ClientKey"].ToString();
            AuthPlatform = configObj["Common"]["AuthPlatform"].ToString();
            LocalServerAddress = configObj["Common"]["LocalServerAddress"].ToString();

            UpdaterRespSocketAddr = configObj["LocalServer"]["Basic"]["UpdaterRespAddress"].ToString();
            SOCKET_TIMEOUT = int.Parse(configObj["LocalServer"]["Basic"]["WebsocketAuthTimeout"].ToString());
            QR_CODE_TIMEOUT = int.Parse(configObj["LocalServer"]["Basic"]["QRAuthTimeout"].ToString());

            WebsocketUtils.SetConfig(configObj);
        }

        /// <summary>
        /// Created when the type initialises. The constructor only resets
        /// MustChangePwdUsingManager, so every other setting depends on SetConfig.
        /// </summary>
        static Server _server = new Server ();

        /// <summary>
        /// Always returns the same instance, but each call builds a new request socket, works out
        /// the websocket base again and re-syncs the data store.
        /// </summary>
        public static Server GetInstance ()
        {
            reqSocket = new RequestSocket (UpdaterRespSocketAddr);
            // The update checker's replies are never read: let the next notice go out regardless.
            reqSocket.Options.Relaxed = true;
            // With Relaxed, correlation tags each request with an id so that a late reply to an
            // earlier request is dropped instead of being matched to a newer one.
            reqSocket.Options.Correlate = true;

            if (GuardianHost.Contains ("https")) {
                GuardianWebsocket = GuardianHost.Replace ("https", "wss");
            } else if (GuardianHost.Contains ("http")) {
                GuardianWebsocket = GuardianHost.Replace ("http", "ws");
            } else {
                GuardianWebsocket = "ws://" + GuardianHost;
            }

            // Syncs the data store before returning, so handlers that look up account rows find it
            // ready.
            UserUtilN.InitAndSyncDB (DSPath);
            return _server;
        }

        Server ()
        {
            MustChangePwdUsingManager = false;
        }

        /// <summary>
        /// Logs the failure and then rethrows it, so the caller cannot go on to Run on an unbound
        /// socket.
        /// </summary>
        public void Bind ()
        {
            try {
                socket.Bind (LocalServerAddress);
                LoggingUtils.DebugOnBoth ("Local Server is Running on: " + LocalServerAddress, LoggingUtils.LogLevel.DEBUG);
                LoggingUtils.DebugOnBoth ("Guardian Host API: " + GuardianHost, LoggingUtils.LogLevel.DEBUG);

            } catch (Exception e) {
                LoggingUtils.DebugOnBoth ("error on binding local server :" + e.Message, LoggingUtils.LogLevel.ERROR);
                LoggingUtils.DebugLogOnly (e.StackTrace, LoggingUtils.LogLevel.DEBUG);
                throw;
            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so this must run only once
        /// per instance; Run calls it once before its loop. "/QRAuth" maps to QRAuthStomp.
        /// </summary>
        private void RegCallbacks ()
        {
            callbacks.Add ("/guardianId", GuardianIdList);
            callbacks.Add ("/users", users);
            callbacks.Add ("/usersAll", usersAll);
            callbacks.Add ("/reqAuthN", reqAuthN);
            callbacks.Add ("/reqAndAuthN", reqAndAuthN);
            callbacks.Add ("/chkAuthN", chkAuthN);
            callbacks.Add ("/reqLogin", reqLogin);
            callbacks.Add ("/chkLogin", chkLogin);

            callbacks.Add ("/addUser", addUser);
            callbacks.Add ("/delUser", delUser);
            callbacks.Add ("/edtUser", edtUser);
            callbacks.Add ("/passwordLoginAttempt", PasswordLoginAttempt);

            callbacks.Add ("/passwordChangedNotif", PasswordChangedNotif);

            callbacks.Add ("/QRGenerate", QRGenerate);
            callbacks.Add ("/QRAuth", QRAuthStomp);

            callbacks.Add ("/getQRResult", getQRResult);
            callbacks.Add("/reportMFAResult", reportMFAResult);
            callbacks.Add("/getNUsers", GetNUsers);
            callbacks.Add ("/getMFAResult", getMFAResult);

            callbacks.Add("/getMFAResultN", getMFAResultN);
            
        }
        //QR function
        private BaseResult QRGenerate(JObject req)
        {

            // Builds the query from clientKey and authPlatform without URL-encoding them. The
            // console line leaves out the client key. The Guardian response is returned as-is
            // under SUCCESS, whatever it contains.
            String api_path = "api/v3/qr/generate";
            String urlParameters = api_path + "?clientKey=" + ClientKey;
            urlParameters = urlParameters + "&authPlatform=" + AuthPlatform;
            System.Console.WriteLine("Generate QR URL:" + api_path + "?authPlatform=" + AuthPlatform);
            JObject generatedQR = HttpUtils.GetGuardian($"{GuardianHost}/{urlParameters}");

            BaseResult result = new BaseResult{rcod = ErrorCode.SUCCESS,data = generatedQR };

            return result;
        }

        /// <summary>
        /// Opens the QR websocket and blocks for up to QR_CODE_TIMEOUT. If the event carries a
        /// userKey, it fetches the auth result over HTTP and stores it with that userKey in
        /// globalMFAResult, which is what the getMFAResult handlers later consume. Exceptions are
        /// logged and rethrown, and Run turns them into InternalServerError.
        /// </summary>
        private BaseResult QRAuthStomp(JObject req)
        {
            // Clears the slot first, so a stale result from an earlier attempt cannot be consumed
            // while this one runs or after it times out.
            globalMFAResult = new JObject();

            String WsPath = "?qrId=";
            WsPath += WebUtility.UrlEncode(req["qrId"].ToString());

            String Url = $"{GuardianWebsocket}/ws/v3/app/qr/websocket";
            Url += WsPath;

            try
            {
                // This code treats an empty object, or one without userKey, as no scan within the
                // timeout and returns AUTH_TIMEOUT.
                JObject event_data = WebsocketUtils.StompWS(Url, QR_CODE_TIMEOUT);
                //kalo dapet authentication data

                 if(event_data.HasValues && event_data.ContainsKey("userKey"))
                {
                    String param = "?clientKey=";
                    param += WebUtility.UrlEncode(ClientKey);

                    param += "&userKey=";
                    param += WebUtility.UrlEncode(event_data["userKey"].ToString());

                    param += "&channelKey=";
                    param += WebUtility.UrlEncode(event_data["channelKey"].ToString());
                    

                    JObject authResult = HttpUtils.GetGuardian($"{GuardianHost}/api/v3/auth{param}");

                    LoggingUtils.DebugLogOnly("Received Authentication Token: \n" + authResult.ToString(), LoggingUtils.LogLevel.DEBUG);
                    globalMFAResult = authResult;
                    // Adds the userKey so that getMFAResult can match it against the caller's
                    // guardianId and getMFAResultN can return it.
                    globalMFAResult["userKey"] = event_data["userKey"].ToString();

                    LoggingUtils.DebugLogOnly("success qr auth" + globalMFAResult?.ToString(), LoggingUtils.LogLevel.DEBUG);
                    LoggingUtils.DebugLogOnly("-------------------------------------------------------", LoggingUtils.LogLevel.DEBUG);
                    LoggingUtils.DebugLogOnly("---------QR Authentication Process Finished------------", LoggingUtils.LogLevel.DEBUG);
                    LoggingUtils.DebugLogOnly("-------------------------------------------------------", LoggingUtils.LogLevel.DEBUG);
                    // When rtCode is not "0", the websocket status decides the code, compared
                    // case-insensitively. Any status that is not listed maps to AUTH_TIMEOUT, and
                    // the failed result stays in globalMFAResult.
                    if (globalMFAResult["rtCode"].ToString() != "0")
                    {
                        if (event_data["status"].ToString().ToUpper() == "AUTHFAILED")
                        {
                            LoggingUtils.DebugLogOnly("chkLogin Auth Failed", LoggingUtils.LogLevel.ERROR);
                            return new BaseResult { rcod = ErrorCode.AUTH_FAILED, data = globalMFAResult };
                        }
                        else if (event_data["status"].ToString().ToUpper() == "AUTHCANCELED")
                        {
                            LoggingUtils.DebugLogOnly("chkLogin Auth Canceled", LoggingUtils.LogLevel.ERROR);
                            return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = globalMFAResult };
                        }
                        else if (event_data["status"].ToString().ToUpper() == "REQUESTCANCEL")
                        {
                            LoggingUtils.DebugLogOnly("chkLogin Request Canceled", LoggingUtils.LogLevel.ERROR);
                            return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = globalMFAResult };
                        }

                        return new BaseResult { rcod = ErrorCode.AUTH_TIMEOUT,data = globalMFAResult };
                    }
                 }
                 else
                 {
                    return new BaseResult { rcod = ErrorCode.AUTH_TIMEOUT, data = globalMFAResult };
                 }
            }
            catch (Exception e)
            {
                LoggingUtils.DebugOnBoth("Error on the QRCodeAuth / QRWebsocket" + e.Message, LoggingUtils.LogLevel.ERROR);
                LoggingUtils.DebugLogOnly(e.StackTrace, LoggingUtils.LogLevel.ERROR);
                throw;
            }
            // Reached only when the event had a userKey and rtCode was "0", so the switch returns
            // AUTH_SUCCESS with the stored result.
            switch (int.Parse(globalMFAResult["rtCode"].ToString()))
            {
                case 0:
                    return new BaseResult { rcod = ErrorCode.AUTH_SUCCESS, data = globalMFAResult };
                case 2004:
                    return new BaseResult { rcod = ErrorCode.AUTH_NOCHANNEL, data = globalMFAResult };
                case 2001:
                    return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = globalMFAResult };
                default:
                    return new BaseResult { rcod = ErrorCode.AUTH_UNKNOWN, data = globalMFAResult };
            }
            
        }
        /// <summary>
        /// Fetches an auth result for a channelKey and userKey given by the caller, without waiting
        /// on a websocket and without touching globalMFAResult. A missing key in the request
        /// throws, which becomes InternalServerError. A non-numeric rtCode makes int.Parse throw.
        /// rtCode values 0, 2004 and 2001 map to their codes, and anything else maps to
        /// AUTH_UNKNOWN.
        /// </summary>
        private BaseResult getQRResult(JObject req) {
            String channelKey = req["channelKey"].ToString();
            String userKey = req["userKey"].ToString();

            String param = "?clientKey=";
            param += WebUtility.UrlEncode(ClientKey);

            param += "&userKey=";
            param += WebUtility.UrlEncode(userKey);

            param += "&channelKey=";
            param += WebUtility.UrlEncode(channelKey);

            JObject authResult = HttpUtils.GetGuardian($"{GuardianHost}/api/v3/auth{param}");
            switch (int.Parse(authResult["rtCode"].ToString())) {
                case 0:
                    return new BaseResult { rcod = ErrorCode.AUTH_SUCCESS, data = authResult };
                case 2004:
                    return new BaseResult { rcod = ErrorCode.AUTH_NOCHANNEL, data = authResult };
                case 2001:
                    return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = authResult };
            }
            return new BaseResult { rcod = ErrorCode.AUTH_UNKNOWN, data = authResult };
        }
        /// <summary>
        /// "data" is turned into text and parsed as JSON. For example,
        /// "{\"rtCode\":0,\"userKey\":\"u1\"}" gives rtCode "0", so it becomes the pending result.
        /// Any other report clears the slot. The reply is always SUCCESS.
        /// </summary>
        private BaseResult reportMFAResult(JObject req)
        {
            JObject reportData = JObject.Parse(req["data"].ToString());

            if (reportData.ContainsKey("rtCode") && reportData["rtCode"].ToString() == "0")
            {
               
                globalMFAResult = reportData;

            }
            else
            {
                globalMFAResult = new JObject();
            }
            return new BaseResult { rcod = ErrorCode.SUCCESS};
        }

        //this one for native 
        BaseResult getMFAResultN(JObject req)
        {
            // Native path: takes any pending result without comparing IDs, and returns only the
            // account token for domain/userId plus the stored userKey. The slot is emptied after
            // one read, so a second call returns AUTH_CANCELED. If reading the row or userKey
            // throws, the pending result is left in place and the exception is rethrown.
            String userId = req["userId"].ToString();
            String domain = req["domain"].ToString();

            JObject JDataContent = new JObject();
            try
            {
                if (globalMFAResult.Count > 0)
                {
                    TB_AccountRow accountRow = UserUtilN.GetAccountRow(domain, userId);
                    JDataContent["token"] = accountRow.Token;
                    JDataContent["userKey"] = globalMFAResult["userKey"].ToString();

                    LoggingUtils.DebugOnBoth("MFA Result: " + globalMFAResult.ToString(), LoggingUtils.LogLevel.DEBUG);


                    globalMFAResult = new JObject();

                    System.Console.WriteLine("Should return success");
                    return new BaseResult { rcod = ErrorCode.AUTH_SUCCESS, data = JDataContent };
                }
                else
                {
                    return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = JDataContent };
                }
            }
            catch (Exception e)
            {
                LoggingUtils.DebugOnBoth($"Error on GetMFA Result : {e.Message} with the MFA value: {globalMFAResult}", LoggingUtils.LogLevel.ERROR);
                LoggingUtils.DebugLogOnly(e.StackTrace, LoggingUtils.LogLevel.ERROR);
                throw;
            }
        }

        //and this one for web
        BaseResult getMFAResult(JObject req) {
            // Web path: takes the pending result only when its userKey equals guardianId, ignoring
            // case, for example "ab12" against "AB12". On a mismatch the slot stays untouched, so
            // the matching caller can still take it later.
            String userId = req["userId"].ToString();
            String domain = req["domain"].ToString();
            String guardianId = req["guardianId"].ToString();
            JObject JDataContent = new JObject();
            try
            {
                if (globalMFAResult != null && globalMFAResult.Count > 0)
                {
                    LoggingUtils.DebugOnBoth("MFA inside the IF and the value is:" + globalMFAResult.ToString(), LoggingUtils.LogLevel.DEBUG);

                    if (globalMFAResult["userKey"].ToString().ToUpper() == guardianId.ToUpper())
                    {
                        TB_AccountRow accountRow = UserUtilN.GetAccountRow(domain, userId);

                        // JDataContent and the slot point to the same object here, so adding the
                        // token changes it. The slot is then pointed at a new empty object, which
                        // leaves the returned data as the only holder.
                        JDataContent = globalMFAResult;
                        JDataContent["token"] = accountRow.Token;

                        globalMFAResult = new JObject();

                        LoggingUtils.DebugOnBoth("Should return success", LoggingUtils.LogLevel.DEBUG);
                        return new BaseResult { rcod = ErrorCode.AUTH_SUCCESS, data = JDataContent };
                    }
                    else
                        return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = JDataContent };
                }
                else
                {
                    LoggingUtils.DebugOnBoth("Failed in getMFA result", LoggingUtils.LogLevel.ERROR);
                    return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = JDataContent };
                }
            } catch (Exception e)
            {
                LoggingUtils.DebugOnBoth ($"Error on GetMFA Result : {e.Message} with the MFA value: {globalMFAResult}", LoggingUtils.LogLevel.ERROR);
                LoggingUtils.DebugLogOnly (e.StackTrace, LoggingUtils.LogLevel.ERROR);
                throw;
            }
           
        }

       /// <summary>
       /// Hands out the pending multi-ID list once and replaces it with an empty array. It returns
       /// AUTH_UNKNOWN with null data when nothing is pending, including before reqAndAuthN has
       /// ever stored a list.
       /// </summary>
       BaseResult GetNUsers(JObject req)
        {
            if(AbandonedUsers != null && AbandonedUsers.Count > 0)
            {
                JObject result = new JObject
                {
                    ["userKey"] = AbandonedUsers,
                };
                AbandonedUsers = new JArray();

                return new BaseResult { rcod = ErrorCode.SUCCESS, data = result };

            }
            else
            {
                return new BaseResult { rcod = ErrorCode.AUTH_UNKNOWN,data = null};
            }
        }

        /// <summary>
        /// Looks up the Guardian IDs linked to domain/userId. No IDs gives InvalidRequestData.
        /// Exactly one ID runs a full push authentication in this call. Two or more start no
        /// authentication: for example, IDs ["a","b"] return SUCCESS with {"userKey":["a","b"]},
        /// and the list is also kept for GetNUsers.
        /// </summary>
        BaseResult reqAndAuthN(JObject req)
        {
            String userId = req["userId"].ToString();
            String domain = req["domain"].ToString();
            JArray guardianIDs = UserUtilN.GetRelevantGuardianID(domain, userId);
            if (guardianIDs.Count == 0)
            {
                return new BaseResult { rcod = ErrorCode.InvalidRequestData };
            }
            if (guardianIDs.Count < 2)
            {
                JObject jparam = new JObject();
                jparam["clientKey"] = ClientKey;
                jparam["userKey"] = guardianIDs[0].ToString();
                jparam["authPlatform"] = AuthPlatform;

                // The POST opens the push channel. If its response has no data.channelKey, the
                // next step throws and Run replies InternalServerError.
                JObject resultFromAPIAuth = HttpUtils.PostGuardian($"{GuardianHost}/api/v3/auth", jparam);

                String param = "?channelKey=";
                param += WebUtility.UrlEncode(resultFromAPIAuth["data"]["channelKey"].ToString());

                // The same query string serves both as the websocket query and as the query for
                // the later GET of the auth result.
                param += "&clientKey=" + ClientKey;

                param += "&userKey=";
                param += WebUtility.UrlEncode(guardianIDs[0].ToString());

                String Url = $"{GuardianWebsocket}/ws/v3/app/websocket";
                Url += param;

                JObject websocketData = WebsocketUtils.StompWS(Url,SOCKET_TIMEOUT);
                if (websocketData.HasValues)
                {

                    //find auth token
                    JObject authResult = HttpUtils.GetGuardian($"{GuardianHost}/api/v3/auth{param}");
                    LoggingUtils.DebugLogOnly("Received Authentication Token: \n" + authResult.ToString(), LoggingUtils.LogLevel.DEBUG);
                    // Reads the status in upper case, so the server's casing does not matter.
                    // AUTHCOMPLETED with an rtCode other than "0" breaks out of the switch and
                    // ends at the AUTH_UNKNOWN return after the if/else.
                    switch (websocketData["status"].ToString().ToUpper())
                    {
                        case "AUTHCOMPLETED":
                            {
                                if (authResult["rtCode"].ToString() == "0")
                                {
                                    authResult["token"] = UserUtilN.GetAccountRow(domain, userId)["token"].ToString();
                                    authResult["userKey"] = guardianIDs[0].ToString();
                                    return new BaseResult { rcod = ErrorCode.AUTH_SUCCESS, data = authResult };
                                }
                                break;
                            }
                        case "AUTHFAILED":
                            LoggingUtils.DebugLogOnly("chkLogin Auth Failed", LoggingUtils.LogLevel.ERROR);
                            return new BaseResult { rcod = ErrorCode.AUTH_FAILED, data = null };
                        case "AUTHCANCELED":
                            LoggingUtils.DebugLogOnly("chkLogin Auth Canceled", LoggingUtils.LogLevel.ERROR);
                            return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = null };
                        case "REQUESTCANCEL":
                            LoggingUtils.DebugLogOnly("chkLogin Request Canceled", LoggingUtils.LogLevel.ERROR);
                            return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = null };
                        default:
                            return new BaseResult { rcod = ErrorCode.AUTH_UNKNOWN, data = authResult };
                    }
                }
                else
                {
                    return new BaseResult { rcod = ErrorCode.AUTH_TIMEOUT, data = null };
                }
                return new BaseResult { rcod = ErrorCode.AUTH_UNKNOWN, data = null };
            }
            else
            {
                JObject result = new JObject
                {
                    ["userKey"] = guardianIDs
                };
                AbandonedUsers = guardianIDs;
                return new BaseResult { rcod = ErrorCode.SUCCESS, data = result };
            }

        }

        /// <summary>
        /// The first half of the two-step flow. It only creates the push request; the caller then
        /// passes the returned channelKey to chkAuthN. A non-"0" rtCode gives InvalidRequestData,
        /// and the Guardian response is dropped.
        /// </summary>
        BaseResult reqAuthN (JObject req)
        {
            String guardianId = req["userKey"].ToString();
            LoggingUtils.DebugLogOnly("Single User authentication start: ", LoggingUtils.LogLevel.DEBUG);


            JObject jparam = new JObject();
            jparam["clientKey"] = ClientKey;
            jparam["userKey"] = guardianId;
            jparam["authPlatform"] = AuthPlatform;

            LoggingUtils.DebugLogOnly("--------------------------------------------", LoggingUtils.LogLevel.DEBUG);
            LoggingUtils.DebugLogOnly("--------------Login from PC-----------------", LoggingUtils.LogLevel.DEBUG);
            LoggingUtils.DebugLogOnly("--------------------------------------------", LoggingUtils.LogLevel.DEBUG);

            LoggingUtils.DebugLogOnly("Params: userKey=" + guardianId + ", authPlatform=" + AuthPlatform, LoggingUtils.LogLevel.DEBUG);
            JObject result = HttpUtils.PostGuardian ($"{GuardianHost}/api/v3/auth", jparam);

            LoggingUtils.DebugLogOnly("Result: \n" + result.ToString(), LoggingUtils.LogLevel.DEBUG);
            if (result["rtCode"].ToString() != "0")
            {
                return new BaseResult { rcod = ErrorCode.InvalidRequestData };
            }
            else
            {
                return new BaseResult { rcod = ErrorCode.SUCCESS,data = result  };
            }
            
        }

        /// <summary>
        /// The second half of the two-step flow. It blocks on the websocket for up to
        /// SOCKET_TIMEOUT, then fetches the auth result. Here only channelKey is URL-encoded;
        /// userKey and clientKey go in as given. An empty websocket result gives AUTH_TIMEOUT with
        /// null data.
        /// </summary>
        BaseResult chkAuthN(JObject req) {
            String domain = req["domain"].ToString();
            String userId = req["userId"].ToString();
            String guardianId = req["userKey"].ToString();
            String channelKey = req["channelKey"].ToString();
            String param = "?channelKey=";
            param += WebUtility.UrlEncode(channelKey);

            param += "&clientKey=";
            param += ClientKey;

            param += "&userKey=";
            param += guardianId;

            String Url = $"{GuardianWebsocket}/ws/v3/app/websocket";
            Url += param;

            JObject websocketData = WebsocketUtils.StompWS(Url, SOCKET_TIMEOUT);

            LoggingUtils.DebugLogOnly("-------------------------------------------------------", LoggingUtils.LogLevel.DEBUG);
            LoggingUtils.DebugLogOnly("------------Authentication Process Finished------------", LoggingUtils.LogLevel.DEBUG);
            LoggingUtils.DebugLogOnly("-------------------------------------------------------", LoggingUtils.LogLevel.DEBUG);

            if (websocketData.HasValues)
            {
                //find auth token
                JObject authResult = HttpUtils.GetGuardian($"{GuardianHost}/api/v3/auth{param}");
                LoggingUtils.DebugLogOnly("Received Authentication Token: \n" + authResult.ToString(), LoggingUtils.LogLevel.DEBUG);
                switch (websocketData["status"].ToString().ToUpper()) {
                    case "AUTHCOMPLETED":
                        {
                            if (authResult["rtCode"].ToString() == "0")
                            {
                                // On success, the local account token for domain/userId is added
                                // to the Guardian result, together with the userKey that was
                                // checked.
                                TB_AccountRow accountRow = UserUtilN.GetAccountRow(domain, userId);
                                authResult["token"] = accountRow.Token;
                                authResult["userKey"] = guardianId;
                                return new BaseResult { rcod = ErrorCode.AUTH_SUCCESS, data = authResult };
                            }
                            break;
                        }
                    case "AUTHFAILED":
                        LoggingUtils.DebugLogOnly("chkLogin Auth Failed", LoggingUtils.LogLevel.ERROR);
                        return new BaseResult { rcod = ErrorCode.AUTH_FAILED, data = authResult };
                    case "AUTHCANCELED":
                        LoggingUtils.DebugLogOnly("chkLogin Auth Canceled", LoggingUtils.LogLevel.ERROR);
                        return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = authResult };
                    case "REQUESTCANCEL":
                        LoggingUtils.DebugLogOnly("chkLogin Request Canceled", LoggingUtils.LogLevel.ERROR);
                        return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = authResult };
                    default:
                        return new BaseResult { rcod = ErrorCode.AUTH_UNKNOWN ,data = authResult};
                }
                // Reached only through the break in AUTHCOMPLETED, when the auth result's rtCode
                // is not "0".
                return new BaseResult { rcod = ErrorCode.AUTH_FAILED,data = authResult };
            }
            return new BaseResult { rcod = ErrorCode.AUTH_TIMEOUT, data = null };
        }

        /// <summary>
        /// Passes the whole request to UserUtilN and always replies SUCCESS with whatever that
        /// returns.
        /// </summary>
        BaseResult GuardianIdList (JObject req)
        {
            JObject result = UserUtilN.GetGuardianIDList(req);

            return new BaseResult { rcod = ErrorCode.SUCCESS, data = result };
        }

        /// <summary>
        /// The counterpart of reqAuthN used by the manager. It replies SUCCESS whatever the rtCode
        /// is, so the caller must check rtCode in the returned data.
        /// </summary>
        BaseResult reqLogin (JObject req) {
            String guardianId = req["guardianId"].ToString();

            JObject jparam = new JObject();
            jparam["clientKey"] = ClientKey;
            jparam["userKey"] = guardianId;
            jparam["authPlatform"] = AuthPlatform;

            LoggingUtils.DebugLogOnly("--------------------------------------------", LoggingUtils.LogLevel.DEBUG);
            LoggingUtils.DebugLogOnly("--------Login from Guardian Manager---------", LoggingUtils.LogLevel.DEBUG);
            LoggingUtils.DebugLogOnly("--------------------------------------------", LoggingUtils.LogLevel.DEBUG);

            LoggingUtils.DebugLogOnly("params: userKey=" + guardianId + ", authPlatform=" + AuthPlatform, LoggingUtils.LogLevel.DEBUG);
            JObject result = HttpUtils.PostGuardian ($"{GuardianHost}/api/v3/auth", jparam);

            LoggingUtils.DebugLogOnly("Result: " + result.ToString (), LoggingUtils.LogLevel.DEBUG);
            return new BaseResult { rcod = ErrorCode.SUCCESS, data = result };
        }

        
        /// <summary>
        /// Waits on the websocket like chkAuthN but adds no account token. A successful login
        /// records the remembered user in last_signed_username. rememberMe is required and compared
        /// case-insensitively: a JSON true turns into "True", then "TRUE", so it matches.
        /// </summary>
        BaseResult chkLogin (JObject req) {
            String guardianId = req["guardianId"].ToString();
            String channelKey = req["channelKey"].ToString();
            String rememberMe = req["rememberMe"].ToString();

            LoggingUtils.DebugLogOnly("--------------------------------------------", LoggingUtils.LogLevel.DEBUG);
            LoggingUtils.DebugLogOnly("-----Check Login Status from Websocket------", LoggingUtils.LogLevel.DEBUG);
            LoggingUtils.DebugLogOnly("--------------------------------------------", LoggingUtils.LogLevel.DEBUG);
            String param = "?channelKey=";
            param += WebUtility.UrlEncode(req["channelKey"].ToString());

            param += "&clientKey=";
            param += ClientKey;

            param += "&userKey=";
            param += WebUtility.UrlEncode(req["guardianId"].ToString());

            String Url = $"{GuardianWebsocket}/ws/v3/app/websocket";
            Url += param;

            JObject websocketData = WebsocketUtils.StompWS(Url, SOCKET_TIMEOUT);

            LoggingUtils.DebugLogOnly("--------------------------------------------", LoggingUtils.LogLevel.DEBUG);
            LoggingUtils.DebugLogOnly("--------Authentication Process Finished-----", LoggingUtils.LogLevel.DEBUG);
            LoggingUtils.DebugLogOnly("--------------------------------------------", LoggingUtils.LogLevel.DEBUG);

            if (websocketData.HasValues)
            {
                //find auth token
                JObject authResult = HttpUtils.GetGuardian($"{GuardianHost}/api/v3/auth{param}");
                LoggingUtils.DebugLogOnly("Received Authentication Token: \n" + authResult.ToString(), LoggingUtils.LogLevel.ERROR);

                switch (websocketData["status"].ToString().ToUpper()) {
                    case "AUTHCOMPLETED":
                        {
                            if (authResult["rtCode"].ToString() == "0")
                            {
                                if (rememberMe.ToUpper() == "TRUE")
                                {
                                    last_signed_username = guardianId;
                                }
                                else
                                {
                                    last_signed_username = "";
                                }
                                return new BaseResult { rcod = ErrorCode.AUTH_SUCCESS, data = authResult };
                            }
                            break;
                        }
                    case "AUTHFAILED":
                        LoggingUtils.DebugOnBoth("chkLogin Auth Failed", LoggingUtils.LogLevel.ERROR);
                        return new BaseResult { rcod = ErrorCode.AUTH_FAILED, data = authResult };
                    case "AUTHCANCELED":
                        LoggingUtils.DebugOnBoth("chkLogin Auth Canceled", LoggingUtils.LogLevel.ERROR);
                        return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = authResult };
                    case "REQUESTCANCEL":
                        LoggingUtils.DebugOnBoth("chkLogin Request Canceled", LoggingUtils.LogLevel.ERROR);
                        return new BaseResult { rcod = ErrorCode.AUTH_CANCELED, data = authResult };
                    default:
                        return new BaseResult { rcod = ErrorCode.AUTH_UNKNOWN,data = authResult};
                }
                // Reached only when AUTHCOMPLETED comes with a non-"0" rtCode.
                return new BaseResult { rcod = ErrorCode.AUTH_FAILED,data = authResult};
            }
            return new BaseResult { rcod = ErrorCode.AUTH_TIMEOUT, data = null };
        }

        /// <summary>
        /// The user-management handlers below pass the request to UserUtilN and return its
        /// BaseResult unchanged.
        /// </summary>
        BaseResult addUser (JObject req) {
            return UserUtilN.addUser (req);
        }

        BaseResult delUser (JObject req) {
            return UserUtilN.delUser (req);
        }

        BaseResult edtUser (JObject req) {
            return UserUtilN.editUser (req);
        }
        /// <summary>
        /// Passes the shared request socket so UserUtilN can notify the update checker during the
        /// attempt.
        /// </summary>
        BaseResult PasswordLoginAttempt (JObject req) {
            return UserUtilN.PasswordLoginAttempt (req,reqSocket);
        }

        /// <summary>
        /// Spins until StillCheckingPwd turns false, so another thread must clear it. While it
        /// spins, Run serves no other request. The reply sends changeNeeded as bool.ToString
        /// ("True"/"False") and the failed user ID; a null FailedUsername throws, which becomes
        /// InternalServerError.
        /// </summary>
        BaseResult PasswordChangedNotif (JObject data) {
            // wait while variable still processing
            while (true)
            {
                if (!StillCheckingPwd)
                    break;

        }

            JObject pwdStatus = new JObject();
            pwdStatus["changeNeeded"] = MustChangePwdUsingManager.ToString();
            pwdStatus["userId"] = FailedUsername.ToString();
            return new BaseResult { rcod = ErrorCode.SUCCESS,data = pwdStatus };
        }

        /// <summary>
        /// Passes the request to UserUtilN.GetRelatedUsers and always replies SUCCESS with what it
        /// returns.
        /// </summary>
        BaseResult users (JObject req) {
            var result = UserUtilN.GetRelatedUsers (req);

            return new BaseResult { rcod = ErrorCode.SUCCESS, data = result };
        }

        /// <summary>
        /// Lists every stored user through UserUtilN and always replies SUCCESS.
        /// </summary>
        BaseResult usersAll (JObject req) {
            var result = UserUtilN.GetAllUsers ();

            return new BaseResult { rcod = ErrorCode.SUCCESS, data = result };
        }

        /// <summary>
        /// Turns any object into JSON through JObject.FromObject and sends it as a single UTF-8
        /// frame, which is the one reply the response socket expects.
        /// </summary>
        private void SendResult (object obj) {
            String outgoing = JObject.FromObject (obj).ToString ();

            LoggingUtils.DebugConsoleOnly ("RES => [" + outgoing + "]");
            LoggingUtils.DebugLogOnly ("Send Result To Local Provider/Guardian Manager => \n[" + outgoing + "]", LoggingUtils.LogLevel.DEBUG);

            socket.SendFrame (Encoding.UTF8.GetBytes (outgoing));
        }

        /// <summary>
        /// The reply carries only the error code, with every other BaseResult field left at its
        /// default.
        /// </summary>
        private void SendError (ErrorCode ecod) {
            BaseResult result = new BaseResult { rcod = ecod };
            LoggingUtils.DebugOnBoth (result.ToString (), LoggingUtils.LogLevel.ERROR);
            SendResult (result);
        }

        /// <summary>
        /// Registers the handlers, then receives one frame and sends one reply per turn. A handler
        /// exception gives InternalServerError. An unknown path gives InvalidRequestData. Bad JSON
        /// or a missing "path" falls to the outer catch, which also replies InvalidRequestData, so
        /// the socket stays in step.
        /// </summary>
        public void Run () {
            RegCallbacks ();

            LoggingUtils.DebugOnBoth ("Guardian Local Server is running!", LoggingUtils.LogLevel.INFO);

            while (isRunning) {
                LoggingUtils.DebugOnBoth("Inside while true RUN", LoggingUtils.LogLevel.DEBUG);
                try {
                    // Blocks until the next request frame arrives.
                    String incoming = Encoding.UTF8.GetString (socket.ReceiveFrameBytes ());

                    LoggingUtils.DebugConsoleOnly ("REQ => [" + incoming + "]");
                    LoggingUtils.DebugLogOnly ("Receive request from Provider/Guardian Manager => \n[" + incoming + "]", LoggingUtils.LogLevel.DEBUG);

                    JObject req = JObject.Parse (incoming);
                    // If "path" is absent, the indexer returns null and ToString throws, which the
                    // outer catch handles.
                    String path = req["path"].ToString ();

                    Callback func;
                    if (callbacks.TryGetValue (path, out func)) {
                        try {
                            // Handler exceptions are caught here rather than in the outer catch,
                            // so the client gets InternalServerError instead of
                            // InvalidRequestData.
                            BaseResult result = func (req);
                            SendResult (result);
                        } catch (Exception rx) {
                            LoggingUtils.DebugOnBoth (rx.Message, LoggingUtils.LogLevel.ERROR);
                            LoggingUtils.DebugLogOnly (rx.StackTrace, LoggingUtils.LogLevel.ERROR);
                            SendError (ErrorCode.InternalServerError);
                        }

                    } else {
                        LoggingUtils.DebugOnBoth ("Callback error : " + ErrorCode.InvalidRequestData, LoggingUtils.LogLevel.ERROR);
                        SendError (ErrorCode.InvalidRequestData);
                    }

                } catch (Exception e) {
                    LoggingUtils.DebugOnBoth (e.Message, LoggingUtils.LogLevel.ERROR);
                    LoggingUtils.DebugLogOnly (e.StackTrace, LoggingUtils.LogLevel.ERROR);
                    SendError (ErrorCode.InvalidRequestData);
                }
            }
        }
    }
}
