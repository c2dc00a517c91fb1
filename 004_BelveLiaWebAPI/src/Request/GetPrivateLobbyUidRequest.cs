namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Looks up the private lobby of an invitation code.
    /// </summary>
    public class GetPrivateLobbyUidRequest
    {
        public string UserUid { get; set; }

        public string PrivateHash { get; set; }
    }
}
