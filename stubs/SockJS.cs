// Stand-in for the third-party SockJS .NET client, which no registry serves: the members that
// WebsocketUtils calls, a SockJS session over WebSocketSharp's websocket transport.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using GuardianLocalServer.SockJS.Net.Common;
using GuardianLocalServer.SockJS.Net.Common.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;

namespace GuardianLocalServer.SockJS.Net.Common.Interfaces
{
    public interface ITransportConfiguration
    {
        Uri BaseEndpoint { get; }
    }
}

namespace GuardianLocalServer.SockJS.Net.Client
{
    public class Configuration : ITransportConfiguration
    {
        public Uri BaseEndpoint { get; set; }
        public List<ITransportFactory> TransportFactories { get; } = new List<ITransportFactory>();

        public static class Factory
        {
            public static Configuration BuildDefault(string baseEndpoint)
            {
                var config = new Configuration { BaseEndpoint = new Uri(baseEndpoint) };
                config.TransportFactories.Add(new WebSocketTransportFactory());
                return config;
            }
        }
    }

    public class WebSocketTransportFactory : ITransportFactory
    {
        public string Name => "websocket";
        public bool Enabled { get; set; } = true;
        public uint Priority { get; set; } = 1;

        public Task<ITransport> Build(ITransportConfiguration config) => Task.FromResult<ITransport>(new WebSocketTransport(config.BaseEndpoint));
    }

    /// <summary>
    /// The SockJS websocket transport: BASE/server/session/websocket, one SockJS frame a message.
    /// </summary>
    public class WebSocketTransport : ITransport
    {
        private readonly WebSocket ws;

        public event EventHandler<string> Message;
        public event EventHandler Disconnected;

        public WebSocketTransport(Uri baseEndpoint)
        {
            var uri = new UriBuilder(baseEndpoint);
            uri.Scheme = uri.Scheme == "https" ? "wss" : uri.Scheme == "http" ? "ws" : uri.Scheme;
            uri.Path = uri.Path.TrimEnd('/') + "/" + new Random().Next(1000) + "/" + Guid.NewGuid().ToString("N") + "/websocket";
            ws = new WebSocket(uri.Uri.ToString());
            ws.OnMessage += (s, e) => Message?.Invoke(this, e.Data);
            ws.OnClose += (s, e) => Disconnected?.Invoke(this, EventArgs.Empty);
        }

        public Task Connect(CancellationToken token) => Task.Run(() => ws.Connect(), token);

        public Task Disconnect() => Task.Run(() => ws.Close());

        public Task Send(string data, CancellationToken token) => Task.Run(() => ws.Send(data), token);

        public void Dispose() => ((IDisposable)ws).Dispose();
    }

    public class SockJS : IClient
    {
        private readonly Configuration config;
        private ITransport transport;

        public event EventHandler Connected;
        public event EventHandler Disconnected;
        public event EventHandler<string> Message;

        public ConnectionState State { get; private set; } = ConnectionState.Initial;

        public SockJS(Configuration config)
        {
            this.config = config;
        }

        public Task Connect() => Connect(CancellationToken.None);

        public async Task Connect(CancellationToken token)
        {
            State = ConnectionState.Connecting;
            var factory = config.TransportFactories.Where(f => f.Enabled).OrderByDescending(f => f.Priority).First();
            transport = await factory.Build(config);
            transport.Message += OnFrame;
            transport.Disconnected += (s, e) => Closed();
            try
            {
                await transport.Connect(token);
            }
            catch
            {
                State = ConnectionState.Error;
                throw;
            }
        }

        public async Task Disconnect()
        {
            if (transport != null)
            {
                await transport.Disconnect();
            }
            Closed();
        }

        public Task Send(string data) => Send(data, CancellationToken.None);

        public Task Send(string data, CancellationToken token) => transport.Send(new JArray(data).ToString(Formatting.None), token);

        public void Dispose() => transport?.Dispose();

        private void Closed()
        {
            if (State == ConnectionState.Disconnected) return;
            State = ConnectionState.Disconnected;
            Disconnected?.Invoke(this, EventArgs.Empty);
        }

        private void OnFrame(object sender, string frame)
        {
            switch (TypeOf(frame))
            {
                case MessageType.Open:
                    State = ConnectionState.Established;
                    Connected?.Invoke(this, EventArgs.Empty);
                    break;
                case MessageType.ArrayMessage:
                    foreach (JToken message in JArray.Parse(frame.Substring(1)))
                    {
                        Message?.Invoke(this, message.ToString());
                    }
                    break;
                case MessageType.SingleMessage:
                    Message?.Invoke(this, JToken.Parse(frame.Substring(1)).ToString());
                    break;
                case MessageType.Close:
                    _ = Disconnect();
                    break;
            }
        }

        private static MessageType TypeOf(string frame)
        {
            foreach (MessageType type in Enum.GetValues(typeof(MessageType)))
            {
                var description = typeof(MessageType).GetField(type.ToString()).GetCustomAttribute<DescriptionAttribute>();
                if (description != null && frame.StartsWith(description.Description))
                {
                    return type;
                }
            }
            return MessageType.Unknown;
        }
    }
}
