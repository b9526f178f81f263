namespace EvveVex.Executive
{
    /// <summary>
    /// Log message severity level: a higher value is more severe.
    /// </summary>
    public enum LogLevel : byte
    {
        Info = 0,
        Warning = 1,
        Error = 2
    }
}
