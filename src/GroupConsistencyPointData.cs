using System;

namespace EvveVex.Executive
{

    /// <summary>
    /// Consolidated information about a consistency point in a <see cref="GroupConsistencyPoint"/>
    /// record instance.
    /// </summary>
    public struct GroupConsistencyPointData
    {
        /// <summary>
        /// The timestamp (in UTC) of the consistency calculation.
        /// </summary>
        public readonly DateTime TimeStamp;
        /// <summary>
        /// The computation method related to <see cref="TimeStamp"/>.
        /// </summary>
        public readonly byte UserDefinedCode;
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="timeStamp">The timestamp (in UTC).</param>
        /// <param name="userDefinedCode">The computation method.</param>
        public GroupConsistencyPointData(DateTime timeStamp, byte userDefinedCode)
        {
            TimeStamp = timeStamp;
            UserDefinedCode = userDefinedCode;
        }
    }

    /// <summary>
    /// Implements a custom equality comparer for <see cref="GroupConsistencyPoint"/> instances.
    /// </summary>
    public class GroupConsistencyPointComparer : System.Collections.Generic.IEqualityComparer<GroupConsistencyPoint>
    {
        /// <summary>
        /// A shared singleton instance of the comparer.
        /// </summary>
        public static readonly GroupConsistencyPointComparer Instance = new GroupConsistencyPointComparer();

        /// <summary>
        /// Indicates if two consistency point instances are equal.
        /// </summary>
        /// <param name="x">An instance.</param>
        /// <param name="y">Another instance.</param>
        /// <returns>True if x equals y, false otherwise.</returns>
        public bool Equals(GroupConsistencyPoint x, GroupConsistencyPoint y)
        {
            if (x == null)
            {
                return y == null;
            }
            if (y == null)
            {
                return false;
            }
            return x.ConsistencyIndex == y.ConsistencyIndex;
        }
        /// <summary>
        /// Gets the hashcode of a point.
        /// </summary>
        /// <param name="point">An instance.</param>
        /// <returns>The hashcode that represents the supplied instance.</returns>
        public int GetHashCode(GroupConsistencyPoint point)
        {
            if (point == null)
            {
                return 0;
            }
            return point.ConsistencyIndex.GetHashCode();
        }
    }

}
