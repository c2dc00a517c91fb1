/*
 * Wraps the lobby service's version-2 REST endpoints as static, synchronous calls, one method per
 * endpoint. Each call puts the language abbreviation into API_BASE_URL to get its base address,
 * forces TLS 1.2, and creates and disposes its own HttpClient. It then sends either a GET or the
 * request object serialized as JSON, and blocks until the reply arrives. A success status yields
 * the body deserialized into the method's response type, and any other status yields null. The
 * PATCH calls ask for application/json-patch+json and deserialize with a StringEnumConverter; the
 * POST and GET calls do neither. The only state the calls share is the URL template and the
 * process-wide ServicePointManager protocol setting, so the client imposes no call order.
 */
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using LoginResponse = BelveLia.WebAPI.Response.LoginResponse;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveLia.WebAPI
{
    /// <summary>
    /// Holds only static members, so nothing such as a client, a token or a session is kept between
    /// calls; anything a later call needs must be carried in that call's request object.
    /// </summary>
    public class BelveLiaWebApi2
    {
        /// <summary>
        /// Template for every endpoint's base address, where {0} receives
        /// LanguageEnum.GetAbbreviation(). The language therefore selects a path segment, not a
        /// header. The trailing slash matters because each method's relative path is resolved
        /// against it. With an abbreviation of "en" and the path "users/ready", the result ends in
        /// "/en/api/v2/users/ready". Without the slash, the "v2" segment would be replaced by the
        /// relative path.
        /// </summary>
        private static string API_BASE_URL = "https://lobby-service.example/{0}/api/v2/";

        /// <summary>
        /// Issues a GET for the full parameter list and indexes it by ParameterName, so callers can
        /// look parameters up by name. Returns null when the status is not in the 2xx range.
        /// </summary>
        public static Dictionary<string, Parameter> GetParameters(LanguageEnum lang)
        {
            // Rebuilt on every call from the static template, so the same process can talk to
            // different language paths call by call.
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation()); 
            string GetParametersAPIUri = "belvelia/parameters";

            // ServicePointManager is static, so this line changes the protocol for every HTTP
            // connection in the process, not just this one. Every method repeats it before
            // building its client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // Pins TLS 1.2 on the handler as well. The handler is passed to HttpClient's
            // single-argument constructor, which takes over its disposal, so the using block below
            // releases both together.
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                // BaseAddress has to be set before any relative request URI is sent, because the
                // relative paths only work when combined with it.
                client.BaseAddress = new System.Uri(API_BASE_URI);
                // Sets only the Accept header. A GET carries no body, so no content type is
                // involved here.
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                // .Result blocks the calling thread until the whole response has been read.
                // Network failures, DNS errors and timeouts come out as exceptions, wrapped in
                // AggregateException, not as a null return. The null return is reserved for a
                // response that arrived with a non-success status.
                HttpResponseMessage response = client.GetAsync(GetParametersAPIUri).Result;
                // True only for status codes 200 through 299. A 3xx left unfollowed, a 4xx or a
                // 5xx all take the null branch.
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    // Expects a JSON array whose elements map onto Parameter. An empty array gives
                    // an empty list and therefore an empty dictionary.
                    List<Parameter> parameterList = JsonConvert.DeserializeObject<List<Parameter>>(jsonResponse);

                    Dictionary<string, Parameter> result = new Dictionary<string, Parameter>();

                    // Entries keep the server's order while being added, but the Dictionary does
                    // not promise to keep that order when enumerated.
                    foreach (Parameter param in parameterList)
                    {
                        // Add, unlike the indexer, throws ArgumentException on a repeated name. If
                        // two array elements are both named "X", the second Add throws and the
                        // whole call fails. A null ParameterName throws ArgumentNullException.
                        result.Add(param.ParameterName, param);
                    }

                    return result;
                }
                else
                {
                    // Callers cannot tell from null which status came back, because the response
                    // is dropped here.
                    return null;
                }
            }
        }

        /// <summary>
        /// Sends the registration data in a POST body and returns the server's BaseResponse. Like
        /// the other POST calls, it deserializes without the enum converter.
        /// </summary>
        public static BaseResponse RegisterNewBelveLiaAccount(
            LanguageEnum lang,
            UserRegisterRequest userInfo)
        {
            // Same base-address construction as every other method. A language whose abbreviation
            // maps to another path sends the account to that language's service path.
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            string API_Uri = "users/register/belveliaaccount";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                // Serialized with Json.NET defaults, so properties keep their declared names and
                // enum values go out as integers. A null userInfo becomes the JSON literal null.
                string json = JsonConvert.SerializeObject(userInfo);
                // StringContent labels the body as application/json with charset utf-8, matching
                // the UTF-8 encoding used for the bytes.
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                // A POST with a body. The blocking wait behaves as in GetParameters, so transport
                // errors throw and only an HTTP error status leads to null.
                HttpResponseMessage response = client.PostAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    // A 2xx reply whose body is the literal null also deserializes to null. A null
                    // result can therefore come from either branch.
                    return JsonConvert.DeserializeObject<BaseResponse>(jsonResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Logs in with BelveLia credentials using PATCH instead of POST. The reply is read as a
        /// LoginResponse with string enum names allowed.
        /// </summary>
        public static LoginResponse BelveLiaLogin(
            LanguageEnum lang,
            BelveLiaLoginRequest loginRequest)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // The login endpoints differ only in their last path segment: belvelia, xbox, discord
            // and byToken.
            string API_Uri = "users/login/belvelia";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                // Asks for application/json-patch+json in Accept while the body below is still
                // sent as application/json. Every PATCH call in this class uses this pairing.
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                // The request object is serialized with default settings, so any enum fields in it
                // go out as numbers even though the reply is read with string enum names.
                string json = JsonConvert.SerializeObject(loginRequest);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                // PatchAsync takes the same blocking path as the POST calls. Only the HTTP verb
                // differs.
                HttpResponseMessage response = client.PatchAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    // A new settings object is built on each call, so nothing leaks between calls
                    // or threads.
                    var settings = new JsonSerializerSettings();
                    // StringEnumConverter lets enum-typed members of the response arrive as their
                    // member names. For example, a field sent as "Online" maps to the enum member
                    // of that name.
                    settings.Converters.Add(new StringEnumConverter());
                    // Deserialized with the converter-bearing settings. Member names not defined
                    // on the target enum cause a deserialization exception rather than a null
                    // return.
                    return JsonConvert.DeserializeObject<LoginResponse>(jsonResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Same PATCH-and-deserialize flow as BelveLiaLogin, differing only in the endpoint and the
        /// request type.
        /// </summary>
        public static LoginResponse XboxLiveLogin(
            LanguageEnum lang,
            XboxLiveLoginRequest loginRequest)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // Only this segment and the request type distinguish this method from the BelveLia
            // login.
            string API_Uri = "users/login/xbox";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string json = JsonConvert.SerializeObject(loginRequest);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PatchAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    var settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    return JsonConvert.DeserializeObject<LoginResponse>(jsonResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Discord variant of the PATCH login. It has the same Accept header, enum handling and
        /// null-on-error result as BelveLiaLogin.
        /// </summary>
        public static LoginResponse DiscordLogin(
            LanguageEnum lang,
            DiscordLoginRequest loginRequest)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // Paired with DiscordLoginRequest. The server decides how that request's fields are
            // checked; nothing is validated client-side.
            string API_Uri = "users/login/discord";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string json = JsonConvert.SerializeObject(loginRequest);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PatchAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    var settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    return JsonConvert.DeserializeObject<LoginResponse>(jsonResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Logs in with a previously issued token instead of credentials, over the same PATCH flow
        /// as the other logins.
        /// </summary>
        public static LoginResponse TokenLogin(
            LanguageEnum lang,
            TokenLoginRequest loginRequest)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // The segment is case-sensitive as written ("byToken"), because it is combined
            // verbatim with the base address.
            string API_Uri = "users/login/byToken";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string json = JsonConvert.SerializeObject(loginRequest);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PatchAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    var settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    return JsonConvert.DeserializeObject<LoginResponse>(jsonResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Fetches the lobby list with a POST, so the LobbiesRequest criteria travel in the body
        /// rather than in the query string.
        /// </summary>
        public static LobbiesResponse GetLobbies(
            LanguageEnum lang,
            LobbiesRequest lobbiesRequest)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // Resolves to lobbies/list under the language path. This and lobbies/assign share the
            // lobbies prefix.
            string API_Uri = "lobbies/list";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                string json = JsonConvert.SerializeObject(lobbiesRequest);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PostAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    // No enum converter is added here, unlike SetUserLobby, so LobbiesResponse is
                    // read with default Json.NET settings.
                    return JsonConvert.DeserializeObject<LobbiesResponse>(jsonResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a SetUserServerAndStateRequest to servers/join and returns only the generic
        /// BaseResponse, with no server-specific payload.
        /// </summary>
        public static BaseResponse SetUserServerAndGameState(
            LanguageEnum lang,
            SetUserServerAndStateRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // The path name differs from the method name. The method sets a server and a state,
            // but the endpoint is servers/join.
            string API_Uri = "servers/join";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PostAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<BaseResponse>(jsonResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Assigns the user to a lobby with a PATCH and returns a LobbyResponse read with string
        /// enum names.
        /// </summary>
        public static LobbyResponse SetUserLobby(
            LanguageEnum lang,
            LobbyRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // Uses the same LobbyRequest type as CreateNewPrivateHash but a different endpoint.
            string API_Uri = "lobbies/assign";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PatchAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    var settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    // LobbyResponse rather than BaseResponse, so callers get lobby details back
                    // from the assignment.
                    return JsonConvert.DeserializeObject<LobbyResponse>(jsonResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// GETs the list of online users for one lobby, identified only by its uid in the path. No
        /// request body is sent.
        /// </summary>
        public static WhoIsOnlineResponse WhoIsOnline(
            LanguageEnum lang,
            string lobbyUid)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // The uid is inserted as-is, without URL escaping, so characters such as "/" or "?"
            // would change the path or start a query. string.Format treats a null uid as empty,
            // giving "lobbies/whoIsOnline/".
            string API_Uri = string.Format("lobbies/whoIsOnline/{0}", lobbyUid);

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                // Same blocking GET as GetParameters. A 404 for an unknown uid arrives as a null
                // return, not an exception.
                HttpResponseMessage response = client.GetAsync(API_Uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<WhoIsOnlineResponse>(jsonResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a BaseRequest to users/offline to mark the user offline. It takes the same request
        /// type as KeepAlive and CreatePrivateLobby.
        /// </summary>
        public static BaseResponse GoOffline(
            LanguageEnum lang,
            BaseRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            string API_Uri = "users/offline";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                // The result is BaseResponse or null. Transport failures throw, so a caller that
                // must always go offline cleanly has to catch around this call.
                HttpResponseMessage response = client.PostAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<BaseResponse>(jsonResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a ReadyRequest to users/ready and returns the generic BaseResponse.
        /// </summary>
        public static BaseResponse SetReady(
            LanguageEnum lang,
            ReadyRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // One of four POST endpoints under users/, along with offline, keepAlive and
            // setPlaystyle, that all return BaseResponse without the enum converter.
            string API_Uri = "users/ready";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PostAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<BaseResponse>(jsonResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a bare BaseRequest to users/keepAlive. Each call builds and disposes a fresh
        /// client and handler, so repeated calls set up their connections anew.
        /// </summary>
        public static BaseResponse KeepAlive(
            LanguageEnum lang,
            BaseRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            string API_Uri = "users/keepAlive";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PostAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    // A successful keep-alive still returns null if the body is the JSON literal
                    // null, so null alone does not mean the status failed.
                    return JsonConvert.DeserializeObject<BaseResponse>(jsonResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs the playstyle choice to users/setPlaystyle. Any enum fields in the request are
        /// serialized as numbers under the default settings.
        /// </summary>
        public static BaseResponse SetPlaystylePreference(
            LanguageEnum lang,
            PlaystylePreferenceRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            string API_Uri = "users/setPlaystyle";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PostAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<BaseResponse>(jsonResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Creates a private lobby with a PATCH that carries only a BaseRequest. Nothing in the
        /// request describes the lobby, so everything else is decided server-side.
        /// </summary>
        public static CreatePrivateLobbyResponse CreatePrivateLobby(
            LanguageEnum lang,
            BaseRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // The private-lobby endpoints share the lobbies/private/ prefix and differ in their
            // last segment: create, luid, hash, name and image.
            string API_Uri = "lobbies/private/create";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.PatchAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    var settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    // Uses the same response type as CreateNewPrivateHash, so both calls can be
                    // handled by the same caller code.
                    return JsonConvert.DeserializeObject<CreatePrivateLobbyResponse>(jsonResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Uses POST rather than PATCH, unlike the other private-lobby calls. It therefore sends a
        /// plain application/json Accept header and deserializes without the enum converter.
        /// </summary>
        public static GetPrivateLobbyUidResponse GetPrivateLobbyUid(
            LanguageEnum lang,
            GetPrivateLobbyUidRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            string API_Uri = "lobbies/private/luid";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                // Same POST-and-block step as the other POST methods. Only the endpoint and the
                // request and response types differ.
                HttpResponseMessage response = client.PostAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    // Read with default settings. The same GetPrivateLobbyUidResponse type is read
                    // with StringEnumConverter in ChangePrivateLobbyName, so the two calls read it
                    // under different settings.
                    return JsonConvert.DeserializeObject<GetPrivateLobbyUidResponse>(jsonResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Requests a new hash for an existing private lobby via PATCH, passing a LobbyRequest. The
        /// reply is read as a CreatePrivateLobbyResponse, like the one from CreatePrivateLobby.
        /// </summary>
        public static CreatePrivateLobbyResponse CreateNewPrivateHash(
            LanguageEnum lang,
            LobbyRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // Resolves to lobbies/private/hash under the language path.
            string API_Uri = "lobbies/private/hash";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                HttpResponseMessage response = client.PatchAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    var settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    // With the converter added, enum members in the returned lobby data can be
                    // read from their names, the same as in CreatePrivateLobby.
                    return JsonConvert.DeserializeObject<CreatePrivateLobbyResponse>(jsonResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Renames a private lobby via PATCH. The reply is typed as GetPrivateLobbyUidResponse
        /// rather than a dedicated rename response.
        /// </summary>
        public static GetPrivateLobbyUidResponse ChangePrivateLobbyName(
            LanguageEnum lang,
            ChangePrivateLobbyNameRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            string API_Uri = "lobbies/private/name";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                HttpResponseMessage response = client.PatchAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    var settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    // Deserialized with StringEnumConverter, unlike the POST in GetPrivateLobbyUid
                    // that returns the same type.
                    return JsonConvert.DeserializeObject<GetPrivateLobbyUidResponse>(jsonResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Changes a private lobby's image via PATCH and returns only a BaseResponse. The image
        /// data or reference travels inside ChangeLobbyImageRequest's JSON.
        /// </summary>
        public static BaseResponse ChangePrivateLobbyImage(
            LanguageEnum lang,
            ChangeLobbyImageRequest request)
        {
            string API_BASE_URI = string.Format(API_BASE_URL, lang.GetAbbreviation());
            // The last private-lobby endpoint. Its path segment is image, under the same
            // lobbies/private/ prefix.
            string API_Uri = "lobbies/private/image";

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            HttpClientHandler messageHandler = new HttpClientHandler()
            {
                SslProtocols = System.Security.Authentication.SslProtocols.Tls12
            };
            using (var client = new HttpClient(messageHandler))
            {
                client.BaseAddress = new System.Uri(API_BASE_URI);
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                HttpResponseMessage response = client.PatchAsync(API_Uri, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = response.Content.ReadAsStringAsync().Result;
                    var settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    // BaseResponse is read here with the enum converter, while the POST methods
                    // read the same type without it. Any enum field in BaseResponse can therefore
                    // be given by name only on the PATCH path.
                    return JsonConvert.DeserializeObject<BaseResponse>(jsonResponse, settings);
                }
                else
                {
                    // As with every method here, a non-success status gives null and the status
                    // code and body are not passed back.
                    return null;
                }
            }
        }
    }
}
