using System.Net.Http;
using System.Threading.Tasks;

namespace BelveLia.WebAPI
{
    /// <summary>
    /// net48's HttpClient has no PATCH helper; the log-in and lobby calls use this one.
    /// </summary>
    public static class HttpClientExtensions
    {
        public static Task<HttpResponseMessage> PatchAsync(this HttpClient client, string requestUri, HttpContent content)
        {
            return client.SendAsync(new HttpRequestMessage(new HttpMethod("PATCH"), requestUri) { Content = content });
        }
    }
}
