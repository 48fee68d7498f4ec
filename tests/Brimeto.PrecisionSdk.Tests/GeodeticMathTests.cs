/*
 * Checks where Vector3D meets the Geodetic.Math types: the % operator builds a Matrix from two
 * vectors, Vector copies the three components out by index, and equality allows rounding-sized
 * differences but not real ones.
 */
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Brimeto.PrecisionSdk.Tests
{
    public class GeodeticMathTests
    {
        [Fact]
        public void OuterProductOfTwoVectorsIsTheMatrixOfTheirComponentProducts()
        {
            Matrix matrix = new Vector3D(1, 2, 3) % new Vector3D(4, 5, 6);

            // Entry [i,j] is the i-th component of the left vector times the j-th of the right, so
            // [2,0] is 3 * 4 = 12.
            Assert.Equal(4.0, matrix[0, 0]);
            Assert.Equal(6.0, matrix[0, 2]);
            Assert.Equal(10.0, matrix[1, 1]);
            Assert.Equal(12.0, matrix[2, 0]);
            Assert.Equal(18.0, matrix[2, 2]);
        }

        [Fact]
        public void VectorCarriesTheComponentsOver()
        {
            Vector vector = new Vector3D(1.5, -2, 7).Vector;

            Assert.Equal(new[] { 1.5, -2.0, 7.0 }, new[] { vector[0], vector[1], vector[2] });
        }

        [Fact]
        public void EqualityIsTolerantToRoundingButNotToRealDifferences()
        {
            Assert.True(new Vector3D(1, 2, 3).Equals(new Vector3D(1 + 1e-14, 2, 3 - 1e-14)));
            // A difference of 1e-8 on a value of 1e6 still counts as equal, while 1e-6 on a value
            // of 1 does not.
            Assert.True(new Vector3D(1e6, 0, 0).Equals(new Vector3D(1e6 + 1e-8, 0, 0)));
            Assert.False(new Vector3D(1, 2, 3).Equals(new Vector3D(1 + 1e-6, 2, 3)));
            // Invalid never equals itself, in the same way that NaN never does.
            Assert.False(Vector3D.Invalid.Equals(Vector3D.Invalid));
            Assert.False(DoubleComparer.Equals(double.PositiveInfinity, 1.0, DoubleComparer.SignificantDigits._13, 1e-12));
        }
    }
}
