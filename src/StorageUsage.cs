/*
 * Carries four DataSize totals as serialized data-contract fields: foreign and EvveVex storage,
 * each in regular and bulk form.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    /// <summary>
    /// A server's storage usage.
    /// </summary>
    [DataContract]
    public struct StorageUsage
    {
        [DataMember]
        public DataSize ForeignStorage;

        [DataMember]
        public DataSize EvveVexStorage;

        [DataMember]
        public DataSize ForeignBulkStorage;

        [DataMember]
        public DataSize EvveVexBulkStorage;
    }
}
