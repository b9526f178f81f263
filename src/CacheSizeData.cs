using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    /// <summary>
    /// The size of a server read cache and a flag to indicate that the size
    /// is system managed or user defined.
    /// </summary>
    [DataContract]
    public struct CacheSizeData
    {
        /// <summary>
        /// The read cache size.
        /// </summary>
        [DataMember]
        public DataSize Value;
        /// <summary>
        /// If true, it will be automatically adjusted according to the server's memory resources available.
        /// </summary>
        [DataMember]
        public bool IsSystemManaged;
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="value">The read cache size.</param>
        /// <param name="isSystemManaged">If true, it will be automatically adjusted according to the server's memory resources available.</param>
        public CacheSizeData(DataSize value, bool isSystemManaged)
        {
            Value = value;
            IsSystemManaged = isSystemManaged;
        }
    }

}
