namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Logs in again with a saved token; the scope names the machine that holds it.
    /// </summary>
    public class TokenLoginRequest
    {
        public string TokenUid { get; set; }

        public string TokenScope { get; set; }
    }
}
