namespace BelveLia.Networking
{
    /// <summary>
    /// A row of the debug window's grid: one UDP port of the game and the role the finder gave it.
    /// </summary>
    public class DebugEntity
    {
        public string ProcessName { get; set; }
        public int ProcessId { get; set; }
        public string Protocol { get; set; }
        public string LocalIpAddress { get; set; }
        public string LocalPort { get; set; }
        public string LocalAddressFamily { get; set; }
        public string RemoteIpAddress { get; set; }
        public string RemotePort { get; set; }
        public string RemoteAddressFamily { get; set; }
        public string PortAssignation { get; set; }
    }
}
