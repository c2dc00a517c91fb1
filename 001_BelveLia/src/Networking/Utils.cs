using System.Net;

namespace BelveLia.Networking
{
    public static class Utils
    {
        public static string GetLocalHostName()
        {
            return Dns.GetHostName();
        }
    }
}
