// Stand-in: a small working replacement of the BelveLia web service, in memory, serving every
// route BelveLiaWebApi calls under /{lang}/api/v2/ on 127.0.0.1. Plans are bought: every account
// is on the free plan and only SetPlan, which a test calls in-process, changes that.
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace BelveLia.Stubs.LobbyService
{
    public class LobbyServer
    {
        private class Account
        {
            public BelveLiaPrivateUser User;
            public string Email, Password, XboxUid, DiscordId;
            public string LobbyUid;
            public int? ServerId;
            public string ServerEndpoint;
            public DateTime LastSeen = DateTime.MinValue;
        }

        private class Token
        {
            public string UserUid;
            public DateTime Expires;
            public int Used;
        }

        private const int TokenLifetimeSeconds = 30 * 24 * 3600;
        private const int FreePlanLobbySize = 4;

        private readonly object _lock = new object();
        private readonly List<Parameter> _parameters;
        private readonly List<LobbyInfo> _publicLobbies;
        private readonly List<Account> _accounts = new List<Account>();
        private readonly Dictionary<string, Token> _tokens = new Dictionary<string, Token>();
        private readonly Dictionary<string, int> _serverIds = new Dictionary<string, int>();
        private readonly Random _random = new Random();
        private HttpListener _listener;

        public LobbyServer(string dataFile)
        {
            JObject data = JObject.Parse(File.ReadAllText(dataFile));
            _parameters = data["Parameters"].ToObject<List<Parameter>>();
            _publicLobbies = data["PublicLobbies"].ToObject<List<LobbyInfo>>();
        }

        public void Start(int port)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            _listener.Close();
        }

        /// <summary>
        /// Grants a plan. No route reaches this: only a test's own call sets a plan.
        /// </summary>
        public void SetPlan(string userUid, BelveLiaPlanEnum plan)
        {
            lock (_lock) Find(userUid).User.Plan = plan;
        }

        private void OnContext(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = _listener.EndGetContext(ar);
                _listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return; // listener closed
            }
            string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string[] path = ctx.Request.Url.AbsolutePath.Trim('/').Split('/');
            object answer = null;
            if (path.Length > 3 && path[1] == "api" && path[2] == "v2")
            {
                string route = ctx.Request.HttpMethod + " " + string.Join("/", path.Skip(3));
                try
                {
                    lock (_lock) answer = Handle(route, body);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine($"{route}: {e}");
                    ctx.Response.StatusCode = 500;
                }
            }
            if (answer == null && ctx.Response.StatusCode == 200) ctx.Response.StatusCode = 404;
            byte[] bytes = Encoding.UTF8.GetBytes(answer == null ? string.Empty : JsonConvert.SerializeObject(answer));
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private static T Read<T>(string body) => JsonConvert.DeserializeObject<T>(body);

        private object Handle(string route, string body)
        {
            if (route.StartsWith("GET lobbies/whoIsOnline/"))
                return WhoIsOnline(route.Substring("GET lobbies/whoIsOnline/".Length));
            switch (route)
            {
                case "GET belvelia/parameters": return _parameters;
                case "POST users/register/belveliaaccount": return Register(Read<UserRegisterRequest>(body));
                case "POST users/password/reset": return PasswordReset(Read<PasswordResetRequest>(body));
                case "PATCH users/login/belvelia": return Login(Read<BelveLiaLoginRequest>(body));
                case "PATCH users/login/xbox": return Login(Read<XboxLiveLoginRequest>(body));
                case "PATCH users/login/discord": return Login(Read<DiscordLoginRequest>(body));
                case "PATCH users/login/byToken": return Login(Read<TokenLoginRequest>(body));
                case "POST lobbies/list": return Lobbies(Read<LobbiesRequest>(body));
                case "POST lobbies/privateLobbies": return ValidPrivateLobbies(Read<PersistentPrivateLobbiesRequest>(body));
                case "PATCH lobbies/assign": return Assign(Read<LobbyRequest>(body));
                case "POST servers/join": return JoinServer(Read<SetUserServerAndStateRequest>(body));
                case "POST users/keepAlive": return Touch(Read<BaseRequest>(body).UserUid, a => { });
                case "POST users/offline": return Touch(Read<BaseRequest>(body).UserUid, a => a.LastSeen = DateTime.MinValue);
                case "POST users/ready":
                    var ready = Read<ReadyRequest>(body);
                    return Touch(ready.UserUid, a => a.User.Ready = ready.IsReady);
                case "POST users/setPlaystyle":
                    var style = Read<PlaystylePreferenceRequest>(body);
                    return Touch(style.UserUid, a => a.User.PlaystylePreference = (PlaystylePreferenceEnum)style.PlaystylePreference);
                case "PATCH lobbies/private/create": return CreatePrivateLobby(Read<BaseRequest>(body));
                case "POST lobbies/private/luid": return PrivateLobbyOfCode(Read<GetPrivateLobbyUidRequest>(body));
                case "PATCH lobbies/private/hash": return NewPrivateHash(Read<LobbyRequest>(body));
                case "PATCH lobbies/private/name": return RenamePrivateLobby(Read<ChangePrivateLobbyNameRequest>(body));
                case "PATCH lobbies/private/image": return ChangePrivateLobbyImage(Read<ChangeLobbyImageRequest>(body));
                default: return null;
            }
        }

        private Account Find(string userUid) => _accounts.FirstOrDefault(a => a.User.UserUid == userUid);

        private bool IsOnline(Account a) => DateTime.Now - a.LastSeen < TimeSpan.FromMinutes(1);

        private static BaseResponse Refuse(string message) => new BaseResponse { IsSuccess = false, Message = message };

        private object Touch(string userUid, Action<Account> change)
        {
            Account account = Find(userUid);
            if (account == null) return Refuse("Unknown user");
            account.LastSeen = DateTime.Now;
            change(account);
            return new BaseResponse { IsSuccess = true };
        }

        private Account NewAccount(string accountType, string displayName, string avatar)
        {
            var account = new Account
            {
                User = new BelveLiaPrivateUser
                {
                    UserUid = Guid.NewGuid().ToString(),
                    PublicId = Guid.NewGuid().ToString("N").Substring(0, 12),
                    AccountType = accountType,
                    DisplayName = displayName,
                    Avatar = avatar,
                    CreationDatetime = DateTime.Now,
                    Plan = BelveLiaPlanEnum.Free
                }
            };
            _accounts.Add(account);
            return account;
        }

        private object Register(UserRegisterRequest request)
        {
            if (_accounts.Any(a => string.Equals(a.Email, request.Email, StringComparison.OrdinalIgnoreCase)))
                return Refuse("An account already uses this email.");
            Account account = NewAccount("BelveLia", request.DisplayName, string.Empty);
            account.Email = request.Email;
            account.Password = request.Password;
            return new BaseResponse { IsSuccess = true, Message = "Account created." };
        }

        private object PasswordReset(PasswordResetRequest request)
        {
            if (!_accounts.Any(a => string.Equals(a.Email, request.Email, StringComparison.OrdinalIgnoreCase)))
                return new PasswordResetResponse { IsSuccess = false, Message = "No account uses this email." };
            return new PasswordResetResponse { IsSuccess = true, ExpireDatetime = DateTime.Now.AddHours(1) };
        }

        private LoginResponse LoggedIn(Account account, Token token)
        {
            if (token == null)
            {
                token = new Token { UserUid = account.User.UserUid, Expires = DateTime.Now.AddSeconds(TokenLifetimeSeconds) };
                _tokens[Guid.NewGuid().ToString()] = token;
            }
            string tokenUid = _tokens.First(t => t.Value == token).Key;
            account.User.LoginToken = new LoginToken
            {
                TokenUid = tokenUid,
                ExpiresIn = (int)(token.Expires - DateTime.Now).TotalSeconds,
                Used = token.Used
            };
            account.User.LastTimeOnline = DateTime.Now;
            account.LastSeen = DateTime.Now;
            return new LoginResponse { IsSuccess = true, User = account.User };
        }

        private object Login(BelveLiaLoginRequest request)
        {
            Account account = _accounts.FirstOrDefault(a => a.Email != null
                && string.Equals(a.Email, request.Email, StringComparison.OrdinalIgnoreCase) && a.Password == request.Password);
            if (account == null) return new LoginResponse { IsSuccess = false, Message = "Wrong email or password." };
            return LoggedIn(account, null);
        }

        private object Login(XboxLiveLoginRequest request)
        {
            Account account = _accounts.FirstOrDefault(a => a.XboxUid == request.XboxUid && a.XboxUid != null);
            if (account == null)
            {
                account = NewAccount("Xbox", request.Gamertag, request.AvatarUrl ?? string.Empty);
                account.XboxUid = request.XboxUid;
            }
            return LoggedIn(account, null);
        }

        private object Login(DiscordLoginRequest request)
        {
            Account account = _accounts.FirstOrDefault(a => a.DiscordId == request.Id && a.DiscordId != null);
            if (account == null)
            {
                account = NewAccount("Discord", request.Username, string.Empty);
                account.DiscordId = request.Id;
            }
            return LoggedIn(account, null);
        }

        private object Login(TokenLoginRequest request)
        {
            Token token;
            if (request.TokenUid == null || !_tokens.TryGetValue(request.TokenUid, out token) || token.Expires < DateTime.Now)
                return new LoginResponse { IsSuccess = false, Message = "Unknown or expired token." };
            token.Used++;
            return LoggedIn(Find(token.UserUid), token);
        }

        private IEnumerable<PrivateLobby> PrivateLobbies =>
            _accounts.Where(a => a.User.PrivateLobby != null).Select(a => a.User.PrivateLobby);

        private Account OwnerOf(string lobbyUid) =>
            _accounts.FirstOrDefault(a => a.User.PrivateLobby != null && a.User.PrivateLobby.LobbyUid == lobbyUid);

        private LobbyInfo Lobby(string lobbyUid)
        {
            LobbyInfo lobby = _publicLobbies.FirstOrDefault(l => l.LobbyUid == lobbyUid);
            if (lobby == null)
            {
                Account owner = OwnerOf(lobbyUid);
                if (owner == null) return null;
                PrivateLobby p = owner.User.PrivateLobby;
                lobby = new LobbyInfo
                {
                    LobbyUid = p.LobbyUid,
                    Name = p.Name,
                    LobbyType = p.LobbyType,
                    PublicOwnerId = owner.User.PublicId,
                    OwnerName = owner.User.DisplayName,
                    Logo = p.Logo,
                    MaxUsers = owner.User.Plan == BelveLiaPlanEnum.Free ? FreePlanLobbySize : 0
                };
            }
            lobby.Count = _accounts.Count(a => a.LobbyUid == lobbyUid && IsOnline(a));
            return lobby;
        }

        private object Lobbies(LobbiesRequest request)
        {
            var lobbies = _publicLobbies.Select(l => Lobby(l.LobbyUid)).ToList();
            foreach (string lobbyUid in request.PrivateLobbies ?? new List<string>())
            {
                LobbyInfo lobby = Lobby(lobbyUid);
                if (lobby != null && lobby.LobbyType != "Public") lobbies.Add(lobby);
            }
            return new LobbiesResponse { Lobbies = lobbies };
        }

        private object ValidPrivateLobbies(PersistentPrivateLobbiesRequest request)
        {
            // PersistentPrivateLobby writes no luid, so the answer is built by hand.
            var valid = PrivateLobbies.Where(p => (request.PersistentPrivateLobbies ?? new List<string>()).Contains(p.PrivateHash))
                .Select(p => new JObject { ["luid"] = p.LobbyUid, ["private_hash"] = p.PrivateHash });
            return new JObject { ["IsSuccess"] = true, ["ValidPrivateLobbies"] = new JArray(valid) };
        }

        private object Assign(LobbyRequest request)
        {
            Account account = Find(request.UserUid);
            LobbyInfo lobby = Lobby(request.LobbyUid);
            if (account == null || lobby == null)
                return new LobbyResponse { IsSuccess = false, ShowError = true, Message = "This lobby does not exist." };
            if (account.LobbyUid != lobby.LobbyUid && lobby.MaxUsers > 0 && lobby.Count >= lobby.MaxUsers)
                return new LobbyResponse { IsSuccess = false, ShowError = true, Message = $"This lobby is full ({lobby.MaxUsers} users max)." };
            account.LobbyUid = lobby.LobbyUid;
            account.LastSeen = DateTime.Now;
            return new LobbyResponse { IsSuccess = true };
        }

        private object JoinServer(SetUserServerAndStateRequest request)
        {
            return Touch(request.UserUid, a =>
            {
                a.User.GameState = request.GameState;
                a.ServerEndpoint = request.ServerIp == null || request.ServerPort == null ? null : $"{request.ServerIp}:{request.ServerPort}";
                a.ServerId = null;
                if (a.ServerEndpoint != null)
                {
                    if (!_serverIds.ContainsKey(a.ServerEndpoint)) _serverIds[a.ServerEndpoint] = _serverIds.Count + 1;
                    a.ServerId = _serverIds[a.ServerEndpoint];
                }
            });
        }

        private object WhoIsOnline(string lobbyUid)
        {
            if (Lobby(lobbyUid) == null) return new WhoIsOnlineResponse { IsSuccess = false };
            var users = _accounts.Where(a => a.LobbyUid == lobbyUid && IsOnline(a)).Select(a => new BelveLiaPublicUser
            {
                PublicId = a.User.PublicId,
                Username = a.User.DisplayName,
                Plan = a.User.Plan,
                AccountType = a.User.AccountType,
                Ready = a.User.Ready,
                GameState = a.User.GameState,
                PlaystylePreference = a.User.PlaystylePreference,
                ServerId = a.ServerId,
                ServerCity = a.ServerEndpoint,
                Xbox = a.XboxUid == null ? null : new XboxPublicInfo { Gamertag = a.User.DisplayName, AvatarUrl = a.User.Avatar },
                Discord = a.DiscordId == null ? null : new DiscordPublicInfo { Username = a.User.DisplayName, AvatarUrl = a.User.Avatar },
                BelveLia = new BelveLiaPublicInfo { DisplayName = a.User.DisplayName, AvatarBase64 = a.User.Avatar }
            }).ToList();
            return new WhoIsOnlineResponse { IsSuccess = true, Users = users };
        }

        private string NewPrivateHash()
        {
            const string alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            string hash;
            do hash = new string(Enumerable.Range(0, 8).Select(i => alphabet[_random.Next(alphabet.Length)]).ToArray());
            while (PrivateLobbies.Any(p => p.PrivateHash == hash));
            return hash;
        }

        private object CreatePrivateLobby(BaseRequest request)
        {
            Account account = Find(request.UserUid);
            if (account == null) return new CreatePrivateLobbyResponse { IsSuccess = false, Message = "Unknown user" };
            if (account.User.PrivateLobby == null)
            {
                account.User.PrivateLobby = new PrivateLobby
                {
                    LobbyUid = Guid.NewGuid().ToString(),
                    Name = $"{account.User.DisplayName}'s lounge",
                    PrivateHash = NewPrivateHash(),
                    LobbyType = "Private",
                    CreationDatetime = DateTime.Now
                };
            }
            return new CreatePrivateLobbyResponse { IsSuccess = true, PrivateLobby = account.User.PrivateLobby };
        }

        private object PrivateLobbyOfCode(GetPrivateLobbyUidRequest request)
        {
            PrivateLobby lobby = PrivateLobbies.FirstOrDefault(p => p.PrivateHash == request.PrivateHash);
            if (lobby == null) return new GetPrivateLobbyUidResponse { IsSuccess = false, Message = "This invitation code is not valid." };
            return new GetPrivateLobbyUidResponse { IsSuccess = true, PrivateLobbyUid = lobby.LobbyUid, PrivateLobbyName = lobby.Name };
        }

        /// <summary>
        /// The owner's lobby with that uid, or null when the user does not own it.
        /// </summary>
        private PrivateLobby OwnedLobby(string userUid, string lobbyUid)
        {
            PrivateLobby lobby = Find(userUid)?.User.PrivateLobby;
            return lobby != null && lobby.LobbyUid == lobbyUid ? lobby : null;
        }

        private object NewPrivateHash(LobbyRequest request)
        {
            PrivateLobby lobby = OwnedLobby(request.UserUid, request.LobbyUid);
            if (lobby == null) return new CreatePrivateLobbyResponse { IsSuccess = false, Message = "Only the lobby's owner can do this." };
            lobby.PrivateHash = NewPrivateHash();
            return new CreatePrivateLobbyResponse { IsSuccess = true, PrivateLobby = lobby };
        }

        private object RenamePrivateLobby(ChangePrivateLobbyNameRequest request)
        {
            PrivateLobby lobby = OwnedLobby(request.UserUid, request.LobbyUid);
            if (lobby == null) return new GetPrivateLobbyUidResponse { IsSuccess = false, Message = "Only the lobby's owner can do this." };
            lobby.Name = request.NewName;
            return new GetPrivateLobbyUidResponse { IsSuccess = true, PrivateLobbyUid = lobby.LobbyUid, PrivateLobbyName = lobby.Name };
        }

        private object ChangePrivateLobbyImage(ChangeLobbyImageRequest request)
        {
            PrivateLobby lobby = OwnedLobby(request.UserUid, request.LobbyUid);
            if (lobby == null) return Refuse("Only the lobby's owner can do this.");
            if (Find(request.UserUid).User.Plan != BelveLiaPlanEnum.Supporter) return Refuse("A supporter plan is required.");
            if (request.Image == null) return Refuse("No image was sent.");
            lobby.Logo = request.Image;
            return new BaseResponse { IsSuccess = true };
        }
    }
}
