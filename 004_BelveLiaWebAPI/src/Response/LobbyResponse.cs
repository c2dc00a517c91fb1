namespace BelveLia.WebAPI.Response
{
    /// <summary>
    /// Answer to joining a lobby; ShowError asks the client to show the message.
    /// </summary>
    public class LobbyResponse
    {
        public bool IsSuccess { get; set; }

        public bool ShowError { get; set; }

        public string Message { get; set; }
    }
}
