using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Encapsulates relevant data for a group consistency point.
    /// </summary>
    public class GroupConsistencyPoint
    {
        public uint ConsistencyIndex;

        /// <summary>
        /// User-definable 8-bit code which can be embedded within the Sanpshot trailer.
        /// </summary>
        public byte UserDefinedCode;

        /// <summary>
        /// Time stamp at the time the consistancy point was taken.
        /// </summary>
        public DateTime SourceTimeStamp;

        /// <summary>
        /// Time stamp captured for the Snapshot image. Only valid after the host logging has been gathered.
        /// </summary>
        public DateTime DestinationTimeStamp;

        public GroupConsistencyPointData GetData()
        {
            return new GroupConsistencyPointData(SourceTimeStamp, UserDefinedCode);
        }
    }
}
