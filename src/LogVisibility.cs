namespace EvveVex.Executive
{
    /// <summary>
    /// Visibility scope of a log message: a higher value is visible more widely.
    /// </summary>
    public enum LogVisibility : byte
    {
        Internal = 0,
        User = 1
    }
}
