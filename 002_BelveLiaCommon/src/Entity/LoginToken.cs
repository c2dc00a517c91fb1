/*
 * Holds a login token id with expiry and usage integers.
 */
namespace BelveLia.Common.Entity
{
    public class LoginToken
    {
        public string TokenUid { get; set; }

        public int ExpiresIn { get; set; }
        public int Used { get; set; }
    }
}
