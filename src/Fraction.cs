using System;
using System.Diagnostics.CodeAnalysis;

namespace EvveVex.Executive
{
    /// <summary>
    /// Fraction.cs - simple fractional (rational) number implementation
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public struct Fraction : IEquatable<Fraction>, IComparable<Fraction>
    {
        /// <summary>
        /// Numerator (1+)
        /// </summary>
        public ulong Numerator { get; private set; }

        /// <summary>
        /// Denominator (1+)
        /// </summary>
        public ulong Denominator { get; private set; }

        /// <summary>
        /// Sign (-1 or 1)
        /// </summary>
        public int Sign { get; private set; }

        /// <summary>
        /// Fraction zero
        /// </summary>
        private static readonly Fraction sZero;

        public Fraction(Fraction frac)
            : this()
        {
            Sign = frac.Sign;
            Numerator = frac.Numerator;
            Denominator = frac.Denominator;
        }

        /// <summary>
        /// Define a fraction value
        /// </summary>
        /// <param name="num">Numerator</param>
        /// <param name="den">Denominator</param>
        /// <param name="sign">Sign (-1 or 1)</param>
        public Fraction(ulong num, ulong den, int sign = 1)
            : this()
        {
            if (num == 0UL)
            {
                if (den != 0UL)
                {
                    throw new ArgumentOutOfRangeException("den");
                }

                if (sign != 0)
                {
                    throw new ArgumentOutOfRangeException("sign");
                }
            }
            else
            {
                if (den == 0UL)
                {
                    throw new DivideByZeroException();
                }

                if (sign == 0)
                {
                    throw new ArgumentOutOfRangeException("sign");
                }

                Sign = sign > 0 ? 1 : -1;
                var gcd = GCD(num, den);
                if (gcd == 1)
                {
                    Numerator = num;
                    Denominator = den;
                }
                else
                {
                    Numerator = num/gcd;
                    Denominator = den/gcd;
                }
            }

        }

        /// <summary>
        /// Define a fraction value containing no fractional part
        /// </summary>
        /// <param name="num"></param>
        /// <param name="sign"></param>
        public Fraction(ulong num, int sign = 1)
            : this()
        {
            if (num == 0UL)
            {
                if (sign < 0)
                {
                    throw new ArgumentOutOfRangeException("sign");
                }
            }
            else
            {
                if (sign == 0)
                {
                    throw new ArgumentOutOfRangeException("sign");
                }

                Sign = sign > 0 ? 1 : -1;

                Numerator = num;
                Denominator = 1UL;
            }
        }

        /// <summary>
        /// Define fraction value
        /// </summary>
        /// <param name="num">Numerator</param>
        /// <param name="den">Denominator</param>
        public Fraction(Int64 num, Int64 den)
            : this((ulong)Math.Abs(num), (ulong)(num == 0L ? 0L : Math.Abs(den)), Math.Sign(num) * Math.Sign(den))
        { }

        /// <summary>
        /// Define a fraction value containing no fractional part
        /// </summary>
        /// <param name="num"></param>
        public Fraction(Int64 num)
            : this((ulong)Math.Abs(num), Math.Sign(num))
        { }

        /// <summary>
        /// Define a fraction value containing no fractional part
        /// </summary>
        /// <param name="num"></param>
        public Fraction(Int32 num)
            : this((ulong)Math.Abs(num), Math.Sign(num))
        { }

        /// <summary>
        /// Double precision implementation of fraction
        /// </summary>
        /// <param name="frac"></param>
        /// <returns></returns>
        public static implicit operator Double(Fraction frac)
        {
            if (frac.IsZero())
            {
                return 0;
            }
            else
            {
                return (double)frac.Numerator / (double)frac.Denominator * (double)frac.Sign;
            }
        }

        /// <summary>
        /// one_norm - rounds to closest integer value
        /// </summary>
        /// <param name="frac"></param>
        /// <returns></returns>
        public static implicit operator Int64(Fraction frac)
        {
            return (long)Math.Round((Double)frac);
        }

        /// <summary>
        /// integer conversion
        /// </summary>
        /// <param name="frac"></param>
        /// <returns></returns>
        public static implicit operator Int32(Fraction frac)
        {
            return (int)Math.Round((Double)frac);
        }

        /// <summary>
        /// creation from int32 value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator Fraction(Int32 value)
        {
            return new Fraction(value);
        }

        /// <summary>
        /// creation from int64 value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator Fraction(Int64 value)
        {
            return new Fraction(value);
        }

        #region Unary Operations

        public static Fraction Zero
        {
            get
            {
                return sZero;
            }
        }

        public bool IsZero()
        {
            return this.Numerator == 0UL;
        }

        /// <summary>
        /// Reverse (negative) value implementation
        /// </summary>
        /// <param name="frac"></param>
        /// <returns></returns>
        public static Fraction operator -(Fraction frac)
        {
            if (frac.IsZero())
            {
                return frac;
            }

            return new Fraction
             {
                 Numerator = frac.Numerator,
                 Denominator = frac.Denominator,
                 Sign = frac.Sign * -1
             };
        }

        #endregion

        #region Addition

        /// <summary>
        /// Addition operator
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Fraction operator +(Fraction a, Fraction b)
        {
            if (a.IsZero())
            {
                return b;
            }

            if (b.IsZero())
            {
                return a;
            }

            var gcd = GCD(a.Denominator, b.Denominator);

            Tuple<ulong, ulong> fractionParts = GetFractionParts(gcd, a, b);
            var numeratorA = fractionParts.Item1;
            var numeratorB = fractionParts.Item2;

            var aDenominatorOverGcd = a.Denominator / gcd;
            var den = (aDenominatorOverGcd * b.Denominator);
            if (SameSigns(a, b))
            {
                return new Fraction(numeratorA + numeratorB, den, a.Sign);
            }
            else
            {
                if (numeratorA > numeratorB)
                {
                    return new Fraction(numeratorA - numeratorB, den, a.Sign);
                }
                else if (numeratorA < numeratorB)
                {
                    return new Fraction(numeratorB - numeratorA, den, b.Sign);
                }
                return Zero;
            }
        }

        private static bool SameSigns(Fraction a, Fraction b)
        {
            return a.Sign == b.Sign;
        }

        private static Tuple<ulong, ulong> GetFractionParts(UInt64 gcd, Fraction a, Fraction b)
        {
            var denOverGcdA = a.Denominator / gcd;
            var denOverGcdB = b.Denominator / gcd;
            var numeratorA = a.Numerator * denOverGcdB;
            var numeratorB = b.Numerator * denOverGcdA;
            return new Tuple<UInt64, UInt64>(numeratorA, numeratorB);
        }

        /// <summary>
        /// Subtract operator
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Fraction operator -(Fraction a, Fraction b)
        {
            return a + (-b);
        }

        #endregion

        #region Multiplication

        /// <summary>
        /// Multiplication operator
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Fraction operator *(Fraction a, Fraction b)
        {
            if (a.IsZero() || b.IsZero())
            {
                return Zero;
            }

            var frac1 = new Fraction(a.Numerator, b.Denominator, a.Sign);
            var frac2 = new Fraction(b.Numerator, a.Denominator, b.Sign);

            return new Fraction
             {
                 Numerator = frac1.Numerator * frac2.Numerator,
                 Denominator = frac1.Denominator * frac2.Denominator,
                 Sign = frac1.Sign * frac2.Sign
             };
        }

        #endregion

        #region Division

        /// <summary>
        /// Divide operator
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Fraction operator /(Fraction a, Fraction b)
        {
            if (a.IsZero())
            {
                return Zero;
            }

            var frac1 = new Fraction(a.Numerator, b.Numerator, a.Sign);
            var frac2 = new Fraction(b.Denominator, a.Denominator, b.Sign);

            return new Fraction
            {
                Numerator = frac1.Numerator * frac2.Numerator,
                Denominator = frac1.Denominator * frac2.Denominator,
                Sign = frac1.Sign * frac2.Sign
            };
        }

        #endregion

        #region Comparison Operations

        public static bool operator >(Fraction a, Fraction b)
        {
            return a.CompareTo(b) > 0;
        }

        public static bool operator <(Fraction a, Fraction b)
        {
            return a.CompareTo(b) < 0;
        }

        public static bool operator ==(Fraction a, Fraction b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Fraction a, Fraction b)
        {
            return !a.Equals(b);
        }

        #endregion

        /// <summary>
        /// greatest common denominator
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        private static ulong GCD(ulong value1, ulong value2)
        {
            ulong remainder = 1;

            if (value1 == 0)
            {
                return value2;
            }

            if (value2 == 0)
            {
                return value1;
            }

            if (value1 == value2)
            {
                return value1;
            }

            if (value1 > value2)
            {
                if (value1 % value2 == 0)
                {
                    return value2;
                }
            }

            if (value2 > value1)
            {
                if (value2 % value1 == 0)
                {
                    return value1;
                }
            }

            while (value2 != 0)
            {
                remainder = value2;
                value2 = value1 % value2;
                value1 = remainder;
            }

            return remainder;
        }

        #region IEquatable<T> & IComparable<T> & Overrides

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public bool Equals(Fraction other)
        {
            if (!SameSigns(this, other))
            {
                return false;
            }

            if (this.IsZero())
            {
                return true;
            }

            Tuple<ulong, ulong> fractionParts = GetFractionParts(GCD(Denominator, other.Denominator), this, other);
            var numeratorA = fractionParts.Item1;
            var numeratorB = fractionParts.Item2;

            return numeratorA == numeratorB;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings: Value Meaning Less than zero This instance precedes <paramref name="other"/> in the sort order. Zero This instance occurs in the same position in the sort order as <paramref name="other"/>. Greater than zero This instance follows <paramref name="other"/> in the sort order.
        /// </returns>
        /// <param name="other">An object to compare with this instance.</param>
        public int CompareTo(Fraction other)
        {
            if (!SameSigns(this, other))
            {
                return this.Sign.CompareTo(other.Sign);
            }

            if (this.IsZero())
            {
                return 0;
            }

            Tuple<ulong, ulong> fractionParts = GetFractionParts(GCD(Denominator, other.Denominator), this, other);
            var numeratorA = fractionParts.Item1;
            var numeratorB = fractionParts.Item2;

            int rv = 0;
            if (numeratorA > numeratorB)
            {
                rv = this.Sign > 0 ? 1 : -1;
            }
            else if (numeratorA < numeratorB)
            {
                rv = this.Sign < 0 ? 1 : -1;
            }

            return rv;
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <returns>
        /// true if <paramref name="obj"/> and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        /// <param name="obj">Another object to compare to. </param><filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            return obj is Fraction && Equals((Fraction)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that is the hash code for this instance.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Numerator.GetHashCode();
                hashCode = (hashCode * 397) ^ Denominator.GetHashCode();
                hashCode = (hashCode * 397) ^ Sign;
                return hashCode;
            }
        }

        #endregion
    }
}
