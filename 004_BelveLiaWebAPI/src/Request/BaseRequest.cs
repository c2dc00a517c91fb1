namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Names the signed-in user a call acts for.
    /// </summary>
    public class BaseRequest
    {
        public string UserUid { get; set; }
    }
}
