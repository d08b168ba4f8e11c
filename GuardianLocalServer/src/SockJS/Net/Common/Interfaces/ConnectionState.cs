/*
 * States a client connection passes through, from initial to established, disconnected or error.
 */
namespace GuardianLocalServer.SockJS.Net.Common.Interfaces {
    public enum ConnectionState {
        Initial,
        Connecting,
        Established,
        Disconnected,
        Error
    }
}
