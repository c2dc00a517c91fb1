namespace BelveLia.Networking
{
    /// <summary>
    /// How many sockets of the game share a local port.
    /// </summary>
    public class PortCount
    {
        public int Port { get; set; }
        public int Count { get; set; }
    }
}
