/*
 * Named transport builder with an enabled flag and a priority, building a transport asynchronously
 * from a configuration.
 */
using System.Threading.Tasks;

namespace GuardianLocalServer.SockJS.Net.Common.Interfaces
{
    public interface ITransportFactory {
        string Name { get; }
        bool Enabled { get; set; }
        uint Priority { get; set; }

        Task<ITransport> Build(ITransportConfiguration config);
    }
}
