using BelveLia.Networking;
using System.Diagnostics;
using System.Net.NetworkInformation;
using Vanara.PInvoke;
using static Vanara.PInvoke.IpHlpApi;

namespace BelveLia
{
    class SoTProcessHelper
    {
        private static string _sotProcessName = "SoTGame";
        public static Process GetSotProcess()
        {
            // Returns null when the process is not running or when more than one instance exists.
            if(Process.GetProcessesByName(_sotProcessName).Length == 1)
                return Process.GetProcessesByName(_sotProcessName)[0];
            else
                return null;
        }

        public static long GetPid()
        {
            // Throws when no such process is running. Unlike GetSotProcess, it does not check for
            // a single instance.
            return Process.GetProcessesByName(_sotProcessName)[0].Id;
        }
    }
}
