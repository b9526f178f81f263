using System.Resources;

namespace EvveVex.Executive.Resources
{
    /// <summary>
    /// Display names of enumerations and their members: keys "{EnumType}_{Member}" and "{EnumType}".
    /// </summary>
    public static class EnumDescriptions
    {
        private static ResourceManager sResourceManager;

        public static ResourceManager ResourceManager =>
            sResourceManager ??= new ResourceManager("EvveVex.Executive.Resources.EnumDescriptions", typeof(EnumDescriptions).Assembly);
    }
}
