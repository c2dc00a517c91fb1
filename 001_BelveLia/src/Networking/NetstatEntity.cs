namespace BelveLia.Networking
{
    /// <summary>
    /// One line of netstat's table, as text.
    /// </summary>
    public class NetstatEntity
    {
        public string Protocol { get; set; }
        public string LocalEndpoint { get; set; }
        public string RemoteEndpoint { get; set; }
        public string State { get; set; }
        public string PID { get; set; }
    }
}
