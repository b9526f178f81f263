using System.Runtime.Serialization;
using System.ServiceModel;

namespace EvveVex.Executive.FC
{
    /// <summary>
    /// Represents extra capabilities of a FC port
    /// </summary>
    [DataContract]
    public struct FcPortExtraCapability
    {
        [DataMember]
        public bool Valid;

        /// <summary>
        /// The VM ID mode port is supporting.
        /// </summary>
        [DataMember]
        public VmIdMode VmIdModes;
        
        public bool IsVmIdNotSupported(VmIdMode mode)
        {
            return (Valid && ((VmIdModes & mode) != mode));
        }
    }
}
