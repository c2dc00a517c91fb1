/*
 * Wraps a list of PersistentPrivateLobby entries, which starts empty rather than null.
 */
using BelveLia.Common.Entity;
using System.Collections.Generic;

namespace BelveLia.Common
{
    public class PersistentPrivateLobbies
    {
        public List<PersistentPrivateLobby> PrivateLobbies { get; set; } = new List<PersistentPrivateLobby>();
    }
}
