namespace EvveVex.Executive
{
    /// <summary>
    /// The unit of a performance counter's value.
    /// </summary>
    public enum PerfValueType
    {
        Count,
        DataSize,
        DataTransfer,
        DateTime,
        Percent,
        TimeSpan
    }
}
