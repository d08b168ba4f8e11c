/*
 * Kinds of SockJS frames, each tagged by a Description attribute holding its one-letter frame
 * prefix; Unknown has no prefix.
 */
using System.ComponentModel;

namespace GuardianLocalServer.SockJS.Net.Common
{
    public enum MessageType
    {
        [Description("o")]
        Open,
        [Description("h")]
        Heartbeat,
        [Description("a")]
        ArrayMessage,
        [Description("m")]
        SingleMessage,
        [Description("c")]
        Close,
        Unknown
    }
}
