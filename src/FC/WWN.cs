using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace EvveVex.Executive.FC
{
    /// <summary>
    /// A world wide name: the 64-bit identifier of an FC port or node.
    /// </summary>
    [DataContract]
    public struct WWN
    {
        /// <summary>
        /// The invalid (all zero) world wide name.
        /// </summary>
        public static readonly WWN Invalid = new WWN();

        /// <summary>
        /// The 64-bit value of the name.
        /// </summary>
        [DataMember]
        public ulong Value;

        /// <summary>
        /// Creates a world wide name from its text: 16 hexadecimal digits, each byte's two digits optionally
        /// followed by <paramref name="separator"/>.
        /// </summary>
        /// <exception cref="FormatException">The text is not a world wide name.</exception>
        public WWN(string text, string separator)
        {
            string digits = string.IsNullOrEmpty(separator) ? text : text.Replace(separator, string.Empty);

            if (digits.Length != 16 || !ulong.TryParse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out Value))
            {
                throw new FormatException(string.Format("Invalid WWN: {0}", text));
            }
        }

        public static bool operator ==(WWN x, WWN y)
        {
            return x.Value == y.Value;
        }

        public static bool operator !=(WWN x, WWN y)
        {
            return !(x == y);
        }

        public override bool Equals(object obj)
        {
            return obj is WWN && this == (WWN)obj;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
