namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// A user and the lobby the call is about.
    /// </summary>
    public class LobbyRequest
    {
        public string UserUid { get; set; }

        public string LobbyUid { get; set; }
    }
}
