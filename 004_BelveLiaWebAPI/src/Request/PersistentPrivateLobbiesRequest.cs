using System.Collections.Generic;

namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Saved invitation codes to check.
    /// </summary>
    public class PersistentPrivateLobbiesRequest
    {
        public List<string> PersistentPrivateLobbies { get; set; }
    }
}
