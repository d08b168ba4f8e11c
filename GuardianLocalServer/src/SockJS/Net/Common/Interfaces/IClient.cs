/*
 * Disposable text-message client: it connects, disconnects and sends, with or without a
 * cancellation token, exposes a connection state, and raises events on connect, on disconnect and
 * for each message.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GuardianLocalServer.SockJS.Net.Common.Interfaces
{
    public interface IClient : IDisposable
    {
        event EventHandler Connected;
        event EventHandler Disconnected;
        event EventHandler<string> Message;

        ConnectionState State { get; }
        Task Connect(CancellationToken token);
        Task Connect();
        Task Disconnect();
        Task Send(string data, CancellationToken token);
        Task Send(string data);
    }
}
