// Stand-in for the remote sign-in service and for the user's phone, which can't be had here.
// On 127.0.0.1 it answers the HTTP calls and STOMP-over-WebSocket channels that the programs use,
// and the update feed (static files). The "phone" is a data file: each user's details and what
// that user's phone answers to a sign-in request (approve, cancel, fail, or nothing), and which
// user scans a QR code; a QR request its phone leaves unanswered expires after qrExpireMs. The
// file is read again on every call, so it can be changed while running.
// Usage: GuardianServer.exe [port] [phone data file] [update feed folder]
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace GuardianServer
{
    /// <summary>
    /// Service keeps every Request in a dictionary keyed by its ChannelKey: a POST to /api/v3/auth
    /// adds one for a known user, and a plain-channel SUBSCRIBE finds it by the channelKey query
    /// value, while a QR SUBSCRIBE creates one for the configured qrScanner user. After
    /// answerDelayMs the channel asks PhoneAnswer, which moves Status away from WAIT at most once
    /// and publishes the result. GET /api/v3/auth polls that same Status and maps it to an rtCode.
    /// DELETE sets matching waiting requests to REQUESTCANCEL and pushes that through the Notify
    /// callback, which exists only once a channel has subscribed.
    /// </summary>
    public class Request
    {
        public string ChannelKey = Guid.NewGuid().ToString("N");
        public string UserKey, Platform, QrId, Status = "WAIT";
        public DateTime Time = DateTime.Now;
        public Action<string> Notify;
    }

    public class Service
    {
        public readonly ConcurrentDictionary<string, Request> Requests = new ConcurrentDictionary<string, Request>();
        public readonly string DataFile, FeedDir;
        public readonly int Port;
        private readonly HttpServer http;

        public Service(int port, string dataFile, string feedDir)
        {
            Port = port;
            DataFile = dataFile;
            FeedDir = feedDir;
            http = new HttpServer(IPAddress.Loopback, port) { ReuseAddress = true };
            http.OnGet += (s, e) => Answer(e, Get(e.Request.Url.AbsolutePath, e.Request.QueryString));
            http.OnPost += (s, e) => Answer(e, Post(e.Request.Url.AbsolutePath, Body(e)));
            http.OnDelete += (s, e) => Answer(e, Delete(Body(e)));
            http.AddWebSocketService<Stomp>("/ws/v3/app/websocket", b => b.Service = this);
            http.AddWebSocketService<Stomp>("/ws/v3/app/qr/websocket", b => { b.Service = this; b.Qr = true; });
        }

        public static void Main(string[] args)
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;
            int port = args.Length > 0 ? int.Parse(args[0]) : new Uri(JObject.Parse(File.ReadAllText(Path.Combine(home, "config.json")))["Common"]["GuardianHostAddress"].ToString()).Port;
            var service = new Service(port, args.Length > 1 ? args[1] : Path.Combine(home, "phone.json"), args.Length > 2 ? args[2] : Path.Combine(home, "update"));
            service.Start();
            Console.WriteLine("Sign-in service stand-in on http://127.0.0.1:" + port + ", phone " + service.DataFile + ", feed " + service.FeedDir);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public void Start() => http.Start();

        public void Stop() => http.Stop();

        public JObject Data => JObject.Parse(File.ReadAllText(DataFile));

        public JObject User(string userKey) => (JObject)Data["users"].FirstOrDefault(u => string.Equals((string)u["userKey"], userKey, StringComparison.OrdinalIgnoreCase));

        public Request NewRequest(string userKey, string platform)
        {
            var request = new Request { UserKey = (string)User(userKey)["userKey"], Platform = platform };
            Requests[request.ChannelKey] = request;
            return request;
        }

        /// <summary>
        /// The phone's answer to a request, as the status its channel reports; null for no answer.
        /// </summary>
        public string PhoneAnswer(Request request)
        {
            if (request == null || request.Status != "WAIT") return request?.Status;
            switch ((string)User(request.UserKey)["answer"])
            {
                case "approve": return request.Status = "AUTHCOMPLETED";
                case "cancel": return request.Status = "AUTHCANCELED";
                case "fail": return request.Status = "AUTHFAILED";
                default: return null;
            }
        }

        private static JObject Body(HttpRequestEventArgs e)
        {
            using (var reader = new StreamReader(e.Request.InputStream, Encoding.UTF8))
            {
                string text = reader.ReadToEnd();
                return text.Trim().Length == 0 ? new JObject() : JObject.Parse(text);
            }
        }

        private static JObject Result(int rtCode, JToken data = null) => new JObject { ["rtCode"] = rtCode, ["rtMsg"] = rtCode == 0 ? "success" : "error", ["data"] = data };

        private void Answer(HttpRequestEventArgs e, object result)
        {
            byte[] content = result as byte[] ?? Encoding.UTF8.GetBytes(result?.ToString() ?? "");
            e.Response.StatusCode = result == null ? 404 : 200;
            e.Response.ContentType = result is JObject ? "application/json" : "application/octet-stream";
            e.Response.ContentLength64 = content.Length;
            e.Response.OutputStream.Write(content, 0, content.Length);
            e.Response.Close();
        }

        private object Get(string path, System.Collections.Specialized.NameValueCollection query)
        {
            if (path.StartsWith("/update/"))
            {
                string file = Path.Combine(FeedDir, Uri.UnescapeDataString(path.Substring(8)));
                return File.Exists(file) ? File.ReadAllBytes(file) : null;
            }
            switch (path)
            {
                case "/":
                    return Result(0);
                case "/api/v3/auth":
                    Requests.TryGetValue(query["channelKey"] ?? "", out Request request);
                    if (request == null || !string.Equals(request.UserKey, query["userKey"], StringComparison.OrdinalIgnoreCase)) return Result(2004);
                    if (request.Status == "AUTHCOMPLETED") return Result(0, UserData(request.UserKey));
                    if (request.Status == "EXPIRED") return Result(261);
                    return Result(request.Status == "AUTHCANCELED" || request.Status == "REQUESTCANCEL" ? 2001 : 2000);
                case "/api/v3/user":
                case "/api/v3/user/events":
                case "/api/v3/user/auth-history":
                    return UserInfo(path, query);
                case "/api/v3/qr/generate":
                    string qrId = Guid.NewGuid().ToString("N");
                    return Result(0, new JObject { ["qrUrl"] = "http://127.0.0.1:" + Port + "/qr/" + qrId, ["qrId"] = qrId });
            }
            return null;
        }

        /// <summary>
        /// The Manager's detail calls: a user's profile, events and sign-in history (newest first,
        /// paged) from the requests handled here; another user's only for an administrator.
        /// </summary>
        private JObject UserInfo(string path, System.Collections.Specialized.NameValueCollection query)
        {
            JObject me = User(query["userKey"]);
            string target = query["targetUserKey"] ?? query["userKey"];
            if (me == null || User(target) == null) return Result(2007);
            if (!string.Equals(target, (string)me["userKey"], StringComparison.OrdinalIgnoreCase) && (string)me["role"] != "ADMIN") return Result(3201);
            if (path == "/api/v3/user") return Result(0, UserData(target));
            var handled = Requests.Values.Where(r => string.Equals(r.UserKey, target, StringComparison.OrdinalIgnoreCase)).OrderByDescending(r => r.Time).ToList();
            int page = int.Parse(query["page"] ?? "0"), size = int.Parse(query["size"] ?? "10");
            var items = handled.Skip(page * size).Take(size).Select(r => path.EndsWith("events")
                ? new JObject { ["category"] = "CMMMHT001", ["type"] = r.Status == "AUTHCOMPLETED" ? "CMMMHE010" : "CMMMHE011", ["comment"] = r.Platform, ["regDt"] = r.Time.ToString("s") }
                : new JObject { ["status"] = r.Status, ["content"] = r.Platform, ["connectIp"] = "127.0.0.1", ["clientName"] = query["clientKey"], ["regDt"] = r.Time.ToString("s") });
            JObject result = Result(0, new JArray(items));
            result["page"] = new JObject { ["totalElements"] = handled.Count };
            return result;
        }

        private object Post(string path, JObject body)
        {
            if (path != "/api/v3/auth") return null;
            if (User((string)body["userKey"]) == null) return Result(2007);
            return Result(0, new JObject { ["channelKey"] = NewRequest((string)body["userKey"], (string)body["authPlatform"]).ChannelKey });
        }

        private object Delete(JObject body)
        {
            foreach (Request request in Requests.Values.Where(r => r.Status == "WAIT" && (string.Equals(r.UserKey, (string)body["userKey"], StringComparison.OrdinalIgnoreCase) || (r.QrId != null && r.QrId == (string)body["qrId"]))))
            {
                request.Status = "REQUESTCANCEL";
                request.Notify?.Invoke(request.Status);
            }
            return Result(0);
        }

        public JObject UserData(string userKey)
        {
            JObject user = (JObject)User(userKey).DeepClone();
            user.Remove("answer");
            return user;
        }
    }

    /// <summary>
    /// A STOMP channel: CONNECT gets CONNECTED; after SUBSCRIBE the phone's answer comes as a MESSAGE.
    /// </summary>
    public class Stomp : WebSocketBehavior
    {
        public Service Service;
        public bool Qr;

        protected override void OnMessage(MessageEventArgs e)
        {
            if (e.Data.StartsWith("CONNECT"))
            {
                Send("CONNECTED\nversion:1.2\nheart-beat:0,0\n\n\0");
            }
            else if (e.Data.StartsWith("SUBSCRIBE"))
            {
                string destination = e.Data.Split('\n').FirstOrDefault(l => l.StartsWith("destination:"))?.Substring(12);
                int delay = (int?)Service.Data["answerDelayMs"] ?? 500;
                var query = Context.QueryString;
                Request request;
                if (Qr)
                {
                    string scanner = (string)Service.Data["qrScanner"];
                    if (string.IsNullOrEmpty(scanner)) return;
                    request = Service.NewRequest(scanner, "QR");
                    request.QrId = query["qrId"];
                }
                else
                {
                    Service.Requests.TryGetValue(query["channelKey"] ?? "", out request);
                }
                if (request == null) return;
                request.Notify = status => Publish(destination, request, status);
                Task.Delay(delay).ContinueWith(t =>
                {
                    string status = Service.PhoneAnswer(request);
                    if (status == null && Qr)
                    {
                        System.Threading.Thread.Sleep((int?)Service.Data["qrExpireMs"] ?? 50000);
                        if (request.Status == "WAIT")
                        {
                            request.Status = "EXPIRED";
                            status = "AUTHFAILED";
                        }
                    }
                    if (status != null) Publish(destination, request, status);
                });
            }
        }

        private void Publish(string destination, Request request, string status)
        {
            var body = new JObject { ["status"] = status };
            if (Qr)
            {
                body["userKey"] = request.UserKey;
                body["channelKey"] = request.ChannelKey;
            }
            if (State == WebSocketState.Open)
            {
                Send("MESSAGE\ndestination:" + destination + "\ncontent-type:application/json\nsubscription:0\nmessage-id:" + request.ChannelKey + "\n\n" + body.ToString(Newtonsoft.Json.Formatting.None) + "\0");
            }
        }
    }
}
