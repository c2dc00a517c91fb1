using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace BelveLia.Tests
{
    [Collection("service")]
    public class WebApiTests
    {
        private readonly ServiceFixture _service;

        public WebApiTests(ServiceFixture service)
        {
            _service = service;
        }

        [Fact]
        public void ParametersCarryTheClientVersion()
        {
            var parameters = BelveLiaWebApi.GetParameters(_service.Prefs);
            // The value comes from the fixture's data file.
            Assert.Equal("1.0.0.0", parameters["ClientVersion"].StringValue);
        }

        [Fact]
        public void RegisterRefusesATakenEmailAndLoginChecksThePassword()
        {
            var account = new UserRegisterRequest { DisplayName = "Sailor", Email = "taken@example.org", Password = "secret1" };
            // The same request is sent twice; the second must be refused with a message.
            Assert.True(BelveLiaWebApi.RegisterNewBelveLiaAccount(_service.Prefs, account).IsSuccess);
            var again = BelveLiaWebApi.RegisterNewBelveLiaAccount(_service.Prefs, account);
            Assert.False(again.IsSuccess);
            Assert.False(string.IsNullOrEmpty(again.Message));

            var login = BelveLiaWebApi.BelveLiaLogin(_service.Prefs, new BelveLiaLoginRequest { Email = "taken@example.org", Password = "secret1" });
            Assert.True(login.IsSuccess);
            Assert.Equal("Sailor", login.User.DisplayName);
            // New accounts start on the Free plan with a token that has not yet expired.
            Assert.Equal(BelveLiaPlanEnum.Free, login.User.Plan);
            Assert.True(login.User.LoginToken.ExpiresIn > 0);
            Assert.False(BelveLiaWebApi.BelveLiaLogin(_service.Prefs, new BelveLiaLoginRequest { Email = "taken@example.org", Password = "wrong" }).IsSuccess);
        }

        /// <summary>
        /// The first byte a call to this path sends to the service's https address, with the HTTPS
        /// preference off.
        /// </summary>
        private static int FirstByteSent(string path, Action<AppPreferences> call)
        {
            // Nothing here ever answers, so the call only has to connect and send its first bytes.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string saved = Environment.GetEnvironmentVariable("BELVELIA_API_BASE_URL");
            // The https scheme is only in the address, while the preferences passed below have
            // HTTPS off. The saved value is restored in finally.
            Environment.SetEnvironmentVariable("BELVELIA_API_BASE_URL", $"https://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/{{0}}/api/v2/");
            try
            {
                // Not awaited, because its outcome does not matter; only the first byte it sends
                // does.
                Task.Run(() => call(new AppPreferences { UseHttps = false }));
                while (true)
                    using (var client = listener.AcceptTcpClient())
                    {
                        // Pollers that earlier tests left running may call here too; a plain
                        // request counts only when it asks for this call's path.
                        var stream = client.GetStream();
                        int first = stream.ReadByte();
                        // A TLS first byte is taken at once. Otherwise the request line is read,
                        // which has lost its first letter but still holds the path.
                        if (first == 0x16 || new StreamReader(stream).ReadLine().Contains(path))
                            return first;
                    }
            }
            finally
            {
                Environment.SetEnvironmentVariable("BELVELIA_API_BASE_URL", saved);
                listener.Stop();
            }
        }

        [Fact]
        public void PasswordsAndLogInTokensGoOverHttpsWithThePreferenceOff()
        {
            // 0x16 opens a TLS handshake; plain HTTP would begin with the method's letters.
            Assert.Equal(0x16, FirstByteSent("users/register/belveliaaccount", p => BelveLiaWebApi.RegisterNewBelveLiaAccount(p, new UserRegisterRequest { DisplayName = "Sailor", Email = "sailor@example.org", Password = "secret1" })));
            Assert.Equal(0x16, FirstByteSent("users/login/belvelia", p => BelveLiaWebApi.BelveLiaLogin(p, new BelveLiaLoginRequest { Email = "sailor@example.org", Password = "secret1" })));
            Assert.Equal(0x16, FirstByteSent("users/login/xbox", p => BelveLiaWebApi.XboxLiveLogin(p, new XboxLiveLoginRequest { XboxUid = "1", JsonToken = "{}" })));
            Assert.Equal(0x16, FirstByteSent("users/login/discord", p => BelveLiaWebApi.DiscordLogin(p, new DiscordLoginRequest { Id = "1", JsonToken = "{}" })));
            Assert.Equal(0x16, FirstByteSent("users/login/byToken", p => BelveLiaWebApi.TokenLogin(p, new TokenLoginRequest { TokenUid = "t", TokenScope = "s" })));
        }

        [Fact]
        public void TokenLoginCountsUsesAndRefusesUnknownTokens()
        {
            var user = _service.NewUser("Token");
            var first = BelveLiaWebApi.TokenLogin(_service.Prefs, new TokenLoginRequest { TokenUid = user.LoginToken.TokenUid, TokenScope = "pc" });
            var second = BelveLiaWebApi.TokenLogin(_service.Prefs, new TokenLoginRequest { TokenUid = user.LoginToken.TokenUid, TokenScope = "pc" });
            Assert.Equal(user.UserUid, second.User.UserUid);
            // Each token log-in raises Used by exactly one.
            Assert.Equal(first.User.LoginToken.Used + 1, second.User.LoginToken.Used);
            // An unknown token is refused even without a scope.
            Assert.False(BelveLiaWebApi.TokenLogin(_service.Prefs, new TokenLoginRequest { TokenUid = "nope" }).IsSuccess);
        }

        [Fact]
        public void XboxAndDiscordLoginsFindTheSameUserAgain()
        {
            var xbox = new XboxLiveLoginRequest { XboxUid = "x-1", Gamertag = "Gamer" };
            string first = BelveLiaWebApi.XboxLiveLogin(_service.Prefs, xbox).User.UserUid;
            // The same XboxUid twice must give the same user.
            Assert.Equal(first, BelveLiaWebApi.XboxLiveLogin(_service.Prefs, xbox).User.UserUid);
            var discord = new DiscordLoginRequest { Id = "d-1", Username = "Disco" };
            var user = BelveLiaWebApi.DiscordLogin(_service.Prefs, discord).User;
            Assert.Equal("Discord", user.AccountType);
            Assert.Equal(user.UserUid, BelveLiaWebApi.DiscordLogin(_service.Prefs, discord).User.UserUid);
            // A Discord id and an Xbox id never share a user.
            Assert.NotEqual(first, user.UserUid);
        }

        [Fact]
        public void PasswordResetAnswersKnownEmailsOnly()
        {
            BelveLiaWebApi.RegisterNewBelveLiaAccount(_service.Prefs, new UserRegisterRequest { DisplayName = "Reset", Email = "reset@example.org", Password = "secret1" });
            var known = BelveLiaWebApi.PasswordReset(_service.Prefs, new PasswordResetRequest { Email = "reset@example.org" });
            Assert.True(known.IsSuccess);
            // A known email gets an expiry still in the future.
            Assert.True(known.ExpireDatetime > DateTime.Now);
            Assert.False(BelveLiaWebApi.PasswordReset(_service.Prefs, new PasswordResetRequest { Email = "nobody@example.org" }).IsSuccess);
        }

        [Fact]
        public void LobbyStateIsSeenInWhoIsOnlineAndCounted()
        {
            var a = _service.NewUser("Anne");
            var b = _service.NewUser("Bonny");
            Assert.True(BelveLiaWebApi.SetUserLobby(_service.Prefs, new LobbyRequest { UserUid = a.UserUid, LobbyUid = "public-fr" }).IsSuccess);
            BelveLiaWebApi.SetUserLobby(_service.Prefs, new LobbyRequest { UserUid = b.UserUid, LobbyUid = "public-fr" });
            BelveLiaWebApi.SetReady(_service.Prefs, new ReadyRequest { UserUid = a.UserUid, IsReady = true });
            BelveLiaWebApi.SetPlaystylePreference(_service.Prefs, new PlaystylePreferenceRequest { UserUid = a.UserUid, PlaystylePreference = (int)PlaystylePreferenceEnum.Fishing });
            // Both users report the same address and port, so they must share one ServerId.
            BelveLiaWebApi.SetUserServerAndGameState(_service.Prefs, new SetUserServerAndStateRequest { UserUid = a.UserUid, GameState = SoTStateEnum.InGame, ServerIp = "20.1.2.3", ServerPort = 30100 });
            BelveLiaWebApi.SetUserServerAndGameState(_service.Prefs, new SetUserServerAndStateRequest { UserUid = b.UserUid, GameState = SoTStateEnum.InGame, ServerIp = "20.1.2.3", ServerPort = 30100 });
            Assert.True(BelveLiaWebApi.KeepAlive(_service.Prefs, new BaseRequest { UserUid = a.UserUid }).IsSuccess);

            var online = BelveLiaWebApi.WhoIsOnline(_service.Prefs, "public-fr").Users;
            var anne = online.Single(u => u.PublicId == a.PublicId);
            Assert.True(anne.Ready);
            Assert.Equal(PlaystylePreferenceEnum.Fishing, anne.PlaystylePreference);
            Assert.Equal(SoTStateEnum.InGame, anne.GameState);
            Assert.NotNull(anne.ServerId);
            Assert.Equal(anne.ServerId, online.Single(u => u.PublicId == b.PublicId).ServerId);
            // No other test here joins public-fr, so the count is exactly these two.
            Assert.Equal(2, BelveLiaWebApi.GetLobbies(_service.Prefs, new LobbiesRequest()).Lobbies.Single(l => l.LobbyUid == "public-fr").Count);

            // Going offline removes the user from who-is-online.
            BelveLiaWebApi.GoOffline(_service.Prefs, new BaseRequest { UserUid = b.UserUid });
            Assert.DoesNotContain(BelveLiaWebApi.WhoIsOnline(_service.Prefs, "public-fr").Users, u => u.PublicId == b.PublicId);
        }

        [Fact]
        public void AFullLobbyRefusesTheNextUser()
        {
            LobbyResponse answer;
            int joined = 0;
            // Joins fresh users until one is refused, giving up after ten. With room for four,
            // joins one to four succeed and the fifth is refused.
            do answer = BelveLiaWebApi.SetUserLobby(_service.Prefs, new LobbyRequest { UserUid = _service.NewUser("Crew").UserUid, LobbyUid = "public-small" });
            while (answer.IsSuccess && ++joined < 10);
            Assert.False(answer.IsSuccess);
            // The refusal is marked to be shown to the user.
            Assert.True(answer.ShowError);
            Assert.Equal(4, BelveLiaWebApi.GetLobbies(_service.Prefs, new LobbiesRequest()).Lobbies.Single(l => l.LobbyUid == "public-small").Count);
        }

        [Fact]
        public void PrivateLobbyIsMadeJoinedByCodeAndManagedByItsOwner()
        {
            var owner = _service.NewUser("Owner");
            var guest = _service.NewUser("Guest");
            var lobby = BelveLiaWebApi.CreatePrivateLobby(_service.Prefs, new BaseRequest { UserUid = owner.UserUid }).PrivateLobby;
            // A guest finds the lobby's uid from its code.
            var found = BelveLiaWebApi.GetPrivateLobbyUid(_service.Prefs, new GetPrivateLobbyUidRequest { UserUid = guest.UserUid, PrivateHash = lobby.PrivateHash });
            Assert.Equal(lobby.LobbyUid, found.PrivateLobbyUid);
            Assert.False(BelveLiaWebApi.GetPrivateLobbyUid(_service.Prefs, new GetPrivateLobbyUidRequest { PrivateHash = "WRONG" }).IsSuccess);

            // The lobby's uid is asked for explicitly, and the listing carries the owner's display
            // name.
            var listed = BelveLiaWebApi.GetLobbies(_service.Prefs, new LobbiesRequest { PrivateLobbies = new List<string> { lobby.LobbyUid } }).Lobbies;
            Assert.Equal("Owner", listed.Single(l => l.LobbyUid == lobby.LobbyUid).OwnerName);

            // Known codes come back as lobbies, and "GONE" is dropped.
            var valid = BelveLiaWebApi.ValidatePrivateLobbies(_service.Prefs, new PersistentPrivateLobbiesRequest { PersistentPrivateLobbies = new List<string> { lobby.PrivateHash, "GONE" } });
            Assert.Equal(lobby.LobbyUid, valid.ValidPrivateLobbies.Single().LobbyUid);

            // Only the owner may rename.
            Assert.False(BelveLiaWebApi.ChangePrivateLobbyName(_service.Prefs, new ChangePrivateLobbyNameRequest { UserUid = guest.UserUid, LobbyUid = lobby.LobbyUid, NewName = "Mine now" }).IsSuccess);
            Assert.Equal("The Kraken", BelveLiaWebApi.ChangePrivateLobbyName(_service.Prefs, new ChangePrivateLobbyNameRequest { UserUid = owner.UserUid, LobbyUid = lobby.LobbyUid, NewName = "The Kraken" }).PrivateLobbyName);

            string newHash = BelveLiaWebApi.CreateNewPrivateHash(_service.Prefs, new LobbyRequest { UserUid = owner.UserUid, LobbyUid = lobby.LobbyUid }).PrivateLobby.PrivateHash;
            Assert.NotEqual(lobby.PrivateHash, newHash);
            // A new code makes the old one fail.
            Assert.False(BelveLiaWebApi.GetPrivateLobbyUid(_service.Prefs, new GetPrivateLobbyUidRequest { PrivateHash = lobby.PrivateHash }).IsSuccess);

            var image = new ChangeLobbyImageRequest { UserUid = owner.UserUid, LobbyUid = lobby.LobbyUid, Image = new Bitmap(64, 64) };
            // Only the service's record of the plan changes between these calls: a Free owner is
            // refused and a Supporter is accepted.
            Assert.False(BelveLiaWebApi.ChangePrivateLobbyImage(_service.Prefs, image).IsSuccess);
            _service.Server.SetPlan(owner.UserUid, BelveLiaPlanEnum.Supporter);
            Assert.True(BelveLiaWebApi.ChangePrivateLobbyImage(_service.Prefs, image).IsSuccess);
            listed = BelveLiaWebApi.GetLobbies(_service.Prefs, new LobbiesRequest { PrivateLobbies = new List<string> { lobby.LobbyUid } }).Lobbies;
            // The listing carries the new logo at the size it was sent.
            Assert.Equal(new Size(64, 64), listed.Single(l => l.LobbyUid == lobby.LobbyUid).Logo.Size);
        }
    }
}
