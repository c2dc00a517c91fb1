namespace BelveLia.Forms.Components
{
    /// <summary>
    /// True is 0, so a flag left unset shows its button; only False hides it.
    /// </summary>
    public enum BoolEnum
    {
        True,
        False
    }

    /// <summary>
    /// The kinds of message a StatusBar shows, each with its own colour and icon.
    /// </summary>
    public enum StatusEnum
    {
        Normal,
        Success,
        Information,
        Warning,
        Error
    }
}
