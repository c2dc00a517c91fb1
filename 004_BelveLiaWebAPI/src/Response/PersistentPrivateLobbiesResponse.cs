using BelveLia.Common.Entity;
using System.Collections.Generic;

namespace BelveLia.WebAPI.Response
{
    /// <summary>
    /// The saved private lobbies that still stand.
    /// </summary>
    public class PersistentPrivateLobbiesResponse
    {
        public bool IsSuccess { get; set; }

        public List<PersistentPrivateLobby> ValidPrivateLobbies { get; set; }
    }
}
