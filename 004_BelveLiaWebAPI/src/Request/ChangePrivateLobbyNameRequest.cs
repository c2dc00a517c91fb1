namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Renames the user's private lobby.
    /// </summary>
    public class ChangePrivateLobbyNameRequest
    {
        public string UserUid { get; set; }

        public string LobbyUid { get; set; }

        public string NewName { get; set; }
    }
}
