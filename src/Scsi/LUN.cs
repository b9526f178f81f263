/*
 * Wraps a 64-bit logical unit number as a comparable, formattable struct that serializes through
 * Quad and can be read as four 16-bit levels, with Level1 in the lowest bits. Conversions from
 * ulong and int, equality, hashing, ordering and text all work on the one stored ulong, so two
 * LUNs with the same bits are interchangeable.
 */
using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive.Scsi
{
    // https://en.wikipedia.org/wiki/Logical_unit_number
    /// <summary>
    /// Represents a LUN
    /// </summary>
    [DataContract]
    public struct LUN : IFormattable, IComparable<LUN>
    {
        /// <summary>
        /// The low 40 bits set, five bytes of 0xFF; MaxVvolLun takes this value.
        /// </summary>
        private const ulong FIVE_BYTES = 0xFFFFFFFFFF;

        static public LUN Invalid = new LUN( UInt64.MaxValue );

        static public LUN InvalidSubLun = new LUN( 0 );

        // per SAM definition, each level may hold 0xffff and 255 is maximum
        static public LUN MaxLun = new LUN( 0xFE );

        static public LUN MaxVvolLun = new LUN( FIVE_BYTES );

        // ULONGLONG Lun: A quadruple of LUN components, hierarchically ordered
        private ulong mLun;

        public LUN( ulong lun )
        {
            mLun = lun;
        }

        /// <summary>
        /// Quad is the only data member, since mLun itself is not marked, so serialization
        /// round-trips through this property.
        /// </summary>
        [DataMember]
        public ulong Quad
        {
            get { return mLun ; }
            set { mLun = value; }
        }

        public ushort Level1 
        { 
            // For 0x0004000300020001, Level1 is 1, Level2 is 2, Level3 is 3 and Level4 is 4.
            get { return (ushort)(mLun & 0xffff); } 
        }

        public ushort Level2 
        {
            get { return (ushort)((mLun >> 16) & 0xffff); }
        }

        public ushort Level3
        {
            get { return (ushort)((mLun >> 32) & 0xffff); }
        }

        public ushort Level4
        {
            get { return (ushort)((mLun >> 48) & 0xffff); }
        }

        public static implicit operator ulong( LUN o )
        {
            return o.mLun;
        }

        public static implicit operator LUN( ulong l )
        {
            return new LUN( l );
        }

        public static implicit operator LUN( int l )
        {
            // The cast sign-extends in an unchecked context, so -1 becomes UInt64.MaxValue, the
            // same value as Invalid.
            return new LUN( (ulong)l );
        }

        public override string ToString()
        {
            return this.ToString( null, null );
        }

        public override bool Equals(object obj)
        {
            // Null or any non-LUN object gives false; a boxed LUN is compared by its stored value.
            return( (obj is LUN) && (this == (LUN)obj));
        }

        public static bool operator ==(LUN o1, LUN o2)
        {
            return o1.mLun == o2.mLun;
        }

        public static bool operator !=(LUN o1, LUN o2)
        {
            return !( o1 == o2 );
        }

        /// <summary>
        /// Returns a hash code for this object.
        /// </summary>
        /// <returns>
        /// Hash code value.
        /// </returns>
        public override int GetHashCode()
        {
            return mLun.GetHashCode();
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A null format gives the decimal text of the raw value, as the parameterless ToString
            // does.
            return mLun.ToString(format, formatProvider);
        }

        public int CompareTo(LUN other)
        {
            // Ordering compares the whole unsigned value, so Level4 outranks the lower levels.
            return mLun.CompareTo( other.mLun );
        }
    }
}
