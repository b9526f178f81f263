/*
 * Cylinder, head and sectors-per-track values as a value type with field-wise equality. The static
 * Empty holds all zeros unless reassigned.
 */
using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    [DataContract]
    public struct PhysicalDiskLayout
    {
        [DataMember]
        public UInt32 Cylinders;

        [DataMember]
        public UInt32 Heads;

        [DataMember]
        public UInt32 SectorsPerTrack;

        public static PhysicalDiskLayout Empty;

        public override bool Equals(object obj)
        {
            if (!(obj is PhysicalDiskLayout))
            {
                return false;
            }
            return (this == (PhysicalDiskLayout)obj);
        }

        public override int GetHashCode()
        {
            // XORs the three fields, so layouts that are equal under == share a hash; the uint
            // result is cast to Int32.
            return (Int32)(Cylinders ^ Heads ^ SectorsPerTrack);
        }

        public static bool operator == (PhysicalDiskLayout o1, PhysicalDiskLayout o2)
        {
            return o1.Cylinders == o2.Cylinders && o1.Heads == o2.Heads && o1.SectorsPerTrack == o2.SectorsPerTrack;
        }

        public static bool operator != (PhysicalDiskLayout o1, PhysicalDiskLayout o2)
        {
            return !(o1 == o2);
        }
    }
}
