/*
 * Wraps each endpoint of a remote account and lobby service in a static method, and every method
 * follows one path: build a base address from the API_BASE_URL template and the user's language,
 * create a fresh HttpClient, send the request as JSON, block on the reply, and deserialize a 2xx
 * body into that endpoint's response type. No state is kept between calls. Each method makes and
 * disposes its own handler and client, and the base address is read from the environment again on
 * every call, so a changed variable takes effect on the next request. The registration method and
 * the four log-in methods never swap https for http. Every other method does when
 * AppPreferences.UseHttps is false. A non-2xx status comes back as null, while transport failures
 * surface as exceptions from the blocking .Result calls.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using Newtonsoft.Json;
using BelveLia.Common.Enums;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json.Converters;

namespace BelveLia.WebAPI
{
    /// <summary>
    /// Has no instance members. Every method is static and builds its own client, so concurrent
    /// calls share nothing but the process environment that API_BASE_URL reads.
    /// </summary>
    public class BelveLiaWebApi
    {
        /// <summary>
        /// The service's address, {0} the language code; the BELVELIA_API_BASE_URL environment
        /// variable points it elsewhere, such as at a replacement on this machine.
        /// </summary>
        private static String API_BASE_URL => Environment.GetEnvironmentVariable("BELVELIA_API_BASE_URL") ?? "https://api.example/{0}/api/v2/";

        /// <summary>
        /// Fetches the parameter list with a GET and returns it keyed by ParameterName, so callers
        /// look parameters up by name. Returns null when the status is not 2xx.
        /// </summary>
        public static Dictionary<string, Parameter> GetParameters(AppPreferences prefs)
        {
            // The language abbreviation fills the {0} slot. An overriding template without {0}
            // just ignores the argument, while stray braces in it make String.Format throw
            // FormatException.
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            // The route has no leading slash, so it is resolved relative to BaseAddress, and the
            // base must end in '/'. With ".../L/api/v2/" this gives
            // ".../L/api/v2/belvelia/parameters", but without the final slash Uri resolution would
            // drop "v2".
            string apiUrl = "belvelia/parameters";

            // A new handler is made per call. HttpClient(handler) disposes it along with the
            // client when the using block ends.
            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;           

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                // Asks for JSON. The body is parsed as JSON whatever Content-Type actually comes
                // back.
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));
                // .Result blocks the calling thread until the reply arrives. DNS, connection, TLS
                // or timeout failures throw an AggregateException here (HttpClient's default
                // timeout is 100 seconds) instead of reaching the null branch.
                var httpResponse = httpClient.GetAsync(apiUrl).Result;

                // Only status codes 200–299 count as success. Everything else, including 4xx and
                // 5xx, ends in the null return.
                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    // The body must be a JSON array of Parameter objects. A JSON object or other
                    // shape makes DeserializeObject throw JsonSerializationException.
                    List<Parameter> parametersList = JsonConvert.DeserializeObject<List<Parameter>>(apiResponse);

                    Dictionary<string, Parameter> dict = new Dictionary<string, Parameter>();
                    foreach(Parameter p in parametersList)
                    {
                        // Dictionary.Add throws ArgumentException on a second entry with the same
                        // ParameterName and ArgumentNullException on a null name, so the server's
                        // list must have unique, non-null names.
                        dict.Add(p.ParameterName, p);
                    }

                    return dict;
                }
                else
                {
                    // Null tells the caller only that the status was not 2xx. The status code and
                    // response body are discarded here.
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs the registration data to users/register/belveliaaccount and returns the parsed
        /// BaseResponse, or null on a non-2xx status. The base address keeps whatever scheme the
        /// template has.
        /// </summary>
        public static BaseResponse RegisterNewBelveLiaAccount(AppPreferences prefs, UserRegisterRequest userInfo)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            // Passwords and log-in tokens go over HTTPS whatever UseHttps says.
            string apiUrl = "users/register/belveliaaccount";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                // Serialized with Newtonsoft defaults, so JSON property names follow
                // UserRegisterRequest's declarations and any Json attributes on it.
                string bodyContent = JsonConvert.SerializeObject(userInfo);
                // StringContent sends UTF-8 text with Content-Type "application/json;
                // charset=utf-8".
                HttpContent content = new StringContent(bodyContent, System.Text.Encoding.UTF8, "application/json");

                // Blocks the thread like the GET in GetParameters. A thrown exception leaves the
                // using block, which still disposes client and handler before the exception
                // propagates.
                var httpResponse = httpClient.PostAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    // A body that is the JSON literal null also yields null, so a null result does
                    // not by itself prove a failed status.
                    return JsonConvert.DeserializeObject<BaseResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs the reset request to users/password/reset and returns PasswordResetResponse or
        /// null. This method does follow UseHttps, so with it false the request body travels over
        /// plain http.
        /// </summary>
        public static PasswordResetResponse PasswordReset(AppPreferences prefs, PasswordResetRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "users/password/reset";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));
                // The whole PasswordResetRequest object becomes the JSON body with default
                // Newtonsoft settings.
                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, System.Text.Encoding.UTF8, "application/json");

                var httpResponse = httpClient.PostAsync(apiUrl, content).Result;
                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<PasswordResetResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Sends the credentials as a PATCH to users/login/belvelia and parses a LoginResponse.
        /// Apart from the route and request type, XboxLiveLogin, DiscordLogin and TokenLogin work
        /// the same way.
        /// </summary>
        public static LoginResponse BelveLiaLogin(AppPreferences prefs, BelveLiaLoginRequest loginRequest)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            // Passwords and log-in tokens go over HTTPS whatever UseHttps says.
            string apiUrl = "users/login/belvelia";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                // The Accept header names application/json-patch+json, while the request body goes
                // out as application/json. The reply is parsed as ordinary JSON either way.
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string bodyContent = JsonConvert.SerializeObject(loginRequest);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // PatchAsync sends the PATCH verb, so the server route must accept PATCH. Any
                // other answer, such as 405, ends in the null return.
                var httpResponse = httpClient.PatchAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    // A StringEnumConverter is registered for reading, so enum members of
                    // LoginResponse written as names in the JSON map to the matching value. A name
                    // with no matching member throws JsonSerializationException.
                    settings.Converters.Add(new StringEnumConverter());
                    return JsonConvert.DeserializeObject<LoginResponse>(apiResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Xbox Live variant of the PATCH log-in: same headers, serialization and enum handling as
        /// BelveLiaLogin. It sends an XboxLiveLoginRequest body to users/login/xbox.
        /// </summary>
        public static LoginResponse XboxLiveLogin(AppPreferences prefs, XboxLiveLoginRequest loginRequest)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            // Passwords and log-in tokens go over HTTPS whatever UseHttps says.
            string apiUrl = "users/login/xbox";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                // Serialized with default settings. The enum converter is applied only when
                // reading the reply, not when writing the request.
                string bodyContent = JsonConvert.SerializeObject(loginRequest);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // Blocking call. Failures other than a non-2xx status propagate as exceptions, not
                // as null.
                var httpResponse = httpClient.PatchAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    return JsonConvert.DeserializeObject<LoginResponse>(apiResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Discord variant of the PATCH log-in. It sends a DiscordLoginRequest to
        /// users/login/discord and parses LoginResponse with the enum converter.
        /// </summary>
        public static LoginResponse DiscordLogin(AppPreferences prefs, DiscordLoginRequest loginRequest)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            // Passwords and log-in tokens go over HTTPS whatever UseHttps says.
            string apiUrl = "users/login/discord";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string bodyContent = JsonConvert.SerializeObject(loginRequest);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // The same PATCH and blocking pattern as the other log-in methods, so only the
                // route and the request type differ.
                var httpResponse = httpClient.PatchAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    return JsonConvert.DeserializeObject<LoginResponse>(apiResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Token variant of the PATCH log-in. It sends a TokenLoginRequest to users/login/byToken
        /// and returns the same LoginResponse type as the other three log-ins.
        /// </summary>
        public static LoginResponse TokenLogin(AppPreferences prefs, TokenLoginRequest loginRequest)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            // Passwords and log-in tokens go over HTTPS whatever UseHttps says.
            string apiUrl = "users/login/byToken";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string bodyContent = JsonConvert.SerializeObject(loginRequest);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // A rejected token that comes back as a non-2xx status yields null, the same
                // result as any other failed status.
                var httpResponse = httpClient.PatchAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    return JsonConvert.DeserializeObject<LoginResponse>(apiResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs the LobbiesRequest to lobbies/list and returns LobbiesResponse, or null on a
        /// non-2xx status.
        /// </summary>
        public static LobbiesResponse GetLobbies(AppPreferences prefs, LobbiesRequest lobbiesRequest)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            // When UseHttps is false, the lobby list is fetched over plain http.
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "lobbies/list";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                string bodyContent = JsonConvert.SerializeObject(lobbiesRequest);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // POST rather than GET, because the request object travels in the body.
                var httpResponse = httpClient.PostAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    // No StringEnumConverter is registered here, unlike the PATCH methods.
                    // Deserialization uses Newtonsoft defaults.
                    return JsonConvert.DeserializeObject<LobbiesResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a PersistentPrivateLobbiesRequest to lobbies/privateLobbies and returns the
        /// server's PersistentPrivateLobbiesResponse, or null on a non-2xx status.
        /// </summary>
        public static PersistentPrivateLobbiesResponse ValidatePrivateLobbies(AppPreferences prefs, PersistentPrivateLobbiesRequest lobbiesRequest)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "lobbies/privateLobbies";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                string bodyContent = JsonConvert.SerializeObject(lobbiesRequest);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                var httpResponse = httpClient.PostAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    // Parsed with default settings, like the other POST methods.
                    return JsonConvert.DeserializeObject<PersistentPrivateLobbiesResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a SetUserServerAndStateRequest to servers/join and returns the parsed
        /// BaseResponse, or null on a non-2xx status.
        /// </summary>
        public static BaseResponse SetUserServerAndGameState(AppPreferences prefs, SetUserServerAndStateRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "servers/join";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // A single blocking POST. No retry is made, so a caller that needs one must repeat
                // the call.
                var httpResponse = httpClient.PostAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<BaseResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// PATCHes a LobbyRequest to lobbies/assign and reads a LobbyResponse with the enum
        /// converter. The same LobbyRequest type is also what CreateNewPrivateHash sends.
        /// </summary>
        public static LobbyResponse SetUserLobby(AppPreferences prefs, LobbyRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "lobbies/assign";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // Uses PATCH like the log-in methods, so this route must accept that verb or the
                // method returns null.
                var httpResponse = httpClient.PatchAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    return JsonConvert.DeserializeObject<LobbyResponse>(apiResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// GETs the online list for one lobby. The lobby id travels in the URL path, and there is
        /// no request body.
        /// </summary>
        public static WhoIsOnlineResponse WhoIsOnline(AppPreferences prefs, String lobbyUid)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            // lobbyUid is inserted unescaped: "abc" gives "lobbies/whoIsOnline/abc", and a null
            // uid formats as an empty string, giving "lobbies/whoIsOnline/".
            string apiUrl = String.Format("lobbies/whoIsOnline/{0}", lobbyUid);

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                // GET with no body, the same as GetParameters. Only the Accept header is sent
                // beyond the defaults.
                var httpResponse = httpClient.GetAsync(apiUrl).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    // Parsed with default settings into WhoIsOnlineResponse.
                    return JsonConvert.DeserializeObject<WhoIsOnlineResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a bare BaseRequest to users/offline and returns BaseResponse or null. KeepAlive
        /// and CreatePrivateLobby take the same BaseRequest type.
        /// </summary>
        public static BaseResponse GoOffline(AppPreferences prefs, BaseRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "users/offline";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // Blocking POST. If the service cannot be reached, this throws rather than
                // returning null.
                var httpResponse = httpClient.PostAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<BaseResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a ReadyRequest to users/ready and returns BaseResponse, or null on a non-2xx
        /// status.
        /// </summary>
        public static BaseResponse SetReady(AppPreferences prefs, ReadyRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "users/ready";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // The same blocking POST and null-on-failure pattern as GoOffline.
                var httpResponse = httpClient.PostAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<BaseResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a BaseRequest to users/keepAlive and returns BaseResponse or null. Each call
        /// builds a new client and handler, so every call opens its own connection.
        /// </summary>
        public static BaseResponse KeepAlive(AppPreferences prefs, BaseRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "users/keepAlive";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // A failed keep-alive shows up either as a null return (non-2xx) or as a thrown
                // exception (transport failure), so callers need to handle both.
                var httpResponse = httpClient.PostAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<BaseResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a PlaystylePreferenceRequest to users/setPlaystyle and returns BaseResponse, or
        /// null on a non-2xx status.
        /// </summary>
        public static BaseResponse SetPlaystylePreference(AppPreferences prefs, PlaystylePreferenceRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "users/setPlaystyle";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // Blocking POST with the default Newtonsoft serialization of the request.
                var httpResponse = httpClient.PostAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<BaseResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// PATCHes a BaseRequest to lobbies/private/create and parses CreatePrivateLobbyResponse
        /// with the enum converter. It returns null on a non-2xx status.
        /// </summary>
        public static CreatePrivateLobbyResponse CreatePrivateLobby(AppPreferences prefs, BaseRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "lobbies/private/create";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // PATCH, unlike GetPrivateLobbyUid just below, which POSTs.
                var httpResponse = httpClient.PatchAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    return JsonConvert.DeserializeObject<CreatePrivateLobbyResponse>(apiResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// POSTs a GetPrivateLobbyUidRequest to lobbies/private/luid and returns
        /// GetPrivateLobbyUidResponse. No enum converter is used here.
        /// </summary>
        public static GetPrivateLobbyUidResponse GetPrivateLobbyUid(AppPreferences prefs, GetPrivateLobbyUidRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "lobbies/private/luid";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                var httpResponse = httpClient.PostAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    // ChangePrivateLobbyName parses the same response type but adds the
                    // StringEnumConverter.
                    return JsonConvert.DeserializeObject<GetPrivateLobbyUidResponse>(apiResponse);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// PATCHes a LobbyRequest to lobbies/private/hash. The reply is parsed as
        /// CreatePrivateLobbyResponse, the same type that CreatePrivateLobby returns.
        /// </summary>
        public static CreatePrivateLobbyResponse CreateNewPrivateHash(AppPreferences prefs, LobbyRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "lobbies/private/hash";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                var httpResponse = httpClient.PatchAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    // Uses the enum converter, matching how CreatePrivateLobby reads this type.
                    return JsonConvert.DeserializeObject<CreatePrivateLobbyResponse>(apiResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// PATCHes a ChangePrivateLobbyNameRequest to lobbies/private/name. The reply is parsed as
        /// GetPrivateLobbyUidResponse, the type GetPrivateLobbyUid returns.
        /// </summary>
        public static GetPrivateLobbyUidResponse ChangePrivateLobbyName(AppPreferences prefs, ChangePrivateLobbyNameRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "lobbies/private/name";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                // Same PATCH pattern as the other private-lobby edits. A non-2xx status returns
                // null.
                var httpResponse = httpClient.PatchAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    return JsonConvert.DeserializeObject<GetPrivateLobbyUidResponse>(apiResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// PATCHes a ChangeLobbyImageRequest to lobbies/private/image and returns BaseResponse, or
        /// null on a non-2xx status.
        /// </summary>
        public static BaseResponse ChangePrivateLobbyImage(AppPreferences prefs, ChangeLobbyImageRequest request)
        {
            string baseUrl = String.Format(API_BASE_URL, prefs.Language.GetAbbreviation());
            if (!prefs.UseHttps) baseUrl = baseUrl.Replace("https://", "http://");
            string apiUrl = "lobbies/private/image";

            HttpClientHandler handler = new HttpClientHandler();
            handler.SslProtocols = System.Security.Authentication.SslProtocols.Tls12;

            // Doing the actual API call.
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.BaseAddress = new Uri(baseUrl);
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json-patch+json"));

                string bodyContent = JsonConvert.SerializeObject(request);
                HttpContent content = new StringContent(bodyContent, Encoding.UTF8, "application/json");

                var httpResponse = httpClient.PatchAsync(apiUrl, content).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    var apiResponse = httpResponse.Content.ReadAsStringAsync().Result;
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new StringEnumConverter());
                    // Read with the StringEnumConverter, which changes the result only for enum
                    // members that BaseResponse declares.
                    return JsonConvert.DeserializeObject<BaseResponse>(apiResponse, settings);
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
