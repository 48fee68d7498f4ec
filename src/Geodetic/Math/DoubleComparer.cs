namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// Tolerant comparison of floating-point values.
    /// </summary>
    public static class DoubleComparer
    {
        /// <summary>
        /// The number of significant digits in which two values must agree.
        /// </summary>
        public enum SignificantDigits
        {
            /// <summary>Thirteen significant digits.</summary>
            _13 = 13
        }

        /// <summary>
        /// Determines whether two values are equal within an absolute tolerance or to the given
        /// number of significant digits.
        /// </summary>
        /// <param name="a">The first value.</param>
        /// <param name="b">The second value.</param>
        /// <param name="digits">The significant digits in which the values must agree.</param>
        /// <param name="tolerance">The absolute difference that is always accepted.</param>
        /// <returns><c>true</c> if the values are equal; NaN equals nothing.</returns>
        public static bool Equals(double a, double b, SignificantDigits digits, double tolerance)
        {
            if (a == b) return true;
            // Unequal infinities would otherwise pass the relative test below.
            if (double.IsInfinity(a) || double.IsInfinity(b)) return false;

            double difference = System.Math.Abs(a - b);
            if (difference <= tolerance) return true;

            double largest = System.Math.Max(System.Math.Abs(a), System.Math.Abs(b));
            return difference <= System.Math.Pow(10.0, -(int)digits) * largest;
        }
    }
}
