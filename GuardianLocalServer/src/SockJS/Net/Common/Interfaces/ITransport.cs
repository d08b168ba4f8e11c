/*
 * Disposable transport that connects and sends under a cancellation token, disconnects, and raises
 * events for received text and for disconnection.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GuardianLocalServer.SockJS.Net.Common.Interfaces
{
    public interface ITransport : IDisposable
    {
        event EventHandler<string> Message;
        event EventHandler Disconnected;
        Task Connect(CancellationToken token);
        Task Disconnect();
        Task Send(string data, CancellationToken token);
    }
}
