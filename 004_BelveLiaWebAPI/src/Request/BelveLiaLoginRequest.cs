namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Logs in with a BelveLia account.
    /// </summary>
    public class BelveLiaLoginRequest
    {
        public string Email { get; set; }

        public string Password { get; set; }
    }
}
