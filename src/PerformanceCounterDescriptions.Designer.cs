using System.Resources;

namespace EvveVex.Executive
{
    /// <summary>
    /// Descriptions of the performance counters (key: the declaring type's name followed by the counter's).
    /// </summary>
    public static class PerformanceCounterDescriptions
    {
        private static ResourceManager sResourceManager;

        public static ResourceManager ResourceManager =>
            sResourceManager ??= new ResourceManager("EvveVex.Executive.PerformanceCounterDescriptions", typeof(PerformanceCounterDescriptions).Assembly);
    }
}
