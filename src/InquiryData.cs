/*
 * Value type for four identification strings, with field-by-field equality, a matching hash and a
 * space-separated text form.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    [DataContract]
    public struct InquiryData
    {
        [DataMember]
        public string Vendor;

        [DataMember]
        public string Product;

        [DataMember]
        public string Revision;

        [DataMember]
        public string Serial;

        /// <summary>
        /// Holds the default value, with all four strings null, unless it is reassigned.
        /// </summary>
        public static InquiryData Empty;

        public override bool Equals(object obj)
        {
            if (!(obj is InquiryData))
            {
                return false;
            }
            return (this == (InquiryData)obj);
        }

        public static bool operator == (InquiryData i1, InquiryData i2)
        {
            // Strings compare by value with ordinal rules, and two nulls in the same field count
            // as equal.
            return
                i1.Vendor == i2.Vendor &&
                i1.Product == i2.Product &&
                i1.Revision == i2.Revision &&
                i1.Serial == i2.Serial;
        }

        public static bool operator != (InquiryData i1, InquiryData i2)
        {
            return !(i1 == i2);
        }

        public override int GetHashCode()
        {
            // Null fields add 0 to the XOR, which keeps the hash consistent with == for instances
            // holding null strings.
            return
                (Vendor == null ? 0 : Vendor.GetHashCode()) ^
                (Product == null ? 0 : Product.GetHashCode()) ^
                (Revision == null ? 0 : Revision.GetHashCode()) ^
                (Serial == null ? 0 : Serial.GetHashCode());
        }

        public override string ToString()
        {
            return string.Format("{0} {1} {2} {3}", Vendor, Product, Revision, Serial);
        }
    }
}
