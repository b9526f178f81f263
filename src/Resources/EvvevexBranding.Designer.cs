using System.Resources;

namespace EvveVex.Executive.Resources
{
    /// <summary>
    /// Company branding texts.
    /// </summary>
    public static class EvvevexBranding
    {
        private static ResourceManager sResourceManager;

        public static ResourceManager ResourceManager =>
            sResourceManager ??= new ResourceManager("EvveVex.Executive.Resources.EvvevexBranding", typeof(EvvevexBranding).Assembly);

        /// <summary>
        /// The XML namespace of saved live performance files.
        /// </summary>
        public static string CompanyLivePerformanceLink => ResourceManager.GetString("CompanyLivePerformanceLink");
    }
}
