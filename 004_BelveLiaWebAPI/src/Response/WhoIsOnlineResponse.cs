using BelveLia.Common.Entity;
using System.Collections.Generic;

namespace BelveLia.WebAPI.Response
{
    /// <summary>
    /// The users online in a lobby.
    /// </summary>
    public class WhoIsOnlineResponse
    {
        public bool IsSuccess { get; set; }

        public List<BelveLiaPublicUser> Users { get; set; }
    }
}
