// Stand-in for the map web services (search, geocoding, details, nearby, suggestions, weather,
// geo-block check, location offset, static map image, feedback, the pages the app opens in the
// browser): a small console server on 127.0.0.1 for local runs and tests. It is not those
// services.
//
//   dotnet stubs/MapServices/bin/Debug/net10.0/MapServices.dll [port] [places.json]
//
// The port defaults to 8787, the one the service addresses of stubs/Configuration/settings.json
// use; the data file defaults to places.json beside the program. Once it listens it writes
// "MapServices listening on http://127.0.0.1:PORT/" to standard output; it stops on Ctrl+C or
// SIGTERM.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace MapServices
{
    public static class Program
    {
        private const int DefaultPort = 8787;

        public static async Task<int> Main(string[] args)
        {
            int port = DefaultPort;
            if (args.Length > 0 && (!int.TryParse(args[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out port) || port < 1 || port > 65535))
            {
                Console.Error.WriteLine("usage: MapServices [port] [places.json]");
                return 2;
            }

            string dataPath = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "places.json");
            var server = new MapServer(PlaceStore.Load(dataPath));

            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                server.Stop();
            };
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, context =>
            {
                context.Cancel = true;
                server.Stop();
            }))
            {
                await server.Run(port);
            }

            return 0;
        }
    }
}
