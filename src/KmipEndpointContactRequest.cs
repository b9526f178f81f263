/*
 * Data contract for a request to contact a KMIP endpoint from a node, with a status and a pending
 * flag. Both typed constructors chain to the default one, so every new request starts with
 * KmipEndpointContactPending set.
 */
using System;
using System.Runtime.Serialization;
using EvveVex.Executive.iSCSI;

namespace EvveVex.Executive
{
    [DataContract]
    public class KmipEndpointContactRequest
    {
        [DataMember]
        public string KmipEndpointId;

        [DataMember]
        public string ServerId;

        [DataMember]
        public ulong NodeId;

        [DataMember]
        public IPAddressEx KmipEndpointAddress;

        [DataMember]
        public KmipRequestStatus RequestStatus;

        [DataMember]
        public bool KmipEndpointContactPending;

        public KmipEndpointContactRequest()
        {
            KmipEndpointContactPending = true;
        }

        public KmipEndpointContactRequest(string endpointId, KmipRequestStatus requestStatus) : this()
        {
            KmipEndpointId = endpointId;
            RequestStatus = requestStatus;
        }

        public KmipEndpointContactRequest(Guid endpointId, ulong nodeId) : this()
        {
            KmipEndpointId = FormatGuid(endpointId);
            NodeId = nodeId;
        }

        private string FormatGuid(Guid unformatedId)
        {
            // The N format gives 32 hex digits with no hyphens or braces.
            return unformatedId.ToString("N");
        }

        public string Identifier
        {
            get
            {
                // Joins the endpoint id and the status text with a hyphen. The Guid constructor
                // leaves RequestStatus at its default.
                return string.Format("{0}-{1}", KmipEndpointId, RequestStatus);
            }
        }
    }
}
