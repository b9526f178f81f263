using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Represents information related to the product running on a server
    /// </summary>
    public class ProductInfo
    {
        /// <summary>
        /// Product name
        /// </summary>
        public string Name;

        public string Type;

        /// <summary>
        /// The product's version
        /// </summary>
        public string Version;

        /// <summary>
        /// The product's build
        /// </summary>
        public string Build;
    }
}
