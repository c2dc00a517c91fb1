namespace BelveLia.WebAPI.Response
{
    /// <summary>
    /// Whether the call succeeded, and the service's message when it did not.
    /// </summary>
    public class BaseResponse
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }
    }
}
