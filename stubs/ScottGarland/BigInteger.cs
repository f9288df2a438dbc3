// Replacement for ScottGarland.BigInteger (a third-party big-number class, not here): an immutable
// whole number with the members the game calls, handing the arithmetic on to
// System.Numerics.BigInteger. It is saved (BinaryFormatter) as its decimal digits.
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace ScottGarland
{
    [Serializable]
    public class BigInteger
    {
        private readonly string digits;

        [NonSerialized]
        private System.Numerics.BigInteger value;

        public BigInteger(long number)
            : this((System.Numerics.BigInteger)number)
        {
        }

        private BigInteger(System.Numerics.BigInteger number)
        {
            value = number;
            digits = number.ToString(CultureInfo.InvariantCulture);
        }

        [OnDeserialized]
        private void RestoreValue(StreamingContext context)
        {
            value = System.Numerics.BigInteger.Parse(digits, CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return digits;
        }

        // The To* methods throw OverflowException when the number does not fit.
        public static int ToInt32(BigInteger number)
        {
            return (int)number.value;
        }

        public static long ToInt64(BigInteger number)
        {
            return (long)number.value;
        }

        public static ulong ToUInt64(BigInteger number)
        {
            return (ulong)number.value;
        }

        public static implicit operator BigInteger(int number)
        {
            return new BigInteger((System.Numerics.BigInteger)number);
        }

        public static implicit operator BigInteger(long number)
        {
            return new BigInteger((System.Numerics.BigInteger)number);
        }

        public static implicit operator BigInteger(ulong number)
        {
            return new BigInteger((System.Numerics.BigInteger)number);
        }

        public static BigInteger operator +(BigInteger left, BigInteger right)
        {
            return new BigInteger(left.value + right.value);
        }

        public static BigInteger operator -(BigInteger left, BigInteger right)
        {
            return new BigInteger(left.value - right.value);
        }

        public static BigInteger operator *(BigInteger left, BigInteger right)
        {
            return new BigInteger(left.value * right.value);
        }

        // Truncates toward zero; throws DivideByZeroException for a zero divisor.
        public static BigInteger operator /(BigInteger left, BigInteger right)
        {
            return new BigInteger(left.value / right.value);
        }

        // The remainder takes the sign of the dividend.
        public static BigInteger operator %(BigInteger left, BigInteger right)
        {
            return new BigInteger(left.value % right.value);
        }

        // Two nulls are equal; a null and a number are not.
        public static bool operator ==(BigInteger left, BigInteger right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }
            return left.value == right.value;
        }

        public static bool operator !=(BigInteger left, BigInteger right)
        {
            return !(left == right);
        }

        public static bool operator <(BigInteger left, BigInteger right)
        {
            return left.value < right.value;
        }

        public static bool operator >(BigInteger left, BigInteger right)
        {
            return left.value > right.value;
        }

        public static bool operator <=(BigInteger left, BigInteger right)
        {
            return left.value <= right.value;
        }

        public static bool operator >=(BigInteger left, BigInteger right)
        {
            return left.value >= right.value;
        }

        public override bool Equals(object obj)
        {
            BigInteger other = obj as BigInteger;
            return !ReferenceEquals(other, null) && value == other.value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }
    }
}
