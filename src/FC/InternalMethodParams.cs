using System.Runtime.Serialization;

namespace EvveVex.Executive.FC
{

    /// <summary>
    /// FC port internal operation to perform.
    /// </summary>
    [DataContract]
    public struct InternalMethodParams
    {

        /// <summary>
        /// Identifier of internal operation to perform.
        /// </summary>
        [DataMember]
        public uint MethodID;

        /// <summary>
        /// Operation parameter #1.
        /// </summary>
        [DataMember]
        public uint Param1;
        
        /// <summary>
        /// Operation parameter #2.
        /// </summary>
        [DataMember]
        public uint Param2;
        
        /// <summary>
        /// Operation parameter #3.
        /// </summary>
        [DataMember]
        public uint Param3;
        
        /// <summary>
        /// Operation parameter #4.
        /// </summary>
        [DataMember]
        public uint Param4;
    }

}
