/*
 * Data contract for a request about a witness for a virtual disk, carrying a node id, an address,
 * a status and two pending flags. Every constructor runs the default one, so a new request starts
 * with both WitnessContactPending and PartnerContactPending true.
 */
using System;
using System.Runtime.Serialization;
using EvveVex.Executive.iSCSI;

namespace EvveVex.Executive
{
    [DataContract]
    public class WitnessContactRequest
    {
        [DataMember]
        public string VirtualDiskId;

        [DataMember]
        public string WitnessId;

        [DataMember]
        public string ServerId;

        [DataMember]
        public ulong NodeId;

        [DataMember]
        public IPAddressEx WitnessAddress;

        [DataMember]
        public WitnessRequestStatus RequestStatus;

        [DataMember]
        public bool WitnessContactPending;

        [DataMember]
        public bool PartnerContactPending;

        public WitnessContactRequest()
        {
            PartnerContactPending = true;
            WitnessContactPending = true;
        }

        public WitnessContactRequest(string virtualDiskId, string witnessId, WitnessRequestStatus requestStatus) : this()
        {
            VirtualDiskId = virtualDiskId;
            WitnessId = witnessId;
            RequestStatus = requestStatus;
        }

        public WitnessContactRequest(Guid virtualDiskId, Guid witnessId, ulong nodeId) : this()
        {
            VirtualDiskId = FormatGuid(virtualDiskId);
            WitnessId = FormatGuid(witnessId);
            NodeId = nodeId;
        }

        private string FormatGuid(Guid unformatedId)
        {
            // The N format gives 32 hex digits without hyphens, so ids built from a Guid never
            // contain a hyphen.
            return unformatedId.ToString("N");
        }

        public string Identifier
        {
            get
            {
                // Joins disk id, witness id and status with hyphens. The Guid-formatted ids hold
                // no hyphens, so each part stays distinguishable.
                return string.Format("{0}-{1}-{2}", VirtualDiskId, WitnessId, RequestStatus);
            }
        }
    }
}
