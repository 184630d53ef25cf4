using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MapServices;
using Requests.MapSearch;
using Xunit;

namespace Map.Tests
{
    /// <summary>
    /// Starts the services stand-in (stubs/MapServices) in the test process on a free port and
    /// points the search settings at it; stops it when the collection is done. The tests that
    /// use it share one collection, since SearchArguments is a singleton and LocationCache is
    /// static.
    /// </summary>
    public sealed class MapServicesFixture : IDisposable
    {
        public const string AppKey = "test-key";

        private readonly MapServer server;
        private readonly Task running;

        public MapServicesFixture()
        {
            int port = FreePort();
            this.server = new MapServer(PlaceStore.Load(Path.Combine(AppContext.BaseDirectory, "places.json")));
            this.running = this.server.Run(port);
            if (this.running.IsFaulted)
            {
                throw this.running.Exception.GetBaseException();
            }

            this.BaseUrl = "http://127.0.0.1:" + port + "/";

            // The paths of the stand-in's settings file (FullSearchParam, WhereParam, BusinessDetailsParam).
            SearchArguments settings = SearchArguments.Instance;
            settings.BaseUrl = this.BaseUrl;
            settings.AppKey = AppKey;
            settings.FullSearchEndpoint = "search";
            settings.WhereSearchEndpoint = "geocode";
            settings.DetailsEndpoint = "details";
        }

        public string BaseUrl { get; private set; }

        public void Dispose()
        {
            this.server.Stop();
            this.running.Wait(TimeSpan.FromSeconds(10));
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }

    [CollectionDefinition(Name)]
    public class MapServicesCollection : ICollectionFixture<MapServicesFixture>
    {
        public const string Name = "MapServices";
    }
}
