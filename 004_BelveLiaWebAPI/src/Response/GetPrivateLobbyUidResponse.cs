namespace BelveLia.WebAPI.Response
{
    /// <summary>
    /// A private lobby's uid and name.
    /// </summary>
    public class GetPrivateLobbyUidResponse
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public string PrivateLobbyUid { get; set; }

        public string PrivateLobbyName { get; set; }
    }
}
