using System.Collections.Generic;

namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Asks for the public lobbies and these private lobbies.
    /// </summary>
    public class LobbiesRequest
    {
        public List<string> PrivateLobbies { get; set; }
    }
}
