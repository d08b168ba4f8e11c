/*
 * Waits for an authentication outcome pushed over a websocket and returns it as a JSON object.
 * StompWS speaks STOMP over a plain websocket, subscribing to a topic that SetConfig must set
 * beforehand, and polls until a final status arrives or its deadline passes. sockJsWs blocks on
 * QRWebsocket, which uses a SockJS client and a TaskCompletionSource completed by disconnection,
 * by a handler error or by a timeout. In both paths only the first final status message is kept.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Authentication;
using GuardianLocalServer.SockJS.Net.Client;
using GuardianLocalServer.SockJS.Net.Common.Interfaces;
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using NLog;


namespace GuardianLocalServer.Utils
{
    class WebsocketUtils
    {
        private static readonly NLog.Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Destination of the STOMP SUBSCRIBE frame; it stays null until SetConfig runs.
        /// </summary>
        static string SOCKET_STATUS_TOPIC;

        public static void SetConfig(JObject configObj)
        {
            // Reads LocalServer.Basic.SocketTopic; a missing key anywhere along that path gives a
            // null indexer result and the next access throws NullReferenceException.
            SOCKET_STATUS_TOPIC = configObj["LocalServer"]["Basic"]["SocketTopic"].ToString();
        }
        public static JObject StompWS(string finalUrl, int SOCKET_TIMEOUT)
        {
            JObject finalObj = new JObject();

            // Absolute deadline for the polling loop below: for example, SOCKET_TIMEOUT 30000
            // gives the current time plus 30 seconds.
            DateTime deadline = DateTime.Now;
            deadline = deadline.AddMilliseconds(SOCKET_TIMEOUT);

            log.Debug("Websocket URL: " + finalUrl); 

            using (WebSocket ws = new WebSocket(finalUrl))
            {
                // Only TLS 1.2 is offered for wss URLs; a ws URL has no TLS settings to make.
                if (ws.IsSecure)
                    ws.SslConfiguration.EnabledSslProtocols = SslProtocols.Tls12;
                JObject msgObject = new JObject();

                ws.OnMessage += (sender, e) =>
                {
                    Console.WriteLine("Received message: " + e.Data);
                    log.Debug("Websocket Reply: \n" + e.Data);
                    // STOMP MESSAGE frames carry headers and then a JSON body, which is cut from
                    // the first '{' to the first '}' inclusive, so only flat objects parse whole.
                    // For a frame ending in {"status":"authCompleted"} and a NUL, the length runs
                    // from the '{' through the '}'. Frames with no '{' are ignored.
                    int dataStartIndex = e.Data.IndexOf('{');
                    int dataEndIndex = e.Data.IndexOf('}');
                    dataEndIndex += 1;
                    if (dataStartIndex >= 0)
                    {
                        msgObject = JObject.Parse(e.Data.Substring(dataStartIndex, (dataEndIndex - dataStartIndex)));

                        // The status comparison ignores case through ToUpper; a body without a
                        // status key throws inside the handler.
                        if (msgObject["status"].ToString().ToUpper() == "AUTHCOMPLETED")
                        {
                            Console.WriteLine("THE AUTHENTICATION IS COMPLETED~~~~~");
                            // Only the first final status is kept, so frames arriving before the
                            // close cannot overwrite it.
                            if (finalObj.Count == 0)
                                finalObj = msgObject;
                            ws.Close();
                        }
                        else if (msgObject["status"].ToString().ToUpper() == "AUTHCANCELED" || msgObject["status"].ToString().ToUpper() == "REQUESTCANCEL" || msgObject["status"].ToString().ToUpper() == "AUTHFAILED"
)
                        {
                            // Cancel, request-cancel and failure all end the wait the same way;
                            // the caller tells them apart from the returned frame's status.
                            Console.WriteLine("THE AUTHENTICATION IS CANCELED~~~~~");
                            if (finalObj.Count == 0)
                                finalObj = msgObject;

                            ws.Close();
                        }
                    }
                };

                ws.OnOpen += (sender, e) =>
                {
                    // STOMP CONNECT frame offering the listed protocol versions and ended by the
                    // NUL byte that STOMP frames require; SUBSCRIBE follows it on the same
                    // connection.
                    ws.Send("CONNECT\naccept-version:1.0,1.1,2.0\n\n\x00\n");
                    // Subscribes with id 0 and client acknowledgement to the configured topic; the
                    // status frames handled above arrive through this subscription.
                    ws.Send("SUBSCRIBE\nid:0\ndestination:" + SOCKET_STATUS_TOPIC + "\nack:client\n\n\x00\n");
                };

                ws.OnError += (sender, e) =>
                {
                    log.Error("Websocket Reply: \n" + e.Message);
                    Console.WriteLine("Error: " + e.Message);
                };
                // Connect blocks until the handshake completes, after which OnOpen sends the
                // CONNECT and SUBSCRIBE frames.
                ws.Connect();

                // Spins without sleeping and exits when a handler has stored a final status or
                // when the deadline passes; on a timeout the returned object is empty.
                while (true)
                {
                    if (finalObj != null && finalObj.Count > 0)
                    {
                        ws.Close(CloseStatusCode.Normal, "Authentication Is Finished");
                        break;
                    }
                    else
                    {
                        if (DateTime.Now >= deadline)
                        {
                            ws.Close(CloseStatusCode.Normal, "Authentication Is Finished");
                            break;
                        }
                    }
                }
            }


            return finalObj;
        }


        public static JObject sockJsWs(string finalUrl, int SOCKET_TIMEOUT, string clientKey)
        {
            // Blocks the calling thread on the async task, passing an empty qrId; failures surface
            // from Result wrapped in AggregateException.
            return QRWebsocket(finalUrl, "", SOCKET_TIMEOUT, clientKey).Result;
        }

        private static async Task<JObject> QRWebsocket(string wsUrl, string qrId, int QR_CODE_TIMEOUT, string clientKey)
        {
            JObject finalObj = new JObject();
            IClient sockJs = null;
            try
            {
                // Completed with true by the Disconnected handler, faulted by any handler error,
                // and cancelled once the token source fires after QR_CODE_TIMEOUT milliseconds;
                // awaiting it then throws TaskCanceledException, which the timeout catch below
                // handles.
                TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
                using CancellationTokenSource ct = new CancellationTokenSource(QR_CODE_TIMEOUT);
                // The callback runs on the timer's thread without posting to a synchronization
                // context; TrySet calls are used throughout because several paths can race to
                // complete the task.
                ct.Token.Register(() => tcs.TrySetCanceled(), useSynchronizationContext: false);

                try
                {
                    Console.WriteLine("Final URL: " + wsUrl);
                    log.Debug("Websocket URL: " + wsUrl);
                    var config = Configuration.Factory.BuildDefault(wsUrl);
                    sockJs = new SockJS.Net.Client.SockJS(config);
                    // Filled when REQUESTAUTH arrives and sent as the DELETE body once a final
                    // status comes in; it stays empty if no REQUESTAUTH came first.
                    JObject userKeyObj = new JObject();

                    sockJs.Connected += (sender, e) => {
                    try
                    {
                        Console.WriteLine("****************** Main: Open");
                    }
                    catch (Exception ex)
                    {
                        log.Error("Error on connected"+ex.Message);
                        log.Error(ex.StackTrace);
                        tcs.TrySetException(ex);
                    }
                    };

                    // Async void handler: its exceptions cannot reach the caller of Connect, so
                    // they are caught here and moved into the TaskCompletionSource.
                    sockJs.Message += async (sender, msg) => {
                        try
                        {
                            Console.WriteLine("****************** Main: Message: " + msg);

                            JObject msgObject = JObject.Parse(msg);
                            log.Debug(msg);

                            // REQUESTAUTH carries the userKey needed to clear the request later;
                            // the wait goes on after storing it.
                            if (msgObject["status"].ToString().ToUpper() == "REQUESTAUTH")
                            {
                                userKeyObj["clientKey"] = clientKey;
                                userKeyObj["userKey"] = msgObject["userKey"].ToString();
                                userKeyObj["qrId"] = qrId;
                            }
                            else
                            {
                                if (msgObject["status"].ToString().ToUpper() == "AUTHCOMPLETED")
                                {
                                    if (finalObj.Count == 0)
                                        finalObj = JObject.Parse(msg);
                                    // Removes the pending authentication on the server, then
                                    // disconnects; the Disconnected handler completes the wait,
                                    // and the stored status is returned.
                                    HttpUtils.DeleteGuardian("api/v3/auth", userKeyObj);
                                    await sockJs.Disconnect();
                                }
                                else if (msgObject["status"].ToString().ToUpper() == "AUTHFAILED" || msgObject["status"].ToString().ToUpper() == "AUTHCANCELED" || msgObject["status"].ToString().ToUpper() == "REQUESTCANCEL")
                                {
                                    if (finalObj.Count == 0)
                                        finalObj = JObject.Parse(msg);
                                    HttpUtils.DeleteGuardian("api/v3/auth", userKeyObj);
                                    await sockJs.Disconnect();
                                }
                            }

                        }
                        catch (Exception e)
                        {
                            tcs.TrySetException(e);
                            Console.WriteLine("Error on message: " + e.Message);
                            log.Error("Error on message: "+e.Message);
                            log.Error(e.StackTrace);
                        }
                    };

                    // Completes the wait on any close, including a server-side close that comes
                    // before any final status, in which case finalObj comes back empty.
                    sockJs.Disconnected += (sender, e) => {
                        try
                        {
                            Console.WriteLine("****************** Main: Closed");
                            tcs.TrySetResult(true);
                        }
                        catch (Exception ex)
                        {
                            tcs.TrySetException(ex);
                            Console.WriteLine("Error on dosconnect: " + ex.Message);
                            log.Error("Error on dosconnect: " + ex.Message);
                            log.Error(ex.StackTrace);
                        }
                    };

                    // The outcome arrives only through the handlers, so after connecting the
                    // method waits on tcs.
                    await sockJs.Connect();

                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error on main try catch: " + ex.Message);
                    tcs.TrySetException(ex);
                    log.Error("Error on main try catch: "+ex.Message);
                    log.Error( ex.StackTrace);
                    // Rethrown before tcs is awaited, so it reaches the general catch below and
                    // propagates, unless it is a TaskCanceledException, which takes the timeout
                    // path instead.
                    throw;
                }

                await tcs.Task;
            }
            catch (TaskCanceledException ex)
            {
                Console.WriteLine("\nTasks MAIN cancelled: timed out.\n");
                log.Error("Error on task MAIN cancellation: "+ex.Message);
                log.Error(ex.StackTrace);
                // The client still waits for a final status: it is closed here.
                sockJs?.Dispose();
                // Marks the result as a timeout; the caller receives this object with status
                // TIMEOUT.
                finalObj["status"] = "TIMEOUT";

                return finalObj;
            }
            catch (Exception ex)
            {
                log.Error("Error on MAIN MAIN try catch: " + ex.Message);
                log.Error(ex.StackTrace);
                throw;
            }
            // Reached once the connection has closed: holds the first final status message, or is
            // empty if the connection closed without one.
            return finalObj;
        }
    }
}
