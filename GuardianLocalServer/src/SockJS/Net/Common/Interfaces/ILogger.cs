/*
 * Minimal logging contract with debug, info and error levels taking plain strings.
 */
namespace GuardianLocalServer.SockJS.Net.Common.Interfaces {
    public interface ILogger {
        void Debug(string message);
        void Info(string message);
        void Error(string message);
    }
}
