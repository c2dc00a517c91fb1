namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Asks for a password reset of the account with this email.
    /// </summary>
    public class PasswordResetRequest
    {
        public string Email { get; set; }
    }
}
