namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Sets the user's playstyle; the value is a PlaystylePreferenceEnum number.
    /// </summary>
    public class PlaystylePreferenceRequest
    {
        public string UserUid { get; set; }

        public int PlaystylePreference { get; set; }
    }
}
