using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Stubs.LobbyService;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace BelveLia.Tests
{
    /// <summary>
    /// Starts the web service replacement on a free port and points BelveLiaWebApi at it.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public LobbyServer Server { get; }

        /// <summary>
        /// The address BelveLiaWebApi is pointed at for this replacement.
        /// </summary>
        public string BaseUrl { get; }
        public AppPreferences Prefs { get; } = new AppPreferences { UseHttps = false };

        public ServiceFixture()
        {
            Server = Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "service-data.json"));
            BaseUrl = Environment.GetEnvironmentVariable("BELVELIA_API_BASE_URL");
        }

        /// <summary>
        /// Starts a replacement with this data file on a free port and points BelveLiaWebApi at it.
        /// </summary>
        public static LobbyServer Start(string dataFile)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new LobbyServer(dataFile);
            server.Start(port);
            Environment.SetEnvironmentVariable("BELVELIA_API_BASE_URL", $"http://127.0.0.1:{port}/{{0}}/api/v2/");
            return server;
        }

        /// <summary>
        /// Registers a new BelveLia account and logs it in.
        /// </summary>
        public BelveLiaPrivateUser NewUser(string name)
        {
            string email = $"{name}.{Guid.NewGuid():N}@example.org";
            BelveLiaWebApi.RegisterNewBelveLiaAccount(Prefs, new UserRegisterRequest { DisplayName = name, Email = email, Password = "secret1" });
            return BelveLiaWebApi.BelveLiaLogin(Prefs, new BelveLiaLoginRequest { Email = email, Password = "secret1" }).User;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
