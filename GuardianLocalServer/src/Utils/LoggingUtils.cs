/*
 * Writes log messages to the console, to debug listeners and to an NLog logger. Before logging,
 * any JSON object embedded after a "[{" marker is parsed, and sensitive fields are reduced. A list
 * of users keeps only Domain, UserID and DisplayName, and token-bearing data keeps only userKey.
 * DebugLogOnly returns the reduced text, so DebugOnBoth echoes to the console exactly what reached
 * the log.
 */
using NLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace GuardianLocalServer.Utils
{
    class LoggingUtils
    {
        public enum LogLevel
        {
            DEBUG = 0,
            INFO = 1,
            WARNING = 2,
            ERROR = 3,
            FATAL = 4
        }
        private static readonly Logger log = LogManager.GetCurrentClassLogger();


        /// <summary>
        /// Writes the message unchanged to stdout and to System.Diagnostics debug listeners. No
        /// masking happens here, so callers pass it text that is already reduced.
        /// </summary>
        public static void DebugConsoleOnly(string message)
        {
            Console.WriteLine(message);
            System.Diagnostics.Debug.WriteLine(message);
        }

        /// <summary>
        /// Logs the message with a response's token and user details masked; returns what it logged.
        /// </summary>
        public static string DebugLogOnly(string message, LogLevel Level)
        {
            // Both markers must appear. The slice runs from the first '{' to the last '}'
            // inclusive, so in "RES => [{...}]" it starts at index 8 and stops before the closing
            // ']'.
            if(message.Contains("[{") && message.Contains("}]"))
            {
                int start = message.IndexOf("{");
                int end = message.LastIndexOf("}");
                string raw = message.Substring(start, end - start +1);

                JObject jo;
                try
                {
                    jo = JObject.Parse(raw);
                }
                catch (JsonReaderException)
                {
                    // Text that does not parse becomes an empty object, so no masking branch
                    // matches and raw stays the original slice.
                    jo = new JObject();
                }
                // Only responses with a "data" key and no "path" key are reduced; anything
                // carrying "path" is logged as parsed.
                if(jo.ContainsKey("data") && !jo.ContainsKey("path"))
                {
                    if(jo["data"] is JObject && jo["data"].HasValues)
                    {
                        // Each user is rebuilt from three fields only, so fields such as Token are
                        // dropped from the logged copy.
                        if(jo["data"]["users"] != null)
                        {
                            JArray JA = new JArray();
                            foreach (JToken user in jo["data"]["users"])
                            {
                                JObject tmp = new JObject
                                {
                                    { "Domain", user["Domain"] },
                                    { "UserID", user["UserID"] },
                                    { "DisplayName", user["DisplayName"] },
                                };
                                JA.Add(tmp);
                            }

                            jo["data"]["users"] = JA;
                            // JToken.ToString() produces indented JSON, so the logged text can
                            // differ in layout from the input even when nothing is removed.
                            raw = jo.ToString();
                        } else if(jo["data"]["token"] != null)
                        {
                            JObject tmp = new JObject
                                {
                                    { "userKey", jo["data"]["userKey"] }
                                };

                            jo["data"] = tmp;
                            raw = jo.ToString();
                        }
                    }
                }

                // Everything after the last '}' is discarded, so a trailing "]" from the input
                // does not appear in the result.
                message = message.Substring(0, start) + raw;
            }

            switch (Level)
            {
                case LogLevel.DEBUG:
                    log.Debug(message);
                    break;
                case LogLevel.INFO:
                    log.Info(message);
                    break;
                case LogLevel.WARNING:
                    log.Warn(message);
                    break;
                case LogLevel.ERROR:
                    log.Error(message);
                    break;
                case LogLevel.FATAL:
                    log.Fatal(message);
                    break;
                // Values outside the enum, such as a cast integer, are logged at Debug level.
                default:
                    log.Debug(message);
                    break;
            }
            return message;
        }

        /// <summary>
        /// The console receives the masked text returned by DebugLogOnly, not the raw message.
        /// </summary>
        public static void DebugOnBoth(string message, LogLevel level)
        {
            DebugConsoleOnly(DebugLogOnly(message, level));
        }
    }
}
