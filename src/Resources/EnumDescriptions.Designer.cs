using System.Resources;

namespace EvveVex.Executive.Resources
{
    /// <summary>
    /// Display names of enumerations and their members: keys "{EnumType}_{Member}" and "{EnumType}".
    /// </summary>
    public static class EnumDescriptions
    {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("EvveVex.Executive.Resources.EnumDescriptions", typeof(EnumDescriptions).Assembly);
                }

                return resourceMan;
            }
        }
    }
}
