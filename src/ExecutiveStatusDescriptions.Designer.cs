using System.Resources;

namespace EvveVex.Executive
{
    /// <summary>
    /// Descriptions of the <see cref="ExecutiveStatus"/> codes (key: the member name), the formats of exception messages.
    /// </summary>
    public static class ExecutiveStatusDescriptions
    {
        private static ResourceManager sResourceManager;

        public static ResourceManager ResourceManager =>
            sResourceManager ??= new ResourceManager("EvveVex.Executive.ExecutiveStatusDescriptions", typeof(ExecutiveStatusDescriptions).Assembly);
    }
}
