using System.Globalization;
using System.Numerics;

namespace ValdaLor.EasyLock
{
    /// <summary>
    /// A signed 128-bit integer (two's complement). Arithmetic wraps around at 128 bits as the
    /// built-in integer types do in an unchecked context; division truncates toward zero.
    /// </summary>
    public struct Int128
    {
        private static readonly BigInteger Modulus = BigInteger.One << 128;
        private static readonly BigInteger MaxValue = (BigInteger.One << 127) - 1;

        private readonly BigInteger value;

        private Int128(BigInteger value)
        {
            // Brings the value back into [-2^127, 2^127 - 1].
            value %= Modulus;
            if (value > MaxValue)
                value -= Modulus;
            else if (value < -MaxValue - 1)
                value += Modulus;
            this.value = value;
        }

        public static Int128 Parse(string s)
        {
            return Parse(s, NumberStyles.Integer);
        }

        /// <summary>
        /// With AllowHexSpecifier the digits are the 128 bits themselves, so 32 digits with the top
        /// bit set give a negative number; more than 128 bits throw OverflowException, as does a
        /// decimal value outside the range.
        /// </summary>
        public static Int128 Parse(string s, NumberStyles style)
        {
            BigInteger parsed;
            if ((style & NumberStyles.AllowHexSpecifier) != 0)
            {
                // The leading 0 keeps BigInteger from reading the top digit as a sign.
                parsed = BigInteger.Parse("0" + s.Trim(), style, CultureInfo.CurrentCulture);
                if (parsed >= Modulus)
                    throw new System.OverflowException();
            }
            else
            {
                parsed = BigInteger.Parse(s, style, CultureInfo.CurrentCulture);
                if (parsed > MaxValue || parsed < -MaxValue - 1)
                    throw new System.OverflowException();
            }
            return new Int128(parsed);
        }

        public static implicit operator Int128(int value)
        {
            return new Int128(value);
        }

        public static explicit operator long(Int128 value)
        {
            return unchecked((long)(ulong)(value.value & ulong.MaxValue));
        }

        public static explicit operator int(Int128 value)
        {
            return unchecked((int)(uint)(value.value & uint.MaxValue));
        }

        public static Int128 operator *(Int128 a, Int128 b)
        {
            return new Int128(a.value * b.value);
        }

        public static Int128 operator /(Int128 a, Int128 b)
        {
            return new Int128(BigInteger.Divide(a.value, b.value));
        }

        public static Int128 operator %(Int128 a, Int128 b)
        {
            return new Int128(BigInteger.Remainder(a.value, b.value));
        }

        public static bool operator ==(Int128 a, Int128 b)
        {
            return a.value == b.value;
        }

        public static bool operator !=(Int128 a, Int128 b)
        {
            return a.value != b.value;
        }

        public static bool operator <(Int128 a, Int128 b)
        {
            return a.value < b.value;
        }

        public static bool operator >(Int128 a, Int128 b)
        {
            return a.value > b.value;
        }

        public override bool Equals(object obj)
        {
            return obj is Int128 && ((Int128)obj).value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }
    }
}
