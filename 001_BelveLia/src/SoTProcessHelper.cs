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
            // One lookup, so a process that exits in between cannot leave an empty array.
            Process[] processes = Process.GetProcessesByName(_sotProcessName);
            if(processes.Length == 1)
                return processes[0];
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
