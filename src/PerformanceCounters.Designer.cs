using System.Resources;

namespace EvveVex.Executive
{
    /// <summary>
    /// Display names of the performance counters (key: the counter's property name).
    /// </summary>
    public static class PerformanceCounters
    {
        private static ResourceManager sResourceManager;

        public static ResourceManager ResourceManager =>
            sResourceManager ??= new ResourceManager("EvveVex.Executive.PerformanceCounters", typeof(PerformanceCounters).Assembly);
    }
}
