using System;

namespace BelveLia.WebAPI.Response
{
    /// <summary>
    /// Answer to a password reset: when the reset request expires.
    /// </summary>
    public class PasswordResetResponse
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public DateTime? ExpireDatetime { get; set; }
    }
}
