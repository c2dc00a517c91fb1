namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Sets whether the user is ready to play.
    /// </summary>
    public class ReadyRequest
    {
        public string UserUid { get; set; }

        public bool IsReady { get; set; }
    }
}
