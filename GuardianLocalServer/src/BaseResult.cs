/*
 * Holds one result as an ErrorCode status in rcod and a JSON object payload in data; the class has
 * no behaviour.
 */
using NLog;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Timers;
using WebSocketSharp;
using Newtonsoft.Json.Serialization;

namespace GuardianLocalServer
{
    class BaseResult
    {
        public ErrorCode rcod { get; set; }
        public JObject data { get; set; }
    }
}
