using BelveLia.Common.Entity;
using System.Collections.Generic;

namespace BelveLia.WebAPI.Response
{
    /// <summary>
    /// The lobbies the user can see.
    /// </summary>
    public class LobbiesResponse
    {
        public List<LobbyInfo> Lobbies { get; set; }
    }
}
