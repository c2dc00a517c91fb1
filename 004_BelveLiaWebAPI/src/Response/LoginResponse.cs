using BelveLia.Common.Entity;

namespace BelveLia.WebAPI.Response
{
    /// <summary>
    /// Answer to a log-in: the user, with a LoginToken for the next start.
    /// </summary>
    public class LoginResponse
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public BelveLiaPrivateUser User { get; set; }
    }
}
