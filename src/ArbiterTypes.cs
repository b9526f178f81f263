using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace EvveVex.Executive
{
    /// <summary>
    /// Represents the Id of a service node which the Arbiter uses to determine version comparisons and service identification.
    /// </summary>
    [DataContract]
    public struct NodeId
    {
        [DataMember]
        public Guid Region;

        [DataMember]
        public int Index;

        [DataMember]
        public string Rank;

        public override bool Equals(object obj)
        {
            return (obj is NodeId) ? (this == (NodeId)obj) : false;
        }

        public static bool operator ==(NodeId o1, NodeId o2)
        {
            return o1.Region == o2.Region &&
                o1.Index == o2.Index &&
                o1.Rank == o2.Rank;
        }

        public static bool operator !=(NodeId o1, NodeId o2)
        {
            return !(o1 == o2);
        }

        public override int GetHashCode()
        {
            return Region.GetHashCode() ^ Index ^ (Rank != null ? Rank.GetHashCode() : 0);
        }

        public override string ToString()
        {
            return Index.ToString();
        }
    }

    [DataContract]
    public class ArbiterNode : ICloneable
    {
        [DataMember]
        public string Id;

        [DataMember]
        public string Address;

        /// <summary>
        /// Returns whether the values of this node instance are equal to the other node.
        /// </summary>
        public bool LogicalEquals(ArbiterNode node)
        {
            if (string.Compare(Address, node.Address, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                return false;
            }

            if (Id != node.Id)
            {
                return false;
            }

            return true;
        }

        public object Clone()
        {
            return new ArbiterNode
            {
                Id = Id,
                Address = Address
            };
        }
    }

    [DataContract]
    public struct NodeRegion : ICloneable
    {
        [DataMember]
        public Guid RegionId;

        [DataMember]
        public ArbiterNode[] Nodes;

        [DataMember]
        [XmlArrayItem]
        public int[] VersionVector;

        public static NodeRegion Empty;

        [XmlIgnore]
        public int Size
        {
            get { return (Nodes == null) ? 0 : Nodes.Length; }
        }

        public NodeRegion(Guid guid, int size)
        {
            RegionId = guid;
            Nodes = new ArbiterNode[size];
            VersionVector = new int[size];
        }

        public void Add(ArbiterNode node)
        {
            Array.Resize(ref VersionVector, Size + 1);
            Array.Resize(ref Nodes, Size + 1);
            Nodes[Size - 1] = node;
        }

        public void Remove(string id)
        {
            int index = Array.FindIndex(Nodes, 0, n => n.Id == id);

            if (index == -1)
            {
                throw new ArgumentException(string.Format("Node Id {0} is not in the region", id));
            }

            var list = new List<ArbiterNode>(Nodes);
            list.RemoveAt(index);
            Nodes = list.ToArray();

            var intList = new List<int>(VersionVector);
            intList.RemoveAt(index);
            VersionVector = intList.ToArray();
        }

        /// <summary>
        /// Returns whether the values of this node region instance are equal to the other node region.
        /// </summary>
        public bool LogicalEquals(NodeRegion region)
        {
            if (RegionId != region.RegionId)
            {
                return false;
            }

            if (Nodes == null && region.Nodes == null)
            {
                return true;
            }

            if (Nodes == null || region.Nodes == null || Nodes.Length != region.Nodes.Length)
            {
                return false;
            }

            for (int i = 0; i < Nodes.Length; i++)
            {
                if (!Nodes[i].LogicalEquals(region.Nodes[i]))
                {
                    return false;
                }
            }

            if (VersionVector == null && region.VersionVector == null)
            {
                return true;
            }

            if (VersionVector == null || region.VersionVector == null || VersionVector.Length != region.VersionVector.Length)
            {
                return false;
            }

            for (int i = 0; i < VersionVector.Length; i++)
            {
                if (VersionVector[i] != region.VersionVector[i])
                {
                    return false;
                }
            }

            return true;
        }

        public object Clone()
        {
            NodeRegion newRegion = new NodeRegion();

            if (Nodes != null)
            {
                newRegion.Nodes = Array.ConvertAll(Nodes, node => (ArbiterNode)node.Clone());
            }

            newRegion.RegionId = RegionId;

            if (VersionVector != null)
            {
                newRegion.VersionVector = (int[])VersionVector.Clone();
            }

            return newRegion;
        }

        public override bool Equals(object obj)
        {
            return (obj is NodeRegion) ? (this == (NodeRegion)obj) : false;
        }

        public override int GetHashCode()
        {
            return RegionId.GetHashCode();
        }

        public static bool operator ==(NodeRegion r1, NodeRegion r2)
        {
            return r1.LogicalEquals(r2);
        }

        public static bool operator !=(NodeRegion r1, NodeRegion r2)
        {
            return !(r1 == r2);
        }

        /// <summary>
        /// Determines if this region is newer than the supplied region.
        /// </summary>
        /// <param name="r">The NodeRegion to compare.</param>
        /// <returns>
        ///   <c>true</c> if the this instance of NodeRegion is newer than the other region; otherwise, <c>false</c>.
        /// </returns>
        /// <remarks>The nodes in each region are compared by ID to align the index between version vectors.</remarks>
        public bool IsNewer(NodeRegion r)
        {
            if (RegionId != r.RegionId)
            {
                return false;
            }

            // Create a new list of indices which represent only matching nodes
            // This will align the right ArbiterNode with the right index in the graph.
            var intSet = new List<int>();
            var rSet = new List<int>();

            for (int i = 0; i < Size; i++)
            {
                for (int j = 0; j < r.Size; j++)
                {
                    if (Nodes[i].Id == r.Nodes[j].Id)
                    {
                        intSet.Add(i);
                        rSet.Add(j);
                    }
                }
            }

            // No matching nodes between these two regions.
            if (intSet.Count == 0)
            {
                return false;
            }

            bool higher = false;

            // Check for any higher version in my version vector over the argument's version vector.
            // If there's any higher version in the argument's version vector, return false.
            // If there's any higher version in this version vector, return true.
            for (int i = 0; i < intSet.Count; i++)
            {
                if (VersionVector[intSet[i]] < r.VersionVector[rSet[i]])
                {
                    return false;
                }

                if (VersionVector[intSet[i]] > r.VersionVector[rSet[i]])
                {
                    higher = true;
                }
            }

            return higher;
        }

        /// <summary>
        /// Determines if this region is older than the supplied region.
        /// </summary>
        /// <param name="r">The NodeRegion to compare.</param>
        /// <returns>
        ///   <c>true</c> if the this instance of NodeRegion is older than the other region; otherwise, <c>false</c>.
        /// </returns>
        /// <remarks>The nodes in each region are compared by ID to align the index between version vectors.</remarks>
        public bool IsOlder(NodeRegion r)
        {
            return r.IsNewer(this);
        }
    }
}
