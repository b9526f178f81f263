using System.Resources;

namespace EvveVex.Executive
{
    /// <summary>
    /// Display names of the performance types (key: the PerformanceType member).
    /// </summary>
    public static class PerformanceCategories
    {
        private static ResourceManager sResourceManager;

        public static ResourceManager ResourceManager =>
            sResourceManager ??= new ResourceManager("EvveVex.Executive.PerformanceCategories", typeof(PerformanceCategories).Assembly);
    }
}
