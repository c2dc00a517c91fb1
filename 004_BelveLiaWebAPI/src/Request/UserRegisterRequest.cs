namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// A new BelveLia account.
    /// </summary>
    public class UserRegisterRequest
    {
        public string DisplayName { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }
    }
}
