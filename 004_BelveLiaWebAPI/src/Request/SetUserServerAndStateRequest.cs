using BelveLia.Common.Enums;

namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// The user's game state and, once known, the game server's endpoint.
    /// </summary>
    public class SetUserServerAndStateRequest
    {
        public string UserUid { get; set; }

        public SoTStateEnum GameState { get; set; }

        public string ServerIp { get; set; }

        public int? ServerPort { get; set; }
    }
}
