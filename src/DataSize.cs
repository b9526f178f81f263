/*
 * Wraps a byte count in a ulong and converts it to and from readable strings using binary
 * multiples of 1024, treating KB and KiB alike. Parsing runs ConvertFromString, which calls
 * GetScale to strip the unit suffix and get the power of 1024, then multiplies the parsed decimal
 * by it. The string constructor and CheckFormat accept only results that are whole numbers within
 * ulong range. Output goes either through the implicit string conversion, which picks the largest
 * unit that divides the value exactly, or through the Format overloads, which divide down to a
 * fractional figure printed in the current culture. Arithmetic throws on ulong overflow or
 * underflow, and the nullable comparisons rank any value above null.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace EvveVex.Executive
{
    [DataContract]
    public struct DataSize : ICloneable, IFormattable, IComparable
    {
        /// <summary>
        /// Positions match PREFIX, so a Scale cast to byte both indexes its label and gives the
        /// power of 1024 to divide by.
        /// </summary>
        public enum Scale { B, KB, MB, GB, TB, PB, EB };
        private static readonly string[] PREFIX = { "B", "KiB", "MiB", "GiB", "TiB", "PiB", "EiB" };

        public static DataSize Zero = new DataSize(0);
        /// <summary>
        /// Parsed from a string, so it holds 1024^5 bytes, one PiB.
        /// </summary>
        public static DataSize Max = new DataSize("1PB");
        public static DataSize MaxValue = new DataSize(UInt64.MaxValue);

        private const UInt64 KB = 1024;

        private UInt64 mSize;

        public DataSize(UInt64 c)
        {
            mSize = c;
        }

        public DataSize(string v)
        {
            Decimal c = ConvertFromString(v);
            // Negative or out-of-range values become 0, which then differs from c and fails the
            // check below. The 0.5 returned for unparsable text also fails, since no ulong equals
            // it. Example: "1.5KiB" gives 1536 and passes, while "1.5B" gives 1.5 and throws.
            mSize = c >= 0 && c <= UInt64.MaxValue ? (UInt64)c : 0;

            // checking size value format
            if (mSize != c)
            {
                throw new FormatException(string.Format("Invalid format: {0}" +
                    ". Examples: \"134217728\"" +
                    ",\"100GB\", \"100GiB\"" +
                    ",\"1.5TB\", \"1.5TiB\"" +
                    " or \"5000MiB\".", v));
            }
        }

        public static implicit operator string(DataSize o)
        {
            int i = 0;
            UInt64 size = o.mSize;
            if (size > 0)
            {
                // Guarded by size > 0 because 0 % 1024 is always 0 and the loop would never end.
                // At most six divisions are possible, so i stays within PREFIX. Example: 3145728
                // gives "3 MiB", while 1536 stays "1536 B" because it is not an exact multiple of
                // 1024.
                while((size % KB) == 0)
                {
                    size /= KB;
                    ++i;
                }
            }
            return "" + size + " " + PREFIX[i];
        }

        public static string Format(UInt64 size, Boolean rounddown = false)
        {
            byte i = 0;
            double r = size;
            if (r > 0)
            {
                // Divides while at least one whole unit remains. Example: 1536 becomes 1.5 at
                // index 1 and prints as "1.50 KiB", or "1 KiB" with rounddown.
                while((UInt64)(r/KB) > 0)
                {
                    r /= KB;
                    ++i;
                }

            }
            if (rounddown) r = (UInt64) r;

            return Format(r, i);
        }

        public static implicit operator DataSize(string o)
        {
            return new DataSize(o);
        }

        public static implicit operator DataSize? (string o)
        {
            // Null or empty text maps to a zero size, not to a null DataSize?.
            return o.IsNullOrEmpty() ? new DataSize(0) : new DataSize(o);
        }

        public static explicit operator UInt64(DataSize c)
        {
            return c.mSize;
        }

        public static implicit operator DataSize(UInt64 c)
        {
            return new DataSize(c);
        }

        public static implicit operator DataSize?(UInt64? c)
        {
            return c.HasValue ? new DataSize(c.Value) : (DataSize?)null;
        }

        public static decimal ConvertFromString(String v)
        {
            if(!String.IsNullOrEmpty(v))
            {
                String value = v.ToUpper();

                value = value.Replace(" ", "");

                int scale = GetScale(ref value);

                Decimal d;
                // decimal.TryParse needs to use current culture because current culture is culture used by ToString() method
	            NumberFormatInfo formatter = CultureInfo.CurrentCulture.NumberFormat;
                if(!Decimal.TryParse(value, NumberStyles.Any, formatter, out d))
                {
                    // 0.5 is a non-integer marker for text that fails to parse, so callers that
                    // demand a whole ulong reject it.
                    return 0.5M;
                }

                // Each scale step multiplies by 1024, e.g. "2M" gives 2 * 1024 * 1024 = 2097152. A
                // scale of -1 from GetScale leaves d unchanged.
                while(scale > 0)
                {
                    d *= KB;
                    scale--;
                }

                return d;
            }

            return Decimal.Zero;
        }

        // Checks value format: <some_number>[B|KB|KiB|MB|MiB|GB|GiB|TB|TiB|PB|PiB]
        public static Boolean CheckFormat(String v)
        {
            Decimal c = ConvertFromString(v);
            // Runs the same test as the string constructor without throwing, and empty or null
            // text yields 0 and counts as valid.
            UInt64 size = c >= 0 && c <= UInt64.MaxValue ? (UInt64)c : 0;
            return (size == c);
        }

        public override Boolean Equals(Object obj)
        {
            return obj is DataSize && this == (DataSize) obj;
        }

        public static Boolean operator == (DataSize c1, DataSize c2)
        {
            return c1.mSize == c2.mSize;
        }

        public static Boolean operator != (DataSize c1, DataSize c2)
        {
            return !(c1 == c2);
        }

        public static Boolean operator >= (DataSize c1, DataSize c2)
        {
            return (c1 == c2 || c1 > c2);
        }

        public static Boolean operator <=(DataSize c1, DataSize c2)
        {
            return (c1 == c2 || c1 < c2);
        }

        public static Boolean operator > (DataSize c1, DataSize c2)
        {
            return c1.mSize > c2.mSize;
        }

        public static Boolean operator <(DataSize c1, DataSize c2)
        {
            return c1.mSize < c2.mSize;
        }

        // Make Nullable (i.e. DataSize?) instances operators play nice.
        public static Boolean operator == (DataSize? c1, DataSize? c2)
        {
            // Two nulls are equal, and a null never equals a value.
            return c1.HasValue && c2.HasValue
                 ? c1.Value.mSize == c2.Value.mSize
                 : c1.HasValue == c2.HasValue;
        }

        public static Boolean operator != (DataSize? c1, DataSize? c2)
        {
            return c1.HasValue && c2.HasValue
                 ? c1.Value.mSize != c2.Value.mSize
                 : c1.HasValue != c2.HasValue;
        }

        public static Boolean operator > (DataSize? c1, DataSize? c2)
        {
            // A value ranks above null, so 5 > null is true, while null > null and null > 5 are
            // false.
            return c1.HasValue && c2.HasValue
                 ? c1.Value.mSize > c2.Value.mSize
                 : c1.HasValue;
        }

        public static Boolean operator < (DataSize? c1, DataSize? c2)
        {
            return c1.HasValue && c2.HasValue
                 ? c1.Value.mSize < c2.Value.mSize
                 : c2.HasValue;
        }

        public static DataSize operator + (DataSize c1, DataSize c2)
        {
            // Checks before adding so the sum cannot wrap, e.g. ulong.MaxValue - 1 plus 2 throws
            // because 1 < 2.
            if ((ulong.MaxValue - c1.mSize) < c2.mSize)
            {
                throw new InvalidOperationException(string.Format("{0} + {1} results in ulong overflow", c1.mSize, c2.mSize));
            }
            return new DataSize(c1.mSize + c2.mSize);
        }

        public static DataSize operator - (DataSize c1, DataSize c2)
        {
            if (c1 < c2)
            {
                throw new InvalidOperationException(string.Format("{0} - {1} results in ulong underflow", c1.mSize, c2.mSize));
            }
            return new DataSize(c1.mSize - c2.mSize);
        }

        public static DataSize operator * (DataSize c1, DataSize c2)
        {
            // A zero left operand skips the test, since any product with zero fits. Otherwise
            // MaxValue / c1 is the largest factor that still fits.
            if((c1.mSize > 0) && (ulong.MaxValue / c1.mSize < c2.mSize))
            {
                throw new InvalidOperationException(string.Format("{0} * {1} results in ulong overflow", c1.mSize, c2.mSize));
            }
            return new DataSize(c1.mSize * c2.mSize);
        }

        public static DataSize operator /(DataSize c1, DataSize c2)
        {
            // A zero divisor raises the runtime's DivideByZeroException.
            return new DataSize(c1.mSize / c2.mSize);
        }

        /// <summary>
        /// Only this property is a data member, so the serialized form is the raw byte count.
        /// </summary>
        [DataMember]
        public UInt64 Value
        {
            get { return mSize; }
            set { mSize = value; }
        }

        public override int GetHashCode()
        {
            return (int)mSize;
        }

        public override string ToString()
        {
            // Uses the implicit string conversion, so output takes the exact-multiple form such as
            // "3 MiB".
            return this;
        }

        public Object Clone()
        {
            return MemberwiseClone();
        }

        public string Format(Boolean rounddown = false)
        {
            return Format(mSize, rounddown);
        }

        public string Format(Scale scale)
        {
            return Format(mSize, scale);
        }

        public static string Format(ulong size, Scale scale)
        {
            Double res = size;
            Byte pow = (Byte)scale;

            while (pow > 0)
            {
                res /= KB;
                pow--;
            }

            return Format(res, (byte)scale);
        }

        private static string Format(Double d, Byte scaleIndex)
        {
            // Fractional values get two decimals and whole ones none, e.g. 1.5 prints "1.50" and
            // 3.0 prints "3", using the current culture's N format.
            return string.Format(Math.Abs(Math.Truncate(d) - d) > double.Epsilon
                ? "{0:N2} {1}"
                : "{0:N0} {1}", d, PREFIX[scaleIndex]);
        }

        private static int GetScale(ref String s)
        {
            Int32 scale = 0;

            if (s.Length > 0)
            {
                // The input is already upper-cased, so "KiB" arrives as "KIB" and loses its last
                // two characters here.
                String xb = s.Length >= 2 ? s.Substring(s.Length - 2) : s;
                if ("IB".Equals(xb))
                {
                    s = s.Substring(0, s.Length - 2);
                }
                else if (s[s.Length - 1] == 'B')
                {
                    s = s.Substring(0, s.Length - 1);
                }

                if (s.Length > 0)
                {
                    char prefix = s[s.Length - 1];

                    // The search starts at 1, so the plain B label is never taken as a prefix. A
                    // letter that starts no label gives -1, which ConvertFromString treats as no
                    // multiplier. Example: "5K" matches KiB at index 1 and leaves "5".
                    scale = Array.FindIndex(PREFIX, 1, p => prefix == p[0]);

                    if (scale > 0)
                    {
                        s = s.Substring(0, s.Length - 1);
                    }
                }
            }

            return scale;
        }

        public String ToString(String format, IFormatProvider formatProvider)
        {
            if (format == null)
            {
                return Format(mSize);
            }

            byte i = 0;
            Double res = mSize;
            if (res > 0)
            {
                // Performs the same reduction as the static Format, but prints the number with the
                // caller's format and provider instead of N0/N2.
                while ((ulong)(res / KB) > 0)
                {
                    res /= KB;
                    ++i;
                }
            }

            return string.Format("{0} {1}", res.ToString(format, formatProvider), PREFIX[i]);
        }

        public int CompareTo(Object obj)
        {
            if (!(obj is DataSize))
            {
                // Any argument that is not a DataSize, null included, throws FormatException
                // instead of returning an order.
                throw new FormatException();
            }

            DataSize other = (DataSize)obj;

            if (mSize > other.mSize)
            {
                return 1;
            }

            if (mSize < other.mSize)
            {
                return -1;
            }

            return 0;
        }

        [Obsolete("This method is obsolete. Use Format(ulong size) instead.")]
        public static string Format(UInt64 size, String format)
        {
            return Format(size);
        }

        [Obsolete("This method is obsolete. Use Format(ulong size) instead.")]
        public static String ToString(UInt64 size, String format)
        {
            return Format(size);
        }

        [Obsolete("This method is obsolete. Use Format(ulong size, Scale scale) instead.")]
        public static String Format(UInt64 size, String scale, String format)
        {
            return Format(size, (Scale)GetScale(ref scale));
        }

        [Obsolete("This method is obsolete. Use Format(ulong size) instead.")]
        public static String ToString(UInt64 size)
        {
            return Format(size);
        }

        [Obsolete("This method is obsolete. Use Format(Scale scale) instead.")]
        public string Format(String scale)
        {
            return Format((Scale)GetScale(ref scale));
        }

        [Obsolete("This method is obsolete. Use Format(Scale scale) instead.")]
        public String Format(String scale, String format)
        {
            return Format((Scale)GetScale(ref scale));
        }
    }
}
