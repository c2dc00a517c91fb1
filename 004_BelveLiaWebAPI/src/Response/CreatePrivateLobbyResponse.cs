using BelveLia.Common.Entity;

namespace BelveLia.WebAPI.Response
{
    /// <summary>
    /// The user's private lobby after it was made or changed.
    /// </summary>
    public class CreatePrivateLobbyResponse
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public PrivateLobby PrivateLobby { get; set; }
    }
}
