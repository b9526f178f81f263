namespace EvveVex.Executive
{
    /// <summary>
    /// How a performance counter's samples are read: as running totals, as current values or as times.
    /// </summary>
    public enum PerfCounterType
    {
        Cumulative,
        Instantaneous,
        Maximum,
        Time,
        TimePercentage,
        AverageQueueLength,
        Date,
        ConstrainedInstantaneous
    }
}
