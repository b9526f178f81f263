using System;

namespace EvveVex.Executive
{
    /// <summary>
    /// Represents an X/Y coordinate point.
    /// </summary>
    public sealed class XYPoint
    {
        /// <summary>
        /// The X coordinate.
        /// </summary>
        public readonly DateTime X;
        /// <summary>
        /// The Y coordinate.
        /// </summary>
        public readonly ulong Y;
        /// <summary>
        /// Indicates whether the point has associated data.
        /// </summary>
        public readonly bool HasData;
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.  The value is the actual count and is not obtained from the Occurrences.CountComponent property.</param>
        public XYPoint(DateTime x, ulong y)
        {
            X = x;
            Y = y;
            HasData = true;
        }
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        public XYPoint(DateTime x)
        {
            X = x;
            Y = UInt64.MaxValue;
            HasData = false;
        }
    }

}
